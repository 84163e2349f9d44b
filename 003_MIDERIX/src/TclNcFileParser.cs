/*
 * Turns a list of NC source files into a binary program file of fixed-size job records and a
 * key-value info file, working step by step so a caller can poll progress. Start validates the
 * inputs, totals the source byte sizes for progress and opens both output files. Run is then
 * called repeatedly and advances m_nRunStep through reading lines, switching to the next source
 * file, calculating execution time and writing the info file. Sources are either plain files or
 * encrypted ones read through a StreamReader. Limits and file names come from the current
 * TclNcKernel.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
namespace MIDERIX
{
    [StructLayout(LayoutKind.Sequential)]
    public partial class TclNcFileParser : TclObject, IDisposable
    {
        /// <summary>
        /// Axis indices run from AX_MIN to AX_MAX inclusive, so arrays indexed by axis hold AX_MAX
        /// + 1 = 10 entries.
        /// </summary>
        public static int AX_MIN = 0;
        public static int AX_MAX = 9;
        /// <summary>
        /// Position value meaning an axis was not programmed; CheckPos accepts it without moving
        /// the axis.
        /// </summary>
        public static int INVALID_POS = int.MaxValue;

        /// <summary>
        /// Bit in MachineJob.nCommand that marks program end; once it is set, Run stops reading the
        /// current source and no extra end record is appended after the last file.
        /// </summary>
        private const ulong CMD_PROG_END = 16ul;
        private const ulong CMD_PROG_END_APPENDED = 86288ul;
        /// <summary>
        /// Byte count of each job record written to the program file; the job is serialized into
        /// m_anJob first.
        /// </summary>
        private const uint JOB_SIZE = 34u;

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "m_pDirectory")]
        private TclFileIo m_pFileIo;
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed")]
        private readonly TclFileHandle m_FileSrc;
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed")]
        private readonly TclFileHandle m_FilePrg;
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed")]
        private readonly TclFileHandle m_FileInf;

        /// <summary>
        /// Source list shared with the kernel; m_pFileSrc is the entry currently being read, and it
        /// is null until the first file is opened.
        /// </summary>
        private TclList<TclNcFileSrc> m_pFilesSrc;
        private TclNcFileSrc m_pFileSrc;

        private int m_nFileSrcCnt;
        /// <summary>
        /// Index of the next source file to open, not the current one; it is incremented right
        /// after a file is opened.
        /// </summary>
        private int m_nFileSrcPtr;
        /// <summary>
        /// Run state: 0 idle, 1 read lines, 2 close the current source and open the next, 3 start
        /// the execution-time calculation, 4 continue it, 5 write the info file.
        /// </summary>
        private int m_nRunStep;
        /// <summary>
        /// True only while the last source file is read; it is passed to ParseNcLine.
        /// </summary>
        private bool m_bCheckFileEnd;
        private bool m_bCalcExeTime;
        private bool m_bM08Detected;
        private uint m_nToolMax;
        private bool m_bErrMoveOffLimitsOccured;

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed")]
        private readonly TclNcFileParseResult m_ParseResult;

        private uint m_nLineNbrSrc;
        private uint m_nLineNbrPrg;
        /// <summary>
        /// Progress counters in bytes: the total over all sources, the amount done so far, and the
        /// current and previous read positions within the current file, which are reset per file.
        /// </summary>
        private uint m_nBytesParseTotal;
        private uint m_nBytesParseDone;
        private uint m_nBytesParsePosNew;
        private uint m_nBytesParsePosOld;

        private MachineJob m_pJob;

        private readonly TclList<double> m_listFindResults;

        private bool m_bPosAbs;
        private bool m_bPosWks;
        private bool m_bVMax;
        private ushort m_nVFeed;

        /// <summary>
        /// Serialization buffer for one job record before it is written to the program file.
        /// </summary>
        private byte[] m_anJob;
        private int[] m_anPos;
        private int[] m_anPosOld;
        private int[] m_anPosTrf;
        private int[] m_anPosOffsetG92;
        // ReSharper disable once InconsistentNaming
        private double[] m_adR;
        // ReSharper disable once InconsistentNaming
        private double[] m_adA;
        // ReSharper disable once InconsistentNaming
        private double[] m_adB;

        private double m_dSR;
        private double m_dLenR;

        /// <summary>
        /// True only for the first line parsed after Start; it is passed to CheckNcLine and then
        /// cleared.
        /// </summary>
        private bool m_bCheckStart;

        /// <summary>
        /// Error limit and running count; Run aborts when the count reaches the limit.
        /// </summary>
        private int m_nErrCntMax;
        private int m_nErrCnt;

        private readonly TclNcMotion m_Motion;
        private readonly TclNcCalcExeTime m_CalcExeTime;

        private int m_nKeepSegmentsAfterG28;
        private int m_nCntSegmentsSkipped;

        /// <summary>
        /// Encrypted sources are read line by line through m_XNcReader, a StreamReader over the NC
        /// stream that m_XNcFile provides.
        /// </summary>
        private ESA0022.XNcFile m_XNcFile;
        private StreamReader m_XNcReader;

        private bool m_bFileSrcEncrypted;

        public int GetErrorCnt()
        {
            return m_nErrCnt;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private bool CheckPos(int nAxis /* const usint  */, int nPos /* const sdint */)
        {
            // int.MaxValue (INVALID_POS) means the axis is absent from the job, so the position
            // stays unchanged and is accepted.
            if (nPos == int.MaxValue) { return true; }

            if (m_pJob.Pos.bAbs == true)
            {
                m_anPos[nAxis] = nPos;
            }
            else
            {
                m_anPos[nAxis] += nPos;
            }

            TclNcPosition position = m_pJob.Pos;
            if (position.IsWorkpiece == true && position.bAbs == true)
            {
                int[] pWksRef = TclNcKernel.GetKernel().PosWksRef;
                m_anPos[nAxis] += pWksRef[nAxis];
                if (nAxis == TclNcKernel.GetKernel().AxIdToolFeed)
                {
                    m_anPos[nAxis] -= TclNcKernel.GetKernel().ToolLenTol;
                    m_anPos[nAxis] += TclNcKernel.GetKernel().ToolLenNominal;
                }
            }

            // Hard Limits Switches
            int[] pPosMax = TclNcKernel.GetKernel().PosMscMax;
            if (m_anPos[nAxis] <= pPosMax[nAxis])
            {
                int[] pPosMin = TclNcKernel.GetKernel().PosMscMin;
                if (m_anPos[nAxis] >= pPosMin[nAxis])
                {
                    return true;
                }
            }
            GC.KeepAlive(this);
            return false;
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void GenerateInfoFile()
        {
            m_pFileIo.WriteUnicode<bool>(m_FileInf, "UsingKhl", m_bM08Detected);
            m_pFileIo.WriteUnicode<uint>(m_FileInf, "ToolMax", m_nToolMax);
            m_pFileIo.WriteUnicode<int>(m_FileInf, "FeedStrategy", 0);
            m_pFileIo.WriteUnicode<uint>(m_FileInf, "ExeT", (uint)(m_CalcExeTime.GetT() / 1000000ul));
            m_pFileIo.WriteUnicode<uint>(m_FileInf, "ExeS", (uint)(m_CalcExeTime.GetS() / 1000000ul));

            TclFileHandle pFileInfInc = new TclFileHandle();
            String strInf = null;
            // If the include file cannot be opened it is skipped without an error; otherwise its
            // lines are copied one by one.
            if (m_pFileIo.Open(pFileInfInc, TclTools.WStringToString(TclNcKernel.GetKernel().GetFileNameInfInclude()), TclFileIo.EFileOpenMode.OpenRead))
            {
                if (m_pFileIo.ReadLineUnicode(pFileInfInc, ref strInf))
                {
                    do
                    {
                        m_pFileIo.WriteLineUnicode(m_FileInf, strInf);
                    } while (m_pFileIo.ReadLineUnicode(pFileInfInc, ref strInf));
                }
                m_pFileIo.Close(pFileInfInc);
            }

            m_pFileIo.WriteUnicode<uint>(m_FileInf, "FileCnt", (uint)(m_nFileSrcCnt));
            int nFile = 0;

            // The count checks guard the do-while loops, so with zero files only FileCnt 0 is
            // written, and a file without sections gets only SectionCnt 0.
            if (0 < m_nFileSrcCnt)
            {
                do
                {
                    TclNcFileSrc pFileSrc = m_pFilesSrc.At(nFile);
                    String sFile = "File" + GetNumberInBrackets(nFile);
                    m_pFileIo.WriteUnicode<String>(m_FileInf, sFile + ".FileName", pFileSrc.GetFileName());
                    m_pFileIo.WriteUnicode<String>(m_FileInf, sFile + ".DisplayName", pFileSrc.GetDisplayName());
                    m_pFileIo.WriteUnicode<String>(m_FileInf, sFile + ".Info1", pFileSrc.GetInfo1());
                    m_pFileIo.WriteUnicode<String>(m_FileInf, sFile + ".Info2", pFileSrc.GetInfo2());
                    m_pFileIo.WriteUnicode<uint>(m_FileInf, sFile + ".LineStart", pFileSrc.GetLineStart());
                    m_pFileIo.WriteUnicode<uint>(m_FileInf, sFile + ".LineEnd", pFileSrc.GetLineEnd());
                    m_pFileIo.WriteUnicode<uint>(m_FileInf, sFile + ".SectionCnt", (uint)(pFileSrc.GetSections().GetCount()));

                    int nSection = 0;
                    if (0 < pFileSrc.GetSections().GetCount())
                    {
                        do
                        {
                            TclNcSection pSection = pFileSrc.GetSections().At(nSection);

                            // Section keys are prefixed with their file's key, so entries nest as
                            // file, then section, then field.
                            String sSec = sFile + ".Section" + GetNumberInBrackets(nSection);
                            m_pFileIo.WriteUnicode<String>(m_FileInf, sSec + ".Name", pSection.GetName());
                            m_pFileIo.WriteUnicode<uint>(m_FileInf, sSec + ".LineStart", pSection.GetLineStart());
                            m_pFileIo.WriteUnicode<uint>(m_FileInf, sSec + ".LineEnd", pSection.GetLineEnd());

                            ++nSection;
                        } while (nSection < pFileSrc.GetSections().GetCount());
                    }
                    ++nFile;
                } while (nFile < m_nFileSrcCnt);
            }
            GC.KeepAlive(this);
        }

        private void SetParseError(TclNcFileParseResult.EError eError, sbyte cCode, int nValue)
        {
            SetParseError(eError, cCode, nValue, "");
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private bool Find(ref String strNc, sbyte cCode)
        {
            return Find(ref strNc, cCode, false);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool CalcExeTimeActive()
        {
            return m_bCalcExeTime;
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public TclNcFileParseResult Start(int nMaxErrors)
        {
            // These references must be fetched before Abort, which uses m_pFileIo to close and
            // delete files.
            m_pFileIo = TclPlatform.GetPlatform().GetFileIo();
            m_pFilesSrc = TclNcKernel.GetKernel().GetFilesSrc();
            m_pJob = m_ParseResult.GetNcJob();

            // Abort closes handles left from an earlier run and deletes the old program and info
            // files.
            this.Abort();
            m_ParseResult.Reset();

            m_nErrCntMax = nMaxErrors;
            // A limit of zero or less becomes 1, so the first error stops the run.
            if (nMaxErrors <= 0) { m_nErrCntMax = 1; }

            int nFilesSrcCnt = m_pFilesSrc.GetCount();
            m_nFileSrcCnt = nFilesSrcCnt;
            if (nFilesSrcCnt == 0)
            {
                m_ParseResult.SetError(TclNcFileParseResult.EError.FileSrcMissing);
                ++m_nErrCnt;
                this.Abort();
                return m_ParseResult;
            }
            int n = 0;
            if (0 < nFilesSrcCnt)
            {
                do
                {
                    // Each source is opened and closed once to verify it exists before any output
                    // is created; the first name that fails is reported.
                    String sSrc = m_pFilesSrc.At(n).GetFileName();
                    if (m_pFileIo.Open(m_FileSrc, TclTools.WStringToString(sSrc), TclFileIo.EFileOpenMode.OpenRead) == false)
                    {
                        m_ParseResult.SetError(TclNcFileParseResult.EError.FileNotFound);
                        m_ParseResult.SetFileName(sSrc);

                        ++m_nErrCnt;
                        this.Abort();
                        return m_ParseResult;
                    }
                    m_pFileIo.Close(m_FileSrc);
                    ++n;
                } while (n < m_nFileSrcCnt);
            }

            m_nBytesParseTotal = 0;
            m_nBytesParseDone = 0;
            m_nBytesParsePosNew = 0;
            m_nBytesParsePosOld = 0;
            m_ParseResult.SetProgress(0);

            int nFile = 0;
            if (0 < m_nFileSrcCnt)
            {
                do
                {
                    // Encrypted files count their decrypted NC length and plain files their size
                    // on disk, matching how Run measures progress for each kind.
                    if (m_XNcFile.IsEncrypted(m_pFilesSrc.At(nFile).GetFileName()))
                    {
                        ESA0022.XNcFileInfo fileInfo = m_XNcFile.GetFileInfo(m_pFilesSrc.At(nFile).GetFileName());
                        m_nBytesParseTotal += (uint)fileInfo.LengthNc;
                    }
                    else
                    {
                        m_nBytesParseTotal += m_pFileIo.GetSize(m_pFilesSrc.At(nFile).GetFileName());
                    }
                    ++nFile;
                } while (nFile < m_nFileSrcCnt);
            }

            if (m_pFileIo.Open(m_FilePrg, TclTools.WStringToString(TclNcKernel.GetKernel().GetFileNamePrg()), TclFileIo.EFileOpenMode.OpenWrite) == false)
            {
                m_ParseResult.SetError(TclNcFileParseResult.EError.FileNotCreated);
                string fileNamePrg = TclNcKernel.GetKernel().GetFileNamePrg();
                m_ParseResult.SetFileName(fileNamePrg);
                ++m_nErrCnt;
                this.Abort();
                return m_ParseResult;
            }

            if (m_pFileIo.Open(m_FileInf, TclTools.WStringToString(TclNcKernel.GetKernel().GetFileNameInf()), TclFileIo.EFileOpenMode.OpenWrite) == false)
            {
                m_ParseResult.SetError(TclNcFileParseResult.EError.FileNotCreated);
                string fileNameInf = TclNcKernel.GetKernel().GetFileNameInf();
                m_ParseResult.SetFileName(fileNameInf);
                ++m_nErrCnt;
                this.Abort();
                return m_ParseResult;
            }

            m_nLineNbrPrg = 0;
            m_nLineNbrSrc = 0;
            m_nFileSrcPtr = 0;

            m_nErrCnt = 0;
            // The first line parsed gets the start check.
            m_bCheckStart = true;
            m_bFileSrcEncrypted = false;

            m_Motion.Init(true, 1000);

            m_nRunStep = 1;
            return m_ParseResult;
        }

        /// <summary>
        /// Cancels any run. It clears the flags collected for the info file, closes all files
        /// through Ready and deletes both output files, so an aborted run leaves no partial
        /// program. The parse result is not reset, so its error stays readable.
        /// </summary>
        public void Abort()
        {
            m_bM08Detected = false;
            m_nToolMax = 0;
            m_bErrMoveOffLimitsOccured = false;

            Ready(false);

            m_pFileIo.Delete(TclTools.WStringToString(TclNcKernel.GetKernel().GetFileNamePrg()));
            m_pFileIo.Delete(TclTools.WStringToString(TclNcKernel.GetKernel().GetFileNameInf()));
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void Ready([MarshalAs(UnmanagedType.Bool)] bool bResetParseResult)
        {
            m_pFileIo.Close(m_FileSrc);
            m_pFileIo.Close(m_FilePrg);
            m_pFileIo.Close(m_FileInf);
            m_CalcExeTime.Abort();

            m_pFileSrc = null;
            m_nRunStep = 0;

            m_bCalcExeTime = false;
            m_bFileSrcEncrypted = false;

            if (bResetParseResult) { m_ParseResult.Reset(); }
            GC.KeepAlive(this);
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public TclNcFileParseResult Run()
        {
            // Steps are 1-based, so step 0 (idle) falls through to default and returns the result
            // unchanged.
            switch (m_nRunStep - 1)
            {
                case 0: {
                        String strNc = null;
                        bool bLineRead;
                        if (m_bFileSrcEncrypted)
                        {
                            strNc = m_XNcReader.ReadLine();
                            bLineRead = (strNc != null);
                        }
                        else
                        {
                            bLineRead = m_pFileIo.ReadLine(m_FileSrc, ref strNc);
                        }

                        // Reading stops at the end of the file, or once a parsed job carries the
                        // program-end bit; any remaining lines of that file are then ignored.
                        if (bLineRead && (m_pJob.nCommand & CMD_PROG_END) == 0ul)
                        {
                            m_ParseResult.Reset();
                            if (m_bFileSrcEncrypted)
                            {
                                // The reader gives no byte offset, so for encrypted input each
                                // line is counted as its length plus two line-end characters;
                                // plain files use the real file position.
                                m_nBytesParsePosNew += (uint)(strNc.Length + 2);   // +CRLF
                            }
                            else
                            {
                                m_nBytesParsePosNew = m_pFileIo.GetPosition(m_FileSrc);
                            }
                            uint nBytesPos = m_nBytesParsePosNew;
                            // Example: if the positions are 120 and then 250, 120 and then 130 are
                            // added to the done count.
                            m_nBytesParseDone += nBytesPos - m_nBytesParsePosOld;
                            m_nBytesParsePosOld = nBytesPos;

                            if (false == ParseNcLine(ref strNc, m_bCheckFileEnd))
                            {
                                ++m_nErrCnt;
                            }
                            // One line can add two errors, one from parsing and one from checking.
                            if (false == CheckNcLine(m_bCheckStart)) { ++m_nErrCnt; }

                            m_bCheckStart = false;
                            // Reaching the limit closes the files and aborts, which deletes the
                            // partial outputs.
                            if (m_nErrCnt >= m_nErrCntMax)
                            {
                                m_pFileIo.Close(m_FilePrg);
                                m_pFileIo.Close(m_FileSrc);
                                this.Abort();
                                return null;
                            }

                            // Each parsed line below the error limit writes one JOB_SIZE record of
                            // the current job.
                            m_pJob.ToByteArray(m_anJob);
                            m_pFileIo.Write(m_FilePrg, m_anJob, JOB_SIZE);
                        }
                        else
                        {
                            ++m_nRunStep;
                        }
                        return m_ParseResult;
                    }
                case 1: {
                        // m_pFileSrc is null before the first file, so only a finished file gets
                        // its closing line number, which also becomes the end of its last section.
                        if (m_pFileSrc != null)
                        {
                            if (m_pFileSrc.GetSections().GetCount() > 0)
                            {
                                m_pFileSrc.GetSections().At(m_pFileSrc.GetSections().GetCount() - 1).SetLineEnd(m_nLineNbrPrg);
                            }
                            m_pFileSrc.SetLineEnd(m_nLineNbrPrg);
                        }
                        m_pFileIo.Close(m_FileSrc);

                        int n = m_nFileSrcPtr;
                        if (n >= m_nFileSrcCnt)
                        {
                            // If the last job did not end the program, a program-end record is
                            // appended under a new line number.
                            if ((m_pJob.nCommand & CMD_PROG_END) == 0ul)
                            {
                                TclLog.AddMessage("TclNcFileParser: Missing Program End (M02, M30) - Program End appended\n");
                                ++m_nLineNbrPrg;
                                m_pJob.nLineNbr = m_nLineNbrPrg;
                                m_pJob.nCommand = CMD_PROG_END_APPENDED;

                                m_pJob.ToByteArray(m_anJob);
                                m_pFileIo.Write(m_FilePrg, m_anJob, JOB_SIZE);
                            }
                            m_pFileIo.Close(m_FilePrg);

                            // Errors that stayed below the limit still discard the output here,
                            // once all sources have been parsed.
                            if (m_nErrCnt > 0)
                            {
                                this.Abort();
                                return null;
                            }
                            ++m_nRunStep;
                            return m_ParseResult;
                        }

                        // Init For Next File
                        if (m_XNcFile.IsEncrypted(m_pFilesSrc.At(n).GetFileName()))
                        {
                            // Encrypted files are opened into memory and read through a
                            // StreamReader; plain ones are read through the file handle.
                            m_XNcFile.Open(TclNcKernel.GetKernel().GetFilesSrc().At(m_nFileSrcPtr).GetFileName(), true, false, false, false);
                            m_XNcReader = new StreamReader(m_XNcFile.MemoryStreamNc);
                            m_bFileSrcEncrypted = true;
                        }
                        else
                        {
                            m_pFileIo.Open(m_FileSrc, m_pFilesSrc.At(m_nFileSrcPtr).GetFileName(), TclFileIo.EFileOpenMode.OpenRead);
                            m_bFileSrcEncrypted = false;
                        }
                        TclNcFileSrc pFileSrc = TclNcKernel.GetKernel().GetFilesSrc().At(m_nFileSrcPtr);

                        m_pFileSrc = pFileSrc;
                        // m_nLineNbrPrg holds the last line number written, so the file starts at
                        // the next one.
                        pFileSrc.SetLineStart(m_nLineNbrPrg + 1);

                        m_nLineNbrSrc = 0;
                        // Each file starts with cleared per-axis offsets and with the modal flags
                        // and feed value reset, so these settings do not carry over between files.
                        int nAxis = 0;
                        do
                        {
                            m_anPosOffsetG92[nAxis] = 0;
                            ++nAxis;
                        } while (nAxis <= AX_MAX);

                        m_bPosAbs = true;
                        m_bPosWks = true;
                        m_bVMax = true;
                        m_nVFeed = 1;

                        int nFilesSrcPtr = m_nFileSrcPtr;
                        // Only the last file gets the end-of-file check; for example, with 3 files
                        // that is index 2.
                        bool bCheckFileEnd = (nFilesSrcPtr == m_nFileSrcCnt - 1);
                        m_bCheckFileEnd = bCheckFileEnd;
                        m_nFileSrcPtr = nFilesSrcPtr + 1;
                        // The position counters restart per file, while m_nBytesParseDone keeps
                        // accumulating across files.
                        m_nBytesParsePosNew = 0;
                        m_nBytesParsePosOld = 0;
                        m_ParseResult.SetProgress(0);
                        if (m_nErrCnt > 0)
                        {
                            this.Abort();
                            return null;
                        }
                        // Back to step 1 to read the newly opened file.
                        --m_nRunStep;
                        return m_ParseResult;
                    }
                case 2: {
                        // The first call starts the execution-time calculation; later calls in
                        // step 4 continue it until it returns false, passing its progress into the
                        // result.
                        m_CalcExeTime.Run(true);
                        m_bCalcExeTime = true;
                        ++m_nRunStep;
                        return m_ParseResult;
                    }
                case 3: {
                        if (m_CalcExeTime.Run(false) == false) { ++m_nRunStep; }
                        double dPercent = m_CalcExeTime.GetProgress();
                        m_ParseResult.SetProgress(dPercent);
                        return m_ParseResult;
                    }
                case 4: {
                        // Writes the info file and then closes all files without deleting them;
                        // null tells the caller the run finished.
                        GenerateInfoFile();
                        this.Ready(true);
                        return null;
                    }
                default:
                    return m_ParseResult;
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "MIDERIX.TclNcFileParser.m_pFilesSrc")]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The finally block still disposes the motion helper if disposing the calculation
            // throws.
            if (disposing)
            {
                try
                {
                    m_CalcExeTime.Dispose();
                }
                finally
                {
                    m_Motion.Dispose();
                }
            }
        }
        /// <summary>
        /// Hides the base Dispose; GC.KeepAlive keeps this instance reachable until disposal has
        /// finished.
        /// </summary>
        public new void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
