/*
 * Estimates the area that tool T1 cuts into the material, using an NC program. GetArea reads the
 * file line by line in ProcessNcFile. ProcessNcFile parses the X, Y, Z, A, B and T words into
 * integer thousandths and hands the running position of each line to ProcessNcLine. ProcessNcLine
 * keeps T1 moves that sit at the starting A/B angles and at or below half the blank thickness, and
 * opens a new point list each time the tool enters the material. The lists and the X/Y bounds then
 * go to PaintBox, which draws them at the tool diameter and counts dark pixels to get square
 * millimetres.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace ESA0042
{
    public class AreaCalc
    {
        /// <summary>
        /// The values double as indexes into the per-line strValue array. Undefined means no
        /// address letter is being collected.
        /// </summary>
        private enum EItem { Undefined = -1, X = 0, Y = 1, Z = 2, A = 3, B = 4, Tool = 5 };
        private const int T1 = 1;
        public int NumberOfMaterialAreas { get { return m_nDrillerEnteredMaterial; } }
        /// <summary>
        /// This is static, so one instance serves every AreaCalc.
        /// </summary>
        private static ESA0022.XNcFile m_XNcFile = new ESA0022.XNcFile();
        public Bitmap BitmapArea { get { return m_paintBox.BitmapArea; } }
        /// <summary>
        /// Every Double.Parse gets this format, so parsing does not depend on the number format of
        /// the current culture.
        /// </summary>
        private NumberFormatInfo m_formatInfo = new NumberFormatInfo()
        {
            NumberGroupSeparator = "."
        };
        private string m_strFileName = "";
        /// <summary>
        /// This is half the blank thickness in thousandths, so 20 mm gives 10000. A Z at or below
        /// this value counts as inside the material.
        /// </summary>
        private int m_nZMaterial = 0;
        private float m_fBlankThickness = 0;
        private float m_fDiameterT1 = 0;
        private long m_nLineNumberAxisAChange = 0;
        private long m_nLineNumberAxisBChange = 0;

        private int m_nAngleAxisA = 0;
        private int m_nAngleAxisB = 0;
        /// <summary>
        /// -1 marks an angle not yet seen. The A and B values of the first line become the
        /// reference orientation.
        /// </summary>
        private int m_nAngleAxisAInitial = -1;
        private int m_nAngleAxisBInitial = -1;
        /// <summary>
        /// These count angle changes on consecutive T1 lines. More than 10 changes on either axis
        /// switch on drilling mode.
        /// </summary>
        private int m_nAngleAxisAChange = 0;
        private int m_nAngleAxisBChange = 0;

        /// <summary>
        /// The bounds start at 0, so the measured region always includes the origin.
        /// </summary>
        private int m_nXMin = 0;
        private int m_nXMax = 0;
        private int m_nYMin = 0;
        private int m_nYMax = 0;
        private bool m_bIsDrillerInMaterial = false;
        private int m_nDrillerEnteredMaterial = 0;
        private int m_nDrillerLeaveMaterial = 0;
        private bool m_bDrilling = false;
        private List<PointF> m_listPointsArea = null;
        /// <summary>
        /// There is one point list per entry into the material, kept in order of entry.
        /// </summary>
        private List<List<PointF>> m_listAreas;
        private PaintBox m_paintBox;

        /// <summary>
        /// nFactorScaleMMtoPixel is the number of pixels per millimetre that PaintBox uses when it
        /// renders.
        /// </summary>
        public AreaCalc(string strFileName, float fBlankThickness, float fDiameterT1, int nFactorScaleMMtoPixel = 3)
        {
            m_strFileName = strFileName;
            m_nZMaterial = (int)((fBlankThickness / 2) * 1000);
            m_fBlankThickness = fBlankThickness;
            m_fDiameterT1 = fDiameterT1;

            m_nAngleAxisAInitial = -1;
            m_nAngleAxisBInitial = -1;
            
            m_nXMin = 0;
            m_nXMax = 0;
            m_nYMin = 0;
            m_nYMax = 0;

            m_nLineNumberAxisAChange = 0;

            m_listPointsArea = null;
            m_listAreas = new List<List<PointF>>();
            
            m_bDrilling = false;
            m_nDrillerEnteredMaterial = 0;
            m_nDrillerLeaveMaterial = 0;
            m_bIsDrillerInMaterial = false;

            m_paintBox = new PaintBox(fDiameterT1, nFactorScaleMMtoPixel);
        }

        /// <summary>
        /// Coordinates and angles arrive in thousandths from ProcessNcFile. Calls must come in file
        /// order, because the angle-change rule compares nLineNumber with the line of the previous
        /// change.
        /// </summary>
        public void ProcessNcLine(int nLineNumber, int nX, int nY, int nZ, int nAngleAxisA, int nAngleAxisB, int nTool)
        {
            // This runs only while the angle differs from the reference. Returning to the
            // reference angle leaves both the stored angle and the last-change line untouched.
            if (m_nAngleAxisAInitial != nAngleAxisA)
            {
                if (m_nAngleAxisAInitial == -1)
                {
                    //Inital ZB position
                    m_nAngleAxisAInitial = nAngleAxisA;
                }
                else if (!m_bDrilling && nTool == T1 && m_nAngleAxisA != nAngleAxisA && 
                         nLineNumber - m_nLineNumberAxisAChange == 1)
                {
                    m_nAngleAxisAChange++;
                }
                m_nAngleAxisA = nAngleAxisA;
                m_nLineNumberAxisAChange = nLineNumber;
            }

            if (m_nAngleAxisBInitial != nAngleAxisB)
            {
                if (m_nAngleAxisBInitial == -1)
                {
                    //Inital ZB position
                    m_nAngleAxisBInitial = nAngleAxisB;
                }
                else if (!m_bDrilling && nTool == T1 && m_nAngleAxisB != nAngleAxisB &&
                         nLineNumber - m_nLineNumberAxisBChange == 1)
                {
                    m_nAngleAxisBChange++;
                }
                m_nAngleAxisB = nAngleAxisB;
                m_nLineNumberAxisBChange = nLineNumber;
            }
           
            // Once set, drilling mode stays on for this instance. From then on every T1 line is
            // treated as inside the material, whatever its angle or Z.
            if (m_nAngleAxisAChange > 10 || m_nAngleAxisBChange > 10)
            {
                m_bDrilling = true;
            }

            // Outside drilling mode, only lines at the reference A and B angles are collected, so
            // moves at other angles add no points.
            if (m_nAngleAxisAInitial == nAngleAxisA || m_bDrilling)
            {
                if (m_nAngleAxisBInitial == nAngleAxisB || m_bDrilling)
                {
                    if (nTool == T1)
                    {
                        // With m_nZMaterial at 10000, Z9.5 (9500) is inside and Z12 (12000) is
                        // outside. Int32.MaxValue, set after a tool word or G28, is always
                        // outside.
                        if (nZ <= m_nZMaterial || m_bDrilling)
                        {
                            if (!m_bIsDrillerInMaterial)
                            {
                                // A fresh list for each entry keeps separate cuts from being
                                // joined by a line across uncut material.
                                m_listPointsArea = new List<PointF>();
                                m_bIsDrillerInMaterial = true;
                                m_nDrillerEnteredMaterial++;
                                m_listAreas.Add(m_listPointsArea);
                            }

                            PointF pointF = new PointF(nX, nY);

                            //Collect line points for area calculation
                            m_listPointsArea.Add(pointF);

                            //Collect values for bitmap generation on totals x y min/max
                            if (nX < m_nXMin) m_nXMin = nX;
                            if (nX > m_nXMax) m_nXMax = nX;
                            if (nY < m_nYMin) m_nYMin = nY;
                            if (nY > m_nYMax) m_nYMax = nY;

                        }
                        else
                        {
                            // Leaving the material only closes the current path. The next entry
                            // starts a new list.
                            if (m_bIsDrillerInMaterial)
                            {
                                m_nDrillerLeaveMaterial++;
                                m_bIsDrillerInMaterial = false;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Collected state is not reset here, so each run adds to the lists, counters and bounds
        /// already gathered.
        /// </summary>
        private void ProcessNcFile()
        {
            StreamReader reader;

            // Files that XNcFile reports as encrypted are opened through it and read from its
            // MemoryStreamNc. Other files are read directly from disk.
            if (m_XNcFile.IsEncrypted(m_strFileName))
            {
                m_XNcFile.Open(m_strFileName, true, false, false, false);
                reader = new StreamReader(m_XNcFile.MemoryStreamNc);
            }
            else
            {
                reader = new StreamReader(m_strFileName);
            }

            string strLine = "";
            int nLineNumber = 0;
            int nX = 0;
            int nY = 0;
            // Z starts above any material, so moves before the first Z word never count.
            int nZ = Int32.MaxValue;
            int nAngleAxisA = 0;
            int nAngleAxisB = 0;
            int nTool = 0;
            bool bInterpolationModeAbs = true;

            string[] strValue = new string[10];

            // This is set after a tool word other than T1. Until it is cleared, only lines
            // containing a T are parsed.
            bool bSkipUntilToolChange = false;

            try
            {
                while ((strLine = reader.ReadLine()) != null)
                {
                    nLineNumber++;

                    strLine = strLine.ToUpper();

                    int nLineLength = strLine.Length;

                    if (nLineLength == 0)
                    {
                        continue;
                    }

                    // G90 and G91 are modal. They are checked before the skip test, so they still
                    // take effect on skipped lines.
                    if (strLine.Contains("G90"))
                    {
                        bInterpolationModeAbs = true;
                    }
                    if (strLine.Contains("G91"))
                    {
                        bInterpolationModeAbs = false;
                    }

                    if (bSkipUntilToolChange)
                    {
                        if (!strLine.Contains("T"))
                            continue;
                    }

                    int nIndex = -1;
                    EItem item = EItem.Undefined;
                    strValue[(int)EItem.X] = "";
                    strValue[(int)EItem.Y] = "";
                    strValue[(int)EItem.Z] = "";
                    strValue[(int)EItem.A] = "";
                    strValue[(int)EItem.B] = "";
                    strValue[(int)EItem.Tool] = "";

                    // Digits, '.' and '-' after an address letter are collected as its value. Any
                    // other character ends that value.
                    while (++nIndex < nLineLength)
                    {
                        char c = strLine[nIndex];

                        // Any of these characters ends parsing of the line, so the rest of the
                        // line is ignored.
                        if (c == ';' || c == ':' || c == '%' || c == 'O' || c == '(')
                            break;

                        if (Char.IsWhiteSpace(c))
                            continue;

                        if (c == 'X') item = EItem.X;
                        else if (c == 'Y') item = EItem.Y;
                        else if (c == 'Z') item = EItem.Z;
                        else if (c == 'A') item = EItem.A;
                        else if (c == 'B') item = EItem.B;
                        else if (c == 'T') item = EItem.Tool;
                        else if (item != EItem.Undefined)
                        {
                            if (Char.IsDigit(c) || c == '.' || c == '-')
                            {
                                strValue[(int)item] += c.ToString();
                            }
                            else
                            {
                                item = EItem.Undefined;
                            }
                        }
                    }

                    // Each value is scaled to thousandths and truncated, so X12.3456 gives 12345.
                    // In G91 mode the value is added to the previous position. Axes missing from a
                    // line keep their last value.
                    if (strValue[(int)EItem.X].Length > 0)
                    {
                        if (bInterpolationModeAbs)
                            nX = (int)(Double.Parse(strValue[(int)EItem.X], m_formatInfo) * 1000);
                        else
                            nX += (int)(Double.Parse(strValue[(int)EItem.X], m_formatInfo) * 1000);
                    }
                    if (strValue[(int)EItem.Y].Length > 0)
                    {
                        if (bInterpolationModeAbs)
                            nY = (int)(Double.Parse(strValue[(int)EItem.Y], m_formatInfo) * 1000);
                        else
                            nY += (int)(Double.Parse(strValue[(int)EItem.Y], m_formatInfo) * 1000);
                    }
                    if (strValue[(int)EItem.Z].Length > 0)
                    {
                        if (bInterpolationModeAbs)
                            nZ = (int)(Double.Parse(strValue[(int)EItem.Z], m_formatInfo) * 1000); 
                        else
                            nZ += (int)(Double.Parse(strValue[(int)EItem.Z], m_formatInfo) * 1000);
                    }
                    // After G28, Z is set above any blank, so the position counts as outside the
                    // material.
                    if(strLine.Contains("G28"))
                        nZ = Int32.MaxValue;

                    if (strValue[(int)EItem.A].Length > 0)
                    {
                        if (bInterpolationModeAbs)
                            nAngleAxisA = (int)(Double.Parse(strValue[(int)EItem.A], m_formatInfo) * 1000);
                        else
                            nAngleAxisA += (int)(Double.Parse(strValue[(int)EItem.A], m_formatInfo) * 1000);
                    }
                    if (strValue[(int)EItem.B].Length > 0)
                    {
                        if (bInterpolationModeAbs)
                            nAngleAxisB = (int)(Double.Parse(strValue[(int)EItem.B], m_formatInfo) * 1000);
                        else
                            nAngleAxisB += (int)(Double.Parse(strValue[(int)EItem.B], m_formatInfo) * 1000);
                    }

                    // The tool number is not scaled, so T1 gives 1.
                    if (strValue[(int)EItem.Tool].Length > 0)
                    {
                        nTool = (int)Double.Parse(strValue[(int)EItem.Tool], m_formatInfo);
                        // Resetting Z leaves the new tool outside the material until its first Z
                        // word.
                        bSkipUntilToolChange = (nTool != T1);
                        nZ = Int32.MaxValue;
                    }

                    // A line that selects T1 is itself still passed on.
                    if (!bSkipUntilToolChange)
                        ProcessNcLine(nLineNumber, nX, nY, nZ, nAngleAxisA, nAngleAxisB, nTool);
                }
            }
            catch(Exception ex)
            {
                // Any parse failure is wrapped with the line number and the line text. The
                // original exception is kept as the inner exception.
                throw new Exception("NC-File Area Calculation - Error parsing line " + nLineNumber + 
                    " | Content <" + strLine + ">" + Environment.NewLine, ex);
            }
        }
        
        /// <summary>
        /// Parses the file, then renders and measures the paths. The result is the area in mm²,
        /// truncated to an int.
        /// </summary>
        public int GetArea()
        {
            ProcessNcFile();
            // The bounds always satisfy Min <= 0 <= Max, so this sum is the full span. X from
            // -20000 to 30000 gives 50000.
            int nXOverall = Math.Abs(m_nXMin) + Math.Abs(m_nXMax);
            int nYOverall = Math.Abs(m_nYMin) + Math.Abs(m_nYMax);
            // The negated minima shift every point to non-negative coordinates; an offset of 20000
            // moves -20000 to 0.
            return (int)m_paintBox.GetAreaInMM2(-m_nXMin, -m_nYMin, nXOverall, nYOverall, m_listAreas);
        }
    }
}
