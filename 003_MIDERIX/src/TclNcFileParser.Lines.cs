/*
 * Turns the lines of an NC program into MachineJob records, one per line. ParseNcLine upper-cases
 * a line, drops its comment part and cuts each recognised word out with Find, which leaves the
 * word's values in m_listFindResults. Whatever text is left at the end is reported as an error.
 * The modal state (G90/G91, G53/G54, G00/G01 and the feed) carries over from line to line.
 * CheckNcLine then takes the job that ParseNcLine filled, follows the axis positions of moves,
 * checks them against the limits and records corner angles through GetPhi. SetParseError keeps
 * only the first error in m_ParseResult.
 */
using System;
using System.Globalization;

namespace MIDERIX
{
    // The parser's core: each NC source line becomes one MachineJob record.
    // Words: N (block number), G, M, T, S, F, P and the axis letters of TclNcKernel.AxName.
    // Positions are thousandths (mm or degree), F is mm/min (the record holds mm/s), S is rpm,
    // P is the dwell time of G04 in ms. ';', ':', '%', 'O' and '(' end the code part of a line.
    public partial class TclNcFileParser
    {
        public TclNcFileParser()
        {
            m_FileSrc = new TclFileHandle();
            m_FilePrg = new TclFileHandle();
            m_FileInf = new TclFileHandle();
            m_ParseResult = new TclNcFileParseResult();
            m_listFindResults = new TclList<double>();

            m_anJob = new byte[JOB_SIZE];
            // The position arrays are indexed directly by axis number, AX_MIN to AX_MAX, hence the
            // size AX_MAX + 1.
            m_anPos = new int[AX_MAX + 1];
            m_anPosOld = new int[AX_MAX + 1];
            m_anPosTrf = new int[AX_MAX + 1];
            m_anPosOffsetG92 = new int[AX_MAX + 1];
            m_adR = new double[AX_MAX + 1];
            m_adA = new double[AX_MAX + 1];
            m_adB = new double[AX_MAX + 1];

            m_Motion = new TclNcMotion();
            m_CalcExeTime = new TclNcCalcExeTime();
            m_XNcFile = new ESA0022.XNcFile();

            // The modal words start as G90 absolute, G54 workpiece positions and G00 rapid, with a
            // feed of 1 mm/s, the lowest value ParseNcLine ever gives m_nVFeed.
            m_nErrCntMax = 1;
            m_bPosAbs = true;
            m_bPosWks = true;
            m_bVMax = true;
            m_nVFeed = 1;
        }

        /// <summary>
        /// Uses the invariant culture, so 5 always gives "[5]".
        /// </summary>
        private static String GetNumberInBrackets(int nNumber)
        {
            return "[" + nNumber.ToString(CultureInfo.InvariantCulture) + "]";
        }

        // Keeps the first error of a line: its kind, the source line and file, and a message
        // naming the word (cCode, nValue) and the text (strText) it concerns.
        private void SetParseError(TclNcFileParseResult.EError eError, sbyte cCode, int nValue, String strText)
        {
            // The first error stays: later calls return here, so the message names the first fault
            // of a line.
            if (m_ParseResult.GetError() != TclNcFileParseResult.EError.None) { return; }

            String strFileName = (m_pFileSrc != null) ? m_pFileSrc.GetFileName() : "";
            m_ParseResult.SetError(eError);
            m_ParseResult.SetLineNbr(m_nLineNbrSrc);
            m_ParseResult.SetFileName(strFileName);
            String strMessage = "NC error " + eError.ToString() + " in " + strFileName + " line " + m_nLineNbrSrc + ": ";
            // A cCode of 0 leaves the word out; 'G' with 17 puts "G17 " before strText.
            if (cCode != 0) { strMessage += ((char)cCode).ToString() + nValue.ToString(CultureInfo.InvariantCulture) + " "; }
            m_ParseResult.SetMessage(strMessage + strText);
            TclLog.AddMessage("TclNcFileParser: " + m_ParseResult.GetMessage() + "\n");
        }

