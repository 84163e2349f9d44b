/*
 * Holds the machine settings, per-axis tables and file names that parsing and motion read, and
 * owns the parser and the program-file reader, forwarding calls to them. The kernel constructed
 * last is reachable through the static GetKernel, which is how the parser finds its settings.
 * Parsing is driven by ParserStart and then ParserRun called repeatedly until it returns null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
namespace MIDERIX
{
    [StructLayout(LayoutKind.Sequential)]
    public class TclNcKernel : TclObject, IDisposable
    {
        public static int AX_MIN = 0;
        public static int AX_MAX = 9;
        public static int INVALID_POS = int.MaxValue;
        /// <summary>
        /// Set by each constructor; it stays null until a kernel has been constructed.
        /// </summary>
        private static TclNcKernel m_pKernel;

        /// <summary>
        /// The output program file, the info file, and an optional include file whose lines the
        /// parser copies into the info file.
        /// </summary>
        private string m_strFileNamePrg;
        private string m_strFileNameInf;
        private string m_strFileNameInfInclude;

        /// <summary>
        /// Source files in parse order; the parser reads this list directly.
        /// </summary>
        private readonly TclList<TclNcFileSrc> m_listFilesSrc;
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed")]
        private readonly TclNcFileParser m_Parser;
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed")]
        private readonly TclNcFilePrg m_FilePrg;

        /// <summary>
        /// Public and replaceable; it starts as m_StandardPosTransform, whose Execute leaves
        /// positions unchanged.
        /// </summary>
        public TclNcPosTransform PosTransform;
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed")]
        private readonly TclNcPosTransform m_StandardPosTransform;

        public bool FeedOverrideVLimit;
        public ushort FeedOverrideV;
        public ushort FeedOverrideA;

        public int FeedPathDevMax;
        public int FeedPathKp;
        public bool FeedPathRampDecExact;
        public int FeedTRamp;
        public int FeedVMax;

        public bool AnyAxisActive;
        public bool KhlSupported;
        public bool KhlDisabled;
        public bool ParseSections;
        public bool ForceVMax;

        public uint ToolMax;
        public int ToolLenTol;
        public int ToolLenNominal;
        public int ToolLen;
        public uint TFeed;
        public uint TMotionActive;
        public int TBlankChange;
        public int TToolChange;
        public int TToolCheck;
        public int TG28;
        public int MinSegmentLength;

        public TclNcAxis[] Axis;
        public int AxIdToolFeed;
        public sbyte[] AxName;
        public int[] AxId;
        /// <summary>
        /// Machine limits per axis, with inclusive bounds; the constructor sets the full int range,
        /// so no position is rejected until they are configured.
        /// </summary>
        public int[] PosMscMin;
        public int[] PosMscMax;
        public int[] PosMscRef;
        /// <summary>
        /// Workpiece origin per axis, which the parser adds to absolute workpiece coordinates.
        /// </summary>
        public int[] PosWksRef;
        public int[] DmFeed;
        public int[] Uks;

        public TclValue<bool>[] ErrPosLimit;
        public TclValue<bool> ErrBufOverrunMotion;

        public string FileNamePrg { get => m_strFileNamePrg; set => m_strFileNamePrg = value; }
        public string FileNameInf { get => m_strFileNameInf; set => m_strFileNameInf = value; }
        public string FileNameInfInclude { get => m_strFileNameInfInclude; set => m_strFileNameInfInclude = value; }
        public TclList<TclNcFileSrc> FilesSrc { get => m_listFilesSrc; }

        // The kernel built last is the one GetKernel() returns; parser, program file and motion
        // read their settings from it. Lengths are thousandths (mm or degree), times are µs
        // (TFeed, TMotionActive), ms (FeedTRamp) or s (TToolChange, TToolCheck, TG28,
        // TBlankChange), feeds are mm/s.
        public TclNcKernel()
        {
            // Set first, so GetKernel already returns this instance while the parser and program
            // file below are constructed.
            m_pKernel = this;

            m_strFileNamePrg = "";
            m_strFileNameInf = "";
            m_strFileNameInfInclude = "";
            m_listFilesSrc = new TclList<TclNcFileSrc>();

            // Every per-axis array holds AX_MAX + 1 entries, indexed from AX_MIN.
            Axis = new TclNcAxis[AX_MAX + 1];
            AxName = new sbyte[AX_MAX + 1];
            AxId = new int[AX_MAX + 1];
            PosMscMin = new int[AX_MAX + 1];
            PosMscMax = new int[AX_MAX + 1];
            PosMscRef = new int[AX_MAX + 1];
            PosWksRef = new int[AX_MAX + 1];
            DmFeed = new int[AX_MAX + 1];
            Uks = new int[AX_MAX + 1];
            // One letter per axis index, 10 letters for indices 0 to 9.
            String strAxNames = "XYZABCUVWL";
            for (int nAxis = AX_MIN; nAxis <= AX_MAX; nAxis++)
            {
                Axis[nAxis] = new TclNcAxis();
                AxName[nAxis] = (sbyte)strAxNames[nAxis];
                AxId[nAxis] = nAxis;
                PosMscMin[nAxis] = int.MinValue;
                PosMscMax[nAxis] = int.MaxValue;
            }
            // Index 2 is the Z entry of the name table; the parser applies the tool-length
            // correction on this axis.
            AxIdToolFeed = 2;

            FeedOverrideV = 100;
            FeedOverrideA = 100;
            FeedPathKp = 50;
            FeedTRamp = 100;
            FeedVMax = 50;
            TFeed = 1000;

            m_StandardPosTransform = new TclNcPosTransform();
            PosTransform = m_StandardPosTransform;
            m_FilePrg = new TclNcFilePrg();
            m_Parser = new TclNcFileParser();
        }

        public static TclNcKernel GetKernel()
        {
            return m_pKernel;
        }

        public string GetFileNamePrg()
        {
            return FileNamePrg;
        }

        public void SetFileNamePrg(string strFileNamePrg)
        {
            FileNamePrg = strFileNamePrg;
        }

        public string GetFileNameInf()
        {
            return FileNameInf;
        }

        public void SetFileNameInf(string strFileNameInf)
        {
            FileNameInf = strFileNameInf;
        }

        public string GetFileNameInfInclude()
        {
            return FileNameInfInclude;
        }

        public void SetFileNameInfInclude(string strFileNameInfInclude)
        {
            FileNameInfInclude = strFileNameInfInclude;
        }

        public TclList<TclNcFileSrc> GetFilesSrc()
        {
            return FilesSrc;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TclNcFileParseResult ParserStart(int nMaxErrors)
        {
            // Forwards to the parser; GC.KeepAlive keeps the kernel reachable until the call
            // returns, and the other forwarding methods use the same pattern.
            var result = m_Parser.Start(nMaxErrors);
            GC.KeepAlive(this);
            return result;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void ParserAbort()
        {
            m_Parser.Abort();
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TclNcFileParseResult ParserRun()
        {
            // Null means parsing has finished or was aborted.
            var result = m_Parser.Run();
            GC.KeepAlive(this);
            return result;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool ParserCalcExeTimeActive()
        {
            var result = m_Parser.CalcExeTimeActive();
            GC.KeepAlive(this);
            return result;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int GetParserErrorCnt()
        {
            int result = m_Parser.GetErrorCnt();
            GC.KeepAlive(this);
            return result;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool FilePrgOpen()
        {
            var result = m_FilePrg.Open();
            GC.KeepAlive(this);
            return result;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void FilePrgClose()
        {
            m_FilePrg.Close();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool FilePrgGoTo(UInt32 nLineNbr)
        {
            var result = m_FilePrg.GoTo(nLineNbr);
            GC.KeepAlive(this);
            return result;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool FilePrgGetJob(MachineJob pJob)
        {
            var result = m_FilePrg.GetJobW(pJob);
            GC.KeepAlive(this);
            return result;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool FilePrgGetInfo(ref UInt32 rFileSize, ref UInt32 rLineCnt)
        {
            var result = m_FilePrg.GetInfo(ref rFileSize, ref rLineCnt);
            GC.KeepAlive(this);
            return result;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Reset()
        {
            // Clears the source list and the output names and closes the program file; the include
            // file name is kept.
            m_listFilesSrc.Clear();

            m_strFileNamePrg = "";
            m_strFileNameInf = "";
            m_FilePrg.Close();
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "MIDERIX.TclNcKernel.m_listFilesSrc")]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Only the parser is disposed here.
                m_Parser.Dispose();
            }
        }
        public new void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
