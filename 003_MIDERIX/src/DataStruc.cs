/*
 * Holds three helpers: a fixed-capacity ring buffer of motion vectors, an estimator that steps
 * through an NC program to total its run time and travel, and a record of a file-parse outcome.
 * The estimator is driven by repeated Run calls. Each call advances one step of a small state
 * machine: prepare the motion object, open the program, seed axis positions and time constants,
 * then repeatedly feed jobs and accumulate time until motion ends, then close. ExecuteJobs and
 * MoveMod360 share the held job m_Job and the motion object, and a job read by ExecuteJobs can
 * stay held across calls until motion stops.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace MIDERIX
{
    /// <summary>
    /// Ring buffer over a preallocated array of m_nSize slots. Slot objects are created once and
    /// refilled through CopyFrom, so Enqueue never stores the caller's reference.
    /// </summary>
    public class MotionVectorQueue : TclObject
    {
        private TclNcMotionVect[] m_pQueue;
        /// <summary>
        /// Index of the most recently written slot. Enqueue advances it before writing.
        /// </summary>
        private int m_nPtrIn;
        /// <summary>
        /// Index of the slot just before the oldest entry. Dequeue advances it first and then
        /// reads, so the oldest entry sits at (m_nPtrOut + 1) % m_nSize.
        /// </summary>
        private int m_nPtrOut;
        private int m_nCount;
        private int m_nSize;

        public int Count => m_nCount;

        public int CountFree => m_nSize - m_nCount;

        public MotionVectorQueue(int nSize)
        {
            m_nSize = nSize;
            m_pQueue = new TclNcMotionVect[nSize];
            for (int i = 0; i < m_nSize; i++)
            {
                m_pQueue[i] = new TclNcMotionVect();
            }
            // Both pointers start at 0, so the first Enqueue writes slot 1 and the first Dequeue
            // reads slot 1.
            Clear();
            m_nSize = nSize;
        }

        public bool Enqueue(TclNcMotionVect Obj)
        {
            // When the buffer is full this returns false and leaves it unchanged. A zero-size
            // queue also returns here before the modulo is reached.
            if (m_nCount >= m_nSize)
            {
                return false;
            }
            m_nPtrIn = (m_nPtrIn + 1) % m_nSize;
            m_pQueue[m_nPtrIn].CopyFrom(Obj);
            m_nCount++;
            return true;
        }

        public TclNcMotionVect Dequeue()
        {
            if (m_nCount > 0)
            {
                m_nPtrOut = (m_nPtrOut + 1) % m_nSize;
                m_nCount--;
                // Returns the slot object itself. A later Enqueue that wraps round to this slot
                // will refill it through CopyFrom.
                return m_pQueue[m_nPtrOut];
            }
            return null;
        }

        public TclNcMotionVect First()
        {
            if (m_nCount > 0)
            {
                return m_pQueue[(m_nPtrOut + 1) % m_nSize];
            }
            return null;
        }

        public TclNcMotionVect Last()
        {
            if (m_nCount > 0)
            {
                return m_pQueue[m_nPtrIn];
            }
            return null;
        }

        public TclNcMotionVect At(int nIndex)
        {
            if (m_nCount > nIndex)
            {
                // Index 0 is the oldest entry and Count-1 is the newest. Example with size 4 and
                // m_nPtrOut 3: index 2 maps to (2+3+1)%4 = 2.
                return m_pQueue[(nIndex + m_nPtrOut + 1) % m_nSize];
            }
            return null;
        }

        public int GetCount()
        {
            return m_nCount;
        }

        public int GetCountFree()
        {
            return m_nSize - m_nCount;
        }

        public void Clear()
        {
            m_nCount = 0;
            m_nPtrIn = 0;
            m_nPtrOut = 0;
        }
    }

    public class TclNcCalcExeTime : IDisposable
    {
        public static int AX_MIN;
        public static int AX_MAX;
        public static int INVALID_POS;
        /// <summary>
        /// State of Run: 0 waits for start, 1 opens the program, 2 seeds the state, 3 simulates, 4
        /// finishes.
        /// </summary>
        private int m_nRunStep;
        private bool m_bAllJobsRead;
        /// <summary>
        /// Set when a job must wait for motion to stop. ExecuteJobs then passes null to AddNcJob
        /// until IsActive reports false.
        /// </summary>
        private bool m_bWaitMotionInactive;
        private bool m_bLastJobVMax;
        /// <summary>
        /// True while m_Job already holds a read job that has not yet been handed to m_Motion. The
        /// next pass then skips FilePrgGetJob and processes the held job.
        /// </summary>
        private bool m_bJobReadDone;
        private readonly TclNcMotion m_Motion;

        private int[] m_anPos;
        private readonly MachineJob m_Job;
        /// <summary>
        /// Accumulated time. The constants added to it are scaled by 1,000,000 in Run step 2.
        /// </summary>
        private ulong m_nT;
        private ulong m_nTToolChange;
        private ulong m_nTToolCheck;
        private ulong m_nTG28;
        private ulong m_nTBlankChange;
        private ulong m_nS;
        private int m_nTool;
        private int m_nBlank;
        private uint m_nLine;
        /// <summary>
        /// Total line count reported by FilePrgGetInfo. It is 0 when that call fails, and Run then
        /// reports progress as 100.
        /// </summary>
        private uint m_nLineCnt;
        private double m_dProgress;

        public TclNcCalcExeTime()
        {
            m_Motion = new TclNcMotion();
            m_Job = new MachineJob();
            m_anPos = new int[10];
        }

        public void Abort()
        {
            // Abort leaves m_nT, m_nS and m_dProgress untouched, so GetT and GetS still return the
            // totals after Run has returned false.
            TclNcKernel.GetKernel().FilePrgClose();
            m_nRunStep = 0;
            m_bAllJobsRead = false;
            m_bJobReadDone = false;
            m_bWaitMotionInactive = false;
            m_bLastJobVMax = false;
        }

        public ulong GetT()
        {
            return m_nT;
        }

        public ulong GetS()
        {
            return m_nS;
        }

        public double GetProgress()
        {
            return m_dProgress;
        }

        private void InitProgress()
        {
            uint nLineNbr = 0;
            m_nLine = nLineNbr;
            m_dProgress = 0.0;
            // nLineNbr only receives the first output and is then discarded. m_nLine stays 0.
            if (!TclNcKernel.GetKernel().FilePrgGetInfo(ref nLineNbr, ref m_nLineCnt))
            {
                m_nLineCnt = 0;
            }
        }

        private void ExecuteJobs()
        {
            if (!m_bAllJobsRead)
            {
                if (!m_Motion.IsActive())
                {
                    m_bWaitMotionInactive = false;
                }
                if (!m_bWaitMotionInactive)
                {
                    // Each iteration hands at most one job to m_Motion. The loop stops when the
                    // buffer is full, the program ends, or a job has to wait for motion to stop.
                    while (m_Motion.IsJobBufferFree())
                    {
                        MachineJob pJob;
                        if (!m_bJobReadDone)
                        {
                            if (!TclNcKernel.GetKernel().FilePrgGetJob(m_Job))
                            {
                                m_bAllJobsRead = true;
                                break;
                            }
                            pJob = m_Job;
                            ulong ulJobCmd = pJob.nCommand;
                            // Jobs with no command bits are skipped without counting toward
                            // progress.
                            if (ulJobCmd == 0UL)
                            {
                                continue;
                            }
                            // A job without the move bit is held instead of queued. Its turn comes
                            // after the current motion finishes, and the TMotionActive time is
                            // added now.
                            if ((ulJobCmd & MachineJob.CMD_MOVE) == 0UL)
                            {
                                ulong nTFeed = TclNcKernel.GetKernel().TMotionActive;
                                m_nT += nTFeed;
                                m_bWaitMotionInactive = true;
                                m_bJobReadDone = true;
                                m_Motion.AddNcJob(null);
                                break;
                            }
                            // A VMax job, and the job after one, also wait for motion to stop.
                            // Because m_bLastJobVMax keeps the held job's flag, two VMax jobs in a
                            // row each wait separately.
                            if (m_bLastJobVMax || pJob.bVMax)
                            {
                                ulong nTFeed = TclNcKernel.GetKernel().TMotionActive;
                                m_nT += nTFeed;
                                m_bWaitMotionInactive = true;
                                m_bJobReadDone = true;
                                m_Motion.AddNcJob(null);
                                m_bLastJobVMax = m_Job.bVMax;
                                break;
                            }
                            m_bLastJobVMax = pJob.bVMax;
                        }
                        // Both a newly read job and a held one from an earlier call reach this
                        // point.
                        m_Job.bPosTransform= true;
                        if (m_Job.bVMax)
                        {
                            for (int nAx = 0; nAx <= 9; nAx++)
                            {
                                // Before a VMax move, each axis 0 to 9 may have its current
                                // position shifted so that the remaining travel stays under
                                // 360000.
                                MoveMod360(nAx, m_Job);
                            }
                        }
                        if ((m_Job.nCommand & MachineJob.CMD_MOVE) != 0UL)
                        {
                            if (TclNcKernel.GetKernel().ForceVMax)
                            {
                                // When the kernel forces VMax, every move's feed is overridden,
                                // truncated to ushort.
                                m_Job.nVFeed = (ushort)TclNcKernel.GetKernel().FeedVMax;
                            }
                        }
                        if ((m_Job.nCommand & MachineJob.CMD_MOVE) != 0UL)
                        {
                            if ((m_Job.nCommand & MachineJob.CMD_POS_G28) != 0UL)
                            {
                                int nAxis = TclNcKernel.GetKernel().AxIdToolFeed;
                                // A G28 move replaces the target of the AxIdToolFeed axis with
                                // that axis's PosMscMax entry and adds the fixed G28 time.
                                m_Job.Pos.anPos[nAxis] = TclNcKernel.GetKernel().PosMscMax[nAxis];
                                m_nT += m_nTG28;
                            }
                        }
                        m_Motion.AddNcJob(m_Job);
                        m_bJobReadDone = false;
                        // Counts jobs handed to m_Motion rather than file lines. Held jobs are
                        // counted once, when they are finally added.
                        m_nLine += 1U;
                        pJob = m_Job;
                        // When the 16 bit is set, reading stops after this job, and tool 1 becomes
                        // current. A change time is added when the current tool differs from 1,
                        // and a check time otherwise.
                        if ((pJob.nCommand & 16UL) != 0UL)
                        {
                            m_bAllJobsRead = true;
                            if (m_nTool != 1)
                            {
                                m_nT += m_nTToolChange;
                            }
                            else
                            {
                                m_nT += m_nTToolCheck;
                            }
                            m_nTool = 1;
                        }
                        if ((pJob.nCommand & 32UL) != 0UL)
                        {
                            // Example: with tool 3 current, a job naming tool 5 adds
                            // m_nTToolChange, while one naming tool 3 adds m_nTToolCheck. The
                            // named tool then becomes current.
                            if (pJob.nTool != (uint)m_nTool)
                            {
                                m_nT += m_nTToolChange;
                            }
                            else
                            {
                                m_nT += m_nTToolCheck;
                            }
                            m_nTool = (int)pJob.nTool;
                        }
                        if ((pJob.nCommand & 524288UL) != 0UL)
                        {
                            // Time is added only when the blank actually changes. Repeating the
                            // current blank costs nothing.
                            if (pJob.nBlank != (uint)m_nBlank)
                            {
                                m_nT += m_nTBlankChange;
                            }
                            m_nBlank = (int)pJob.nBlank;
                        }
                    }
                }
                else
                {
                    m_Motion.AddNcJob(null);
                }
            }
        }

        private void MoveMod360(int nAxis, MachineJob pJob)
        {
            // Acts only when nCommand is exactly 1 and the job is VMax. Relative targets, linear
            // axes and axes whose target is int.MaxValue (the value INVALID_POS holds) are left
            // alone.
            if (pJob.nCommand == 1UL && pJob.bVMax)
            {
                if (pJob.Pos.bAbs)
                {
                    if (!TclNcKernel.GetKernel().Axis[nAxis].IsRotative())
                    {
                        return;
                    }
                    int nPos = pJob.Pos.anPos[nAxis];
                    if (nPos == int.MaxValue)
                    {
                        return;
                    }
                    int nCount = nPos - m_Motion.GetPos(nAxis);
                    int nCountAbs = (nCount < 0) ? (-nCount) : nCount;
                    // Travel under 360000 in either direction needs no shift.
                    if (nCountAbs < 360000)
                    {
                        return;
                    }
                    // Division truncates toward zero, so the shift never overshoots. Example:
                    // current 10000, target 750000 gives nCount 740000 and a shift of 720000. The
                    // new position is 730000, leaving 20000 to travel. With a target of -400000
                    // the shift is -360000, leaving -50000.
                    int nPosNew = m_Motion.GetPos(nAxis) + nCount / 360000 * 360000;
                    for (int i = 0; i <= 9; i++)
                    {
                        if (i == nAxis)
                        {
                            m_anPos[i] = nPosNew;
                        }
                        else
                        {
                            m_anPos[i] = m_Motion.GetPos(i);
                        }
                    }

                    // Every axis is written back, with the others keeping their current motion
                    // positions, because SetPos takes all ten together.
                    var anPos = m_anPos;
                    m_Motion.SetPos(anPos[0], anPos[1], anPos[2], anPos[3], anPos[4], anPos[5], anPos[6], anPos[7], anPos[8], anPos[9], true);
                }
            }
        }

        /// <summary>
        /// Call repeatedly. Each call performs one step of the state machine. It returns false when
        /// the program cannot be opened and on the final step, and true otherwise; before that,
        /// Abort has reset the step to 0.
        /// </summary>
        public bool Run([MarshalAs(UnmanagedType.U1)] bool bStart)
        {
            bool result = true;
            switch (m_nRunStep)
            {
                case 0:
                    // Step 0 waits for bStart, so calls with false do nothing and return true.
                    if (bStart)
                    {
                        m_Motion.Init(true, 1000);
                        m_nRunStep++;
                        break;
                    }
                    break;
                case 1:
                    if (TclNcKernel.GetKernel().FilePrgOpen())
                    {
                        m_nRunStep++;
                        break;
                    }
                    Abort();
                    return false;
                case 2:
                    {
                        int axPos9 = TclNcKernel.GetKernel().Axis[9].GetPos();
                        int axPos8 = TclNcKernel.GetKernel().Axis[8].GetPos();
                        int axPos7 = TclNcKernel.GetKernel().Axis[7].GetPos();
                        int axPos6 = TclNcKernel.GetKernel().Axis[6].GetPos();
                        int axPos5 = TclNcKernel.GetKernel().Axis[5].GetPos();
                        int axPos4 = TclNcKernel.GetKernel().Axis[4].GetPos();
                        int axPos3 = TclNcKernel.GetKernel().Axis[3].GetPos();
                        int axPos2 = TclNcKernel.GetKernel().Axis[2].GetPos();
                        int axPos1 = TclNcKernel.GetKernel().Axis[1].GetPos();
                        int axPos0 = TclNcKernel.GetKernel().Axis[0].GetPos();
                        // The simulation starts from the kernel's current axis positions rather
                        // than from zero.
                        m_Motion.SetPos(axPos0, axPos1, axPos2, axPos3, axPos4, axPos5, axPos6, axPos7, axPos8, axPos9, true);
                        m_nT = 0UL;
                        m_nS = 0UL;
                        m_nTool = 1;
                        m_nBlank = 0;
                        m_nTToolChange = (ulong)TclNcKernel.GetKernel().TToolChange;
                        m_nTToolCheck = (ulong)TclNcKernel.GetKernel().TToolCheck;
                        m_nTG28 = (ulong)TclNcKernel.GetKernel().TG28;
                        m_nTBlankChange = (ulong)TclNcKernel.GetKernel().TBlankChange;
                        // Converts the kernel's time constants into the unit of m_nT. The cast to
                        // ulong on the lines above happens before this multiplication.
                        m_nTToolChange = (ulong)(m_nTToolChange * 1000000.0);
                        m_nTToolCheck = (ulong)(m_nTToolCheck * 1000000.0);
                        m_nTG28 = (ulong)(m_nTG28 * 1000000.0);
                        m_nTBlankChange = (ulong)(m_nTBlankChange * 1000000.0);
                        InitProgress();
                        m_nRunStep++;
                        break;
                    }
                case 3:
                    ExecuteJobs();
                    // The kernel flag is cleared before every m_Motion.Run.
                    TclNcKernel.GetKernel().AnyAxisActive = false;
                    m_Motion.Run();
                    // While motion is feeding, each call adds one TFeed period to the time and
                    // adds the travel reported by GetAndResetSTotal, which resets that total on
                    // each call.
                    if (m_Motion.Feed())
                    {
                        ulong nTFeed = TclNcKernel.GetKernel().TFeed;
                        m_nT += nTFeed;
                        m_nS = TclNcMotion.GetAndResetSTotal() + m_nS;
                    }
                    else if ((m_Motion.IsJobBufferEmpty() && m_bAllJobsRead) || m_Motion.IsStopped() || m_Motion.IsAborted())
                    {
                        m_nRunStep++;
                    }
                    if (m_nLineCnt > 0U)
                    {
                        // Example: 50 jobs added out of 200 reported lines gives 25.0.
                        m_dProgress = m_nLine * 100.0 / m_nLineCnt;
                    }
                    else
                    {
                        m_dProgress = 100.0;
                    }
                    break;
                case 4:
                    Abort();
                    result = false;
                    break;
            }
            return result;
        }

        public void NoOperation()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // Only the managed TclNcMotion is released, and only when called through Dispose().
            if (A_0)
            {
                m_Motion.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        static TclNcCalcExeTime()
        {
            // INVALID_POS equals int.MaxValue, the value MoveMod360 treats as having no target.
            // AX_MIN and AX_MAX bound the axis range 0 to 9 used throughout this class.
            INVALID_POS = 2147483647;
            AX_MAX = 9;
            AX_MIN = 0;
        }
    }

    /// <summary>
    /// Holds the outcome of parsing an NC file. Each property and its Get/Set pair read and write
    /// the same field, so the two styles are interchangeable.
    /// </summary>
    public class TclNcFileParseResult
    {
        /// <summary>
        /// Values are numbered explicitly, and no member has value 11, so code must not assume the
        /// values are contiguous.
        /// </summary>
        public enum EError
        {
            None = 0,
            FileSrcMissing = 1,
            FileNotFound = 2,
            FileNotCreated = 3,
            NcSyntaxDecimalSign = 4,
            NcSyntaxValueNegative = 5,
            NcSyntaxNumberFormat = 6,
            NcSyntaxValueMissing = 7,
            NcSyntaxMultiArgs = 8,
            NcUnsupportedT = 9,
            NcUnsupportedG = 10,
            NcUnsupportedM = 12,
            NcMoveOffLimits = 13,
            NcMoveOffLimitsPosTrf = 14,
            NcKhlNotSupported = 15,
            NcPosWithControl = 16,
        }

        private EError m_eError;

        private string m_strFileName;

        private string m_strMessage;

        private uint m_nLineNbr;

        private double m_dProgress;

        /// <summary>
        /// The same MachineJob instance lives for the whole life of the object. Reset clears its
        /// contents instead of replacing it.
        /// </summary>
        private readonly MachineJob m_NcJob = new MachineJob();

        public EError Error
        {
            get
            {
                return m_eError;
            }
            set
            {
                m_eError = value;
            }
        }

        public string FileName
        {
            get
            {
                return m_strFileName;
            }
            set
            {
                m_strFileName = value;
            }
        }

        public string Message
        {
            get
            {
                return m_strMessage;
            }
            set
            {
                m_strMessage = value;
            }
        }

        public uint LineNbr
        {
            get
            {
                return m_nLineNbr;
            }
            set
            {
                m_nLineNbr = value;
            }
        }

        public double Progress
        {
            get
            {
                return m_dProgress;
            }
            set
            {
                m_dProgress = value;
            }
        }

        public MachineJob NcJob => m_NcJob;

        public TclNcFileParseResult()
        {
            m_eError = EError.None;
        }

        public EError GetError()
        {
            return m_eError;
        }

        public void SetError(EError eError)
        {
            m_eError = eError;
        }

        public string GetFileName()
        {
            return m_strFileName;
        }

        public void SetFileName(string strFileName)
        {
            m_strFileName = strFileName;
        }

        public string GetMessage()
        {
            return m_strMessage;
        }

        public void SetMessage(string strMessage)
        {
            m_strMessage = strMessage;
        }

        public uint GetLineNbr()
        {
            return m_nLineNbr;
        }

        public void SetLineNbr(uint nLineNbr)
        {
            m_nLineNbr = nLineNbr;
        }

        public double GetProgress()
        {
            return m_dProgress;
        }

        public void SetProgress(double dProgress)
        {
            m_dProgress = dProgress;
        }

        public MachineJob GetNcJob()
        {
            return m_NcJob;
        }

        public void Reset()
        {
            m_eError = EError.None;
            // Reset restores the error, strings and job but leaves LineNbr and Progress at their
            // previous values.
            m_strFileName = "";
            m_strMessage = "";
            m_NcJob.Reset();
        }
    }
}