        // Finds the words with letter cCode in strNc, puts their values into m_listFindResults
        // and cuts them out of strNc. More than one is an error unless bMultiArgs.
        private bool Find(ref String strNc, sbyte cCode, bool bMultiArgs)
        {
            m_listFindResults.Clear();
            char cLetter = (char)cCode;
            int nIndex;
            // Each pass removes the word it found, so the loop ends once no such letter is left in
            // the text.
            while ((nIndex = strNc.IndexOf(cLetter)) >= 0)
            {
                int nEnd = nIndex + 1;
                while (nEnd < strNc.Length && strNc[nEnd] == ' ') { ++nEnd; }
                int nStart = nEnd;
                // Digits, signs, '.' and ',' are taken in. A comma makes the whole value fail the
                // invariant parse below, so "1,5" gives NcSyntaxNumberFormat instead of leaving
                // ",5" behind.
                while (nEnd < strNc.Length && (Char.IsDigit(strNc[nEnd]) || "+-.,".IndexOf(strNc[nEnd]) >= 0)) { ++nEnd; }
                String strValue = strNc.Substring(nStart, nEnd - nStart);
                // The word is replaced by one space so its neighbours cannot join; "G01X10.5Y-3"
                // searched for 'X' gives value "10.5" and text "G01 Y-3".
                strNc = strNc.Remove(nIndex, nEnd - nIndex).Insert(nIndex, " ");

                double dValue;
                // A letter without a number, such as "G X1", is an error; Find returns at once
                // with strNc only partly cut.
                if (strValue.Length == 0)
                {
                    SetParseError(TclNcFileParseResult.EError.NcSyntaxValueMissing, cCode, 0, "");
                    return false;
                }
                if (!Double.TryParse(strValue, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out dValue))
                {
                    SetParseError(TclNcFileParseResult.EError.NcSyntaxNumberFormat, cCode, 0, cLetter + strValue);
                    return false;
                }
                m_listFindResults.Add(dValue);
            }
            // The second value goes into the message, for example X for "X1 X2".
            if (m_listFindResults.GetCount() > 1 && bMultiArgs == false)
            {
                SetParseError(TclNcFileParseResult.EError.NcSyntaxMultiArgs, cCode, (int)m_listFindResults.At(1), "");
                return false;
            }
            // True when at least one word was found, so callers may read At(0).
            return m_listFindResults.GetCount() > 0;
        }

        // Value of an integer word (G, M, T, S, P): no sign, no decimal places.
        private bool GetInteger(sbyte cCode, double dValue, ref int rnValue)
        {
            // The integer is only written to rnValue on success; on failure it keeps its old
            // value.
            if (dValue < 0.0)
            {
                SetParseError(TclNcFileParseResult.EError.NcSyntaxValueNegative, cCode, (int)dValue, "");
                return false;
            }
            // Fractions and values above int.MaxValue fail; G1.5 gives NcSyntaxDecimalSign with
            // the text "1.5".
            if (dValue != Math.Floor(dValue) || dValue > int.MaxValue)
            {
                SetParseError(TclNcFileParseResult.EError.NcSyntaxDecimalSign, cCode, (int)dValue, dValue.ToString(CultureInfo.InvariantCulture));
                return false;
            }
            rnValue = (int)dValue;
            return true;
        }

        private bool ParseNcLine(ref String strNc, bool bCheckFileEnd)
        {
            TclNcKernel pKernel = TclNcKernel.GetKernel();
            // The source and program line counters advance together, once per parsed line.
            ++m_nLineNbrSrc;
            ++m_nLineNbrPrg;
            m_pJob.nLineNbr = m_nLineNbrPrg;
            m_pJob.strCode = strNc;
            m_ParseResult.SetLineNbr(m_nLineNbrSrc);

            // Upper-casing lets lower-case words match the upper-case letters searched below.
            String strCode = strNc.ToUpperInvariant();
            // Since this runs after upper-casing, an 'o' also ends the code part: "G01 X10 (cut)"
            // keeps "G01 X10 ".
            int nCommentStart = strCode.IndexOfAny(new char[] { ';', ':', '%', 'O', '(' });
            if (nCommentStart >= 0) { strCode = strCode.Substring(0, nCommentStart); }

            int nValue = 0;
            bool bG04 = false;
            bool bG28 = false;
            bool bG92 = false;

            Find(ref strCode, (sbyte)'N');

            // Several G words may stand on one line. The loop stops at the first value that is not
            // a valid integer; an unsupported G sets an error but the loop goes on.
            if (Find(ref strCode, (sbyte)'G', true))
            {
                for (int n = 0; n < m_listFindResults.GetCount(); n++)
                {
                    if (!GetInteger((sbyte)'G', m_listFindResults.At(n), ref nValue)) { break; }
                    switch (nValue)
                    {
                        // G00/G01, G53/G54 and G90/G91 change the modal fields, which last for
                        // later lines; G04, G28 and G92 act on this line only.
                        case 0: m_bVMax = true; break;
                        case 1: m_bVMax = false; break;
                        case 4: bG04 = true; break;
                        case 28: bG28 = true; break;
                        case 53: m_bPosWks = false; break;
                        case 54: m_bPosWks = true; break;
                        case 90: m_bPosAbs = true; break;
                        case 91: m_bPosAbs = false; break;
                        case 92: bG92 = true; break;
                        default: SetParseError(TclNcFileParseResult.EError.NcUnsupportedG, (sbyte)'G', nValue, ""); break;
                    }
                }
            }

            if (Find(ref strCode, (sbyte)'M', true))
            {
                for (int n = 0; n < m_listFindResults.GetCount(); n++)
                {
                    if (!GetInteger((sbyte)'M', m_listFindResults.At(n), ref nValue)) { break; }
                    switch (nValue)
                    {
                        // M00 and M01 both give a stop; M02 and M30 end the program only when
                        // bCheckFileEnd is set.
                        case 0:
                        case 1: m_pJob.nCommand |= MachineJob.CMD_STOP; break;
                        case 2:
                        case 30:
                            // Only the last source file ends the program; the others run on.
                            if (bCheckFileEnd) { m_pJob.nCommand |= CMD_PROG_END_APPENDED; }
                            break;
                        case 3: m_pJob.nCommand |= MachineJob.CMD_SPL_ON; break;
                        case 5: m_pJob.nCommand |= MachineJob.CMD_SPL_OFF; break;
                        case 6: break;  // the T word of the line changes the tool
                        // M08 is an error when the kernel does not support it, is ignored while it
                        // is disabled, and otherwise switches on and marks m_bM08Detected.
                        case 8:
                            if (pKernel.KhlSupported == false)
                            {
                                SetParseError(TclNcFileParseResult.EError.NcKhlNotSupported, (sbyte)'M', nValue, "");
                            }
                            else if (pKernel.KhlDisabled == false)
                            {
                                m_bM08Detected = true;
                                m_pJob.nCommand |= MachineJob.CMD_KHL_ON;
                            }
                            break;
                        case 9: m_pJob.nCommand |= MachineJob.CMD_KHL_OFF; break;
                        default: SetParseError(TclNcFileParseResult.EError.NcUnsupportedM, (sbyte)'M', nValue, ""); break;
                    }
                }
            }

            int nControlSlots = 0;
            // GetInteger runs only when a T word was found; a second T word already failed in
            // Find.
            if (Find(ref strCode, (sbyte)'T') && GetInteger((sbyte)'T', m_listFindResults.At(0), ref nValue))
            {
                // A tool number above ToolMax is an error, yet the job still takes it; the line
                // fails through the error.
                if ((uint)nValue > pKernel.ToolMax)
                {
                    SetParseError(TclNcFileParseResult.EError.NcUnsupportedT, (sbyte)'T', nValue, "");
                }
                m_pJob.nTool = (uint)nValue;
                m_pJob.nCommand |= MachineJob.CMD_TOOL_CHG;
                m_pJob.nControl |= MachineJob.CTRL_POSMAX_IS_TOOL;
                m_pJob.bReGetToolLen = true;
                // m_nToolMax keeps the highest tool number seen in the program.
                if (m_pJob.nTool > m_nToolMax) { m_nToolMax = m_pJob.nTool; }
                ++nControlSlots;
            }

            if (Find(ref strCode, (sbyte)'S') && GetInteger((sbyte)'S', m_listFindResults.At(0), ref nValue))
            {
                m_pJob.SplineN = nValue;
                m_pJob.nCommand |= MachineJob.CMD_SPL_N;
                m_pJob.nControl |= MachineJob.CTRL_POSMAX_IS_SPLN;
                ++nControlSlots;
            }

            if (Find(ref strCode, (sbyte)'F'))
            {
                double dFeed = m_listFindResults.At(0);
                if (dFeed < 0.0)
                {
                    SetParseError(TclNcFileParseResult.EError.NcSyntaxValueNegative, (sbyte)'F', (int)dFeed, "");
                }
                else
                {
                    // F is converted from mm/min to mm/s, rounded and kept between 1 and 65535.
                    // F1500 gives 25, and F20 gives 0.33, which rounds to 0 and becomes 1. The
                    // feed lasts for later lines; a negative F leaves it unchanged.
                    m_nVFeed = (ushort)Math.Max(1.0, Math.Min(ushort.MaxValue, Math.Round(dFeed / 60.0)));
                }
            }

            // P is cut out on every line, so a P without G04 is neither an error nor used; "G04
            // P500" gives a dwell of 500 ms.
            bool bDelay = Find(ref strCode, (sbyte)'P');
            if (bG04)
            {
                if (bDelay == false)
                {
                    SetParseError(TclNcFileParseResult.EError.NcSyntaxValueMissing, (sbyte)'P', 0, "G04");
                }
                else if (GetInteger((sbyte)'P', m_listFindResults.At(0), ref nValue))
                {
                    m_pJob.nDelayTime = (uint)nValue;
                    m_pJob.nCommand |= MachineJob.CMD_DELAY;
                    m_pJob.nControl |= MachineJob.CTRL_POSMAX_IS_DELAYTIME;
                    ++nControlSlots;
                }
            }

            bool bPos = false;
            for (int nAxis = AX_MIN; nAxis <= AX_MAX; nAxis++)
            {
                sbyte cAxis = pKernel.AxName[nAxis];
                // An axis with a name of 0 is not present and is skipped.
                if (cAxis == 0 || Find(ref strCode, cAxis) == false) { continue; }

                // Positions are thousandths, so X12.345 gives 12345.
                int nPos = (int)Math.Round(m_listFindResults.At(0) * 1000.0);
                if (bG92)
                {
                    // G92: the axis now stands at the programmed position
                    int nBase = (m_bPosWks == true) ? pKernel.PosWksRef[nAxis] : 0;
                    if (m_bPosWks == true && nAxis == pKernel.AxIdToolFeed)
                    {
                        nBase += pKernel.ToolLenNominal - pKernel.ToolLenTol;
                    }
                    // The offset makes the programmed value map back to the current position. With
                    // the axis at 50000, a base of 10000 and G92 X5 (5000), the offset is 35000. A
                    // later absolute X5 then gives 40000, which with the base is 50000. G92 axes
                    // do not set bPos, so a G92 line is not a move.
                    m_anPosOffsetG92[nAxis] = m_anPos[nAxis] - nBase - nPos;
                    continue;
                }
                // The G92 offset applies only to absolute positions; incremental ones are taken as
                // they stand.
                m_pJob.Pos[nAxis] = (m_bPosAbs == true) ? nPos + m_anPosOffsetG92[nAxis] : nPos;
                bPos = true;
            }

            // Every known word has been cut out, so any rest is unknown text; "G01 Q5" leaves
            // "Q5".
            String strRest = strCode.Trim();
            if (strRest.Length > 0)
            {
                SetParseError(TclNcFileParseResult.EError.NcSyntaxNumberFormat, 0, 0, strRest);
            }

            // The modal state is written into every job, also on lines without a move.
            m_pJob.Pos.bAbs = m_bPosAbs;
            m_pJob.Pos.IsWorkpiece = m_bPosWks;
            m_pJob.bVMax = m_bVMax;
            m_pJob.nVFeed = m_nVFeed;
            // G28 is a move at rapid speed even without axis words.
            if (bG28)
            {
                m_pJob.nCommand |= MachineJob.CMD_MOVE | MachineJob.CMD_POS_G28;
                m_pJob.bVMax = true;
            }
            else if (bPos)
            {
                m_pJob.nCommand |= MachineJob.CMD_MOVE;
            }

            // The record holds one control value (tool, speed or dwell) in the place of axis 4.
            if (nControlSlots > 1)
            {
                SetParseError(TclNcFileParseResult.EError.NcSyntaxMultiArgs, 0, 0, strNc);
            }
            // A move may carry only the G28 flag; "X10 M03", for example, is an error.
            if ((m_pJob.nCommand & MachineJob.CMD_MOVE) != 0ul && (m_pJob.nCommand & ~(MachineJob.CMD_MOVE | MachineJob.CMD_POS_G28)) != 0ul)
            {
                SetParseError(TclNcFileParseResult.EError.NcPosWithControl, 0, 0, strNc);
            }

            GC.KeepAlive(this);
            // The result is false as soon as m_ParseResult holds an error, and SetParseError never
            // clears it.
            return m_ParseResult.GetError() == TclNcFileParseResult.EError.None;
        }

        // Follows the machine position of the moves (start: where the axes stand), checks it
        // against the limits, also after the position transform, and records the angle of
        // each corner between consecutive moves (180: straight on, 0: back) into the job.
        private bool CheckNcLine(bool bCheckStart)
        {
            TclNcKernel pKernel = TclNcKernel.GetKernel();
            // At the start the position is read from the axes, and the previous move length is
            // cleared so the first move gets no corner angle.
            if (bCheckStart)
            {
                for (int nAxis = AX_MIN; nAxis <= AX_MAX; nAxis++)
                {
                    m_anPos[nAxis] = pKernel.Axis[nAxis].GetPos();
                    m_anPosOld[nAxis] = m_anPos[nAxis];
                }
                m_dLenR = 0.0;
            }

            // A line with a parse error is counted once, by ParseNcLine
            if (m_ParseResult.GetError() != TclNcFileParseResult.EError.None) { return true; }

            if ((m_pJob.nCommand & MachineJob.CMD_MOVE) == 0ul)
            {
                // A stop, tool change, dwell or other command between moves clears the previous
                // vector, so the next move gets no corner with the move before it; an empty line
                // keeps it.
                if (m_pJob.nCommand != 0ul) { m_dLenR = 0.0; }
                return true;
            }

            for (int nAxis = AX_MIN; nAxis <= AX_MAX; nAxis++)
            {
                // G28 sends the tool feed axis to its top machine limit; the other axes are
                // checked at the job's positions.
                if ((m_pJob.nCommand & MachineJob.CMD_POS_G28) != 0ul && nAxis == pKernel.AxIdToolFeed)
                {
                    m_anPos[nAxis] = pKernel.PosMscMax[nAxis];
                    continue;
                }
                if (CheckPos(nAxis, m_pJob.Pos[nAxis]) == false)
                {
                    if (pKernel.ErrPosLimit != null && pKernel.ErrPosLimit[nAxis] != null) { pKernel.ErrPosLimit[nAxis].SetValue(true); }
                    m_bErrMoveOffLimitsOccured = true;
                    SetParseError(TclNcFileParseResult.EError.NcMoveOffLimits, pKernel.AxName[nAxis], m_pJob.Pos[nAxis], "");
                    // After an error the position goes back to the last good move, so the next
                    // line starts from there.
                    Array.Copy(m_anPosOld, m_anPos, AX_MAX + 1);
                    return false;
                }
            }

            // The transform works on a copy, so m_anPos keeps the untransformed position for the
            // next line.
            Array.Copy(m_anPos, m_anPosTrf, AX_MAX + 1);
            if (pKernel.PosTransform != null) { pKernel.PosTransform.Execute(m_anPosTrf, false); }
            for (int nAxis = AX_MIN; nAxis <= AX_MAX; nAxis++)
            {
                if (m_anPosTrf[nAxis] > pKernel.PosMscMax[nAxis] || m_anPosTrf[nAxis] < pKernel.PosMscMin[nAxis])
                {
                    m_bErrMoveOffLimitsOccured = true;
                    SetParseError(TclNcFileParseResult.EError.NcMoveOffLimitsPosTrf, pKernel.AxName[nAxis], m_anPosTrf[nAxis], "");
                    Array.Copy(m_anPosOld, m_anPos, AX_MAX + 1);
                    return false;
                }
            }

            double dLenR = 0.0;
            for (int nAxis = AX_MIN; nAxis <= AX_MAX; nAxis++)
            {
                // The move vector is the per-axis change in linear units, and its length is the
                // Euclidean length.
                m_adR[nAxis] = m_Motion.ToLinear((double)m_anPos[nAxis] - m_anPosOld[nAxis], nAxis);
                dLenR += m_adR[nAxis] * m_adR[nAxis];
            }
            dLenR = Math.Sqrt(dLenR);
            // A move that changes no position leaves the previous vector alone, so the next corner
            // is measured against the last real move.
            if (dLenR > 0.0)
            {
                if (m_dLenR > 0.0)
                {
                    // relative angle: only the axes that move in both vectors
                    for (int nAxis = AX_MIN; nAxis <= AX_MAX; nAxis++)
                    {
                        // Only axes that moved in the previous vector count. With A = (1, 0) and R
                        // = (1, 1), B is (1, 0): nPhiPrev is 135 and PhiRelative is 180.
                        m_adB[nAxis] = (m_adA[nAxis] != 0.0) ? m_adR[nAxis] : 0.0;
                    }
                    m_pJob.nPhiPrev = GetPhi(m_adA, m_adR);
                    m_pJob.PhiRelative = GetPhi(m_adA, m_adB);
                }
                Array.Copy(m_adR, m_adA, AX_MAX + 1);
                m_dLenR = dLenR;
            }
            Array.Copy(m_anPos, m_anPosOld, AX_MAX + 1);
            return true;
        }

        private static byte GetPhi(double[] adA, double[] adB)
        {
            double dDot = 0.0, dLenA = 0.0, dLenB = 0.0;
            for (int nAxis = AX_MIN; nAxis <= AX_MAX; nAxis++)
            {
                dDot += adA[nAxis] * adB[nAxis];
                dLenA += adA[nAxis] * adA[nAxis];
                dLenB += adB[nAxis] * adB[nAxis];
            }
            // A zero vector has no direction, so it counts as going straight on.
            if (dLenA == 0.0 || dLenB == 0.0) { return 180; }
            // The clamp keeps rounding errors beyond ±1 from making Acos return NaN.
            double dCos = Math.Max(-1.0, Math.Min(1.0, dDot / Math.Sqrt(dLenA * dLenB)));
            // The result is 180 minus the angle between the vectors: a reverse move (cos −1) gives
            // 0, and a right angle gives 90.
            return (byte)Math.Round(180.0 - Math.Acos(dCos) * 180.0 / Math.PI);
        }
    }
}
