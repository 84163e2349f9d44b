/*
 * Turns NC move jobs into motion vectors and feeds them along a velocity-ramped path across ten
 * axes. AddNcJob resolves each job's position, converts it to internal units and passes the vector
 * to PrepareVects, which lowers end velocities at corners and pushes braking limits backwards
 * through the prepared queue. PreparedVectsApply then moves vectors into the active queue while
 * keeping a look-ahead reserve. Each Feed call starts the next vector once the current one is
 * done, steps the velocity profile in Ramping and tracks the per-axis positions through
 * PosControl. Init must run before any queue-using method, because the queues stay null until
 * then, and Stop, Abort and Resume only set flags that Ramping, Feed and Run act on.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
    public class TclNcMotion : IDisposable
    {
        /// <summary>
        /// Axis index range: AX_MAX works out to 9, which matches the ten-element per-axis arrays
        /// and the 0..9 loops used throughout.
        /// </summary>
        public static int AX_MIN = 0;
        public static int AX_MAX = AX_MIN + 10 - 1;
        /// <summary>
        /// Marks an axis entry in a job position as not given. AddNcJob then keeps that axis at its
        /// previous job position.
        /// </summary>
        public static int INVALID_POS = int.MaxValue;
        protected static int m_nConvertDen = 360;
        private int m_nId = 0;
        /// <summary>
        /// Static, so it is shared by every instance. Feed adds each period's fed distance here and
        /// GetAndResetSTotal drains it.
        /// </summary>
        private static ulong m_nSTotal = 0;
        /// <summary>
        /// Look-ahead queue. Vectors from AddNcJob wait here while PrepareVects adjusts their end
        /// velocities. PreparedVectsApply moves them on to m_pqVect, and StartNextVect takes them
        /// from there.
        /// </summary>
        private MotionVectorQueue m_pqVectPrepared = null;
        private MotionVectorQueue m_pqVect = null;
        private bool m_bFeed = false;
        private bool m_bFeedOnStart = false;
        private int m_nFeedStep = 0;
        private uint m_nFeedLineNbr = 0;
        private bool m_bStop = false;
        private bool m_bStopped = false;
        private bool m_bAbort = false;
        private bool m_bAbortNow = false;
        private bool m_bAborted = false;
        private bool m_bDec = false;
        private bool m_bDecVEnd = false;
        private bool m_bDecExact = false;
        private bool m_bLastVectValid = false;
        /// <summary>
        /// Per-axis position chain in job units. m_anPosJob is the resolved job position and
        /// m_anPosTarget is the same after the optional transform. m_anPosNc is the end of the last
        /// queued vector, which is also the start of the next one, and m_anPosNcOld is the value it
        /// had before that.
        /// </summary>
        private int[] m_anPosJob = new int[10];
        private int[] m_anPosTarget = new int[10];
        private bool[] m_abNcDir = new bool[10];
        private int[] m_anPosNc = new int[10];
        private int[] m_anPosNcOld = new int[10];
        /// <summary>
        /// Path distance in internal units that has moved into m_pqVect but has not yet been fed.
        /// Ramping compares it with the braking distance, and Feed ends the path when it reaches
        /// zero.
        /// </summary>
        private long m_nSPath = 0L;
        /// <summary>
        /// Distance to advance the current vector in this feed period. Ramping sets it, and Feed
        /// passes it to m_vectFeed.Feed.
        /// </summary>
        private long m_nSFeed = 0L;
        /// <summary>
        /// Path acceleration computed by Ramping(true). Zero means it has not been computed yet:
        /// PrepareVects checks for this before dividing by it, and Ramping(false) stands still
        /// while it is zero.
        /// </summary>
        private int m_nA = 0;
        private int m_nAScale = 100;
        private int m_nFeedOverrideA = 0;
        private int m_nRampVelocity = 0;
        private int m_nRampTime = 0;
        private uint m_nTFeed = 0;
        /// <summary>
        /// Per-period velocity and distance increments, one pair for normal ramping and one pair
        /// for the deceleration currently running.
        /// </summary>
        private int m_nDeltaVRamp = 0;
        private int m_nDeltaVDec = 0;
        private int m_nDeltaSRamp = 0;
        private int m_nDeltaSDec = 0;
        /// <summary>
        /// Deceleration distance still left. While braking, Feed treats a value of zero or below as
        /// the end of the braking phase.
        /// </summary>
        private int m_nSDec = 0;
        private int m_nV = 0;
        private int m_nVSoll = 0;
        private int m_nVEnd = 0;
        private bool m_bCompletePreparedVects = false;
        /// <summary>
        /// Sum of totalDistance over the vectors in m_pqVectPrepared. PreparedVectsApply compares
        /// it with the distance reserve.
        /// </summary>
        private long m_nSPrepared = 0;
        /// <summary>
        /// Filtered axis positions in internal units (job units × m_anConvertNum[axis] × 1000 /
        /// 360), together with the filtered axis velocities in m_anV. PosControl moves both toward
        /// the current vector's values on each call.
        /// </summary>
        private long[] m_anPos = new long[10];
        private int[] m_anV = new int[10];
        private int m_nKp = 0;
        /// <summary>
        /// Per-axis conversion numerator set by InitConvert. Conversions scale by this value over
        /// 360, so a value of 360 leaves values unchanged.
        /// </summary>
        private int[] m_anConvertNum = new int[10];
        /// <summary>
        /// When on, Feed sets m_bSingleStepWait at the end of each braking phase or path. After
        /// that it only runs PosControl until SingleStep clears the flag.
        /// </summary>
        private bool m_bSingleStepOn = false;
        private bool m_bSingleStepWait = false;
        private bool m_bPosTransformedVectAborted = false;
        /// <summary>
        /// Static, so these flags are shared by every instance for the same axis index. They are
        /// set through UksEnable.
        /// </summary>
        private static bool[] m_abUksDirComp = new bool[10];
        private static bool[] m_abUksEnabled = new bool[10];
        protected long[] m_anTestVar = new long[10];
        /// <summary>
        /// Reused vector that AddNcJob fills for every job before handing it to PrepareVects.
        /// m_vectFeed holds the vector currently being fed, which StartNextVect loads from m_pqVect
        /// through CopyFrom.
        /// </summary>
        private readonly TclNcMotionVect m_vectAddJob = new TclNcMotionVect();
        private readonly TclNcMotionVect m_vectFeed = new TclNcMotionVect();

        public TclNcMotion()
        {
            // The queues stay null until Init creates them. Any method that touches them, such as
            // IsActive or AddNcJob, needs Init to have run first.
            m_pqVectPrepared = (MotionVectorQueue)null;
            m_pqVect = (MotionVectorQueue)null;
            m_anPosJob = new int[10];
            m_anPosTarget = new int[10];
            m_anPosNc = new int[10];
            m_anPosNcOld = new int[10];
            m_anPos = new long[10];
            m_anV = new int[10];
            m_abNcDir = new bool[10];
            m_anConvertNum = new int[10];
            m_anTestVar = new long[10];
        }

        private void ReleaseQueues()
        {
            // Each queue is disposed only when it implements IDisposable. A queue that was never
            // created is skipped, because the as-cast yields null.
            IDisposable disposable1 = m_pqVectPrepared as IDisposable;
            if (disposable1 != null)
                disposable1.Dispose();
            IDisposable disposable2 = m_pqVect as IDisposable;
            if (disposable2 != null)
                disposable2.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Get internal Test Variable
        /// </summary>
        /// <param name="nIdx">Index</param>
        /// <returns>Value</returns>
        public long GetTestVar(int nIdx)
        {
            // nIdx must be in 0..9. Init clears only entries 0 to 2.
            return m_anTestVar[nIdx];
        }

        /// <summary>
        /// Get and reset global S-Path-Total counter
        /// </summary>
        /// <returns>Global S-Path-Total counter</returns>
        public static ulong GetAndResetSTotal()
        {
            // Returns the distance accumulated by all instances since the previous call, then
            // starts the count again from zero.
            ulong nSTotal = m_nSTotal;
            m_nSTotal = 0uL;
            return nSTotal;
        }

        /// <summary>
        /// Add S value to global S-Path-Total counter
        /// </summary>
        /// <param name="nS">S value</param>
        public static void AddSTotal(long nS)
        {
            m_nSTotal += (ulong)nS;
        }

        /// <summary>
        /// Set internal ID
        /// </summary>
        /// <param name="nId">ID</param>
        public void SetId(int nId)
        {
            m_nId = nId;
        }

        /// <summary>
        /// Get internal ID
        /// </summary>
        /// <returns>ID</returns>
        public int GetId()
        {
            return m_nId;
        }

        /// <summary>
        /// Initialize path convert factors
        /// </summary>
        public void InitConvert()
        {
            // Reads the kernel axis by axis. An axis with no object, or with DmFeed 0, gets 360,
            // which makes ToLinear and FromLinear identities. Otherwise the value is DmFeed ×
            // 3.14159265359, truncated: DmFeed 100 gives 314, so a job value of 360 maps to 314
            // linear units.
            for (int nAxis = 0; nAxis <= 9; ++nAxis)
            {
                if (TclNcKernel.GetKernel().Axis[nAxis] == null)
                {
                    m_anConvertNum[nAxis] = 360;
                }
                else if (TclNcKernel.GetKernel().DmFeed[nAxis] != 0)
                {
                    double dConvert = (double)TclNcKernel.GetKernel().DmFeed[nAxis] * 3.14159265359;
                    m_anConvertNum[nAxis] = (int)dConvert;
                }
                else
                {
                    m_anConvertNum[nAxis] = 360;
                }
            }
        }

        /// <summary>
        /// Initialisation
        /// </summary>
        /// <param name="bDisableInt">Disable interrupts for initialisation</param>
        public void Init([MarshalAs(UnmanagedType.U1)] bool bDisableInt, int nLookAheadSize)
        {
            // The queues are created only on the first Init. Later calls, including the Init(true,
            // 0) inside Run, only clear them, so nLookAheadSize takes effect once.
            if (this.m_pqVectPrepared == null)
                this.m_pqVectPrepared = new MotionVectorQueue(nLookAheadSize);
            if (this.m_pqVect == null)
                this.m_pqVect = new MotionVectorQueue(nLookAheadSize);
            // Resets the feed, stop, abort and deceleration state. The single-step flags, the
            // positions and the static UKS arrays are left as they are.
            this.m_bFeedOnStart = false;
            this.m_nFeedStep = 0;
            this.m_nFeedLineNbr = 0U;
            this.m_bStop = false;
            this.m_bStopped = false;
            this.m_bAbort = false;
            this.m_bAbortNow = false;
            this.m_bAborted = false;
            this.m_bFeed = false;
            this.m_bDec = false;
            this.m_bDecVEnd = false;
            this.m_bDecExact = false;
            this.m_bLastVectValid = false;
            this.m_nV = 0;
            this.m_nA = 0;
            this.m_nAScale = 100;
            this.m_nSPath = 0L;
            this.m_nSFeed = 0L;
            this.m_nSDec = 0;
            this.m_nRampVelocity = 0;
            this.m_nRampTime = 0;
            this.m_nFeedOverrideA = 0;
            this.m_nTFeed = 0U;
            this.m_vectAddJob.Init();
            this.m_vectFeed.Init();
            this.m_pqVect.Clear();
            this.m_pqVectPrepared.Clear();
            this.m_bCompletePreparedVects = false;
            this.m_nSPrepared = 0L;
            // Re-reads the conversion factors, so changes to the kernel axes take effect on each
            // Init.
            this.InitConvert();
            this.m_anTestVar[0] = 0L;
            this.m_anTestVar[1] = 0L;
            this.m_anTestVar[2] = 0L;
        }

        public void Init(int nLookAheadSize)
        {
            this.Init(true, nLookAheadSize);
        }

        /// <summary>
        /// Switch on single-step-mode
        /// </summary>
        /// <param name="bOn">on/off</param>
        public void SingleStepOn([MarshalAs(UnmanagedType.U1)] bool bOn)
        {
            // Feed checks this flag together with m_bSingleStepWait, so switching the mode off
            // lets feeding continue even if a wait is still set.
            this.m_bSingleStepOn = bOn;
        }

        /// <summary>
        /// Single step
        /// </summary>
        public void SingleStep()
        {
            // Releases one wait. Feed sets the flag again at the next braking end or path end.
            this.m_bSingleStepWait = false;
        }

        /// <summary>
        /// Convert double value to linear path value
        /// </summary>
        /// <param name="dPos">Value</param>
        /// <param name="nAxis">Axis</param>
        /// <returns>Value</returns>
        public double ToLinear(double dPos, int nAxis)
        {
            // Scales by m_anConvertNum[nAxis] / 360. For example, a factor of 314 turns 720 into
            // 628.
            return (double)this.m_anConvertNum[nAxis] * dPos / 360.0;
        }

        /// <summary>
        /// Convert long value to linear path value
        /// </summary>
        /// <param name="nPos">Value</param>
        /// <param name="nAxis">Axis</param>
        /// <returns>Value</returns>
        public long ToLinear(long nPos, int nAxis)
        {
            // The multiplication comes before the division, so precision is lost only in the
            // single final division by 360.
            return (long)this.m_anConvertNum[nAxis] * nPos / 360L;
        }

        /// <summary>
        /// Convert integer value to linear path value
        /// </summary>
        /// <param name="nPos">Value</param>
        /// <param name="nAxis">Axis</param>
        /// <returns>Value</returns>
        public int ToLinear(int nPos, int nAxis)
        {
            // Multiplies in long so that factor × nPos cannot overflow int before the division.
            // The result is truncated toward zero: a factor of 314 maps 1 to 0.
            return (int)((long)this.m_anConvertNum[nAxis] * (long)nPos / 360L);
        }

        /// <summary>
        /// Convert double linear path value from internal unit
        /// </summary>
        /// <param name="dPos">Value</param>
        /// <param name="nAxis">Axis</param>
        /// <returns>Value</returns>
        public double FromLinear(double dPos, int nAxis)
        {
            // Inverse of ToLinear. With a factor of 314, 628 gives back 720.
            return dPos * 360.0 / (double)this.m_anConvertNum[nAxis];
        }

        /// <summary>
        /// Convert long linear path value from internal unit
        /// </summary>
        /// <param name="nPos">Value</param>
        /// <param name="nAxis">Axis</param>
        /// <returns>Value</returns>
        public long FromLinear(long nPos, int nAxis)
        {
            return nPos * 360L / (long)this.m_anConvertNum[nAxis];
        }

        /// <summary>
        /// Convert integer linear path value from internal unit
        /// </summary>
        /// <param name="nPos">Value</param>
        /// <param name="nAxis">Axis</param>
        /// <returns>Value</returns>
        public int FromLinear(int nPos, int nAxis)
        {
            // Uses a long intermediate like ToLinear. Because both directions truncate, a round
            // trip can lose units: factor 314 sends 1 to 0, and 0 stays 0.
            return (int)((long)nPos * 360L / (long)this.m_anConvertNum[nAxis]);
        }

        /// <summary>
        /// Get line number of last feeded vector
        /// </summary>
        /// <returns>Line-number</returns>
        public uint GetLineNbr()
        {
            return this.m_nFeedLineNbr;
        }

        /// <summary>
        /// Get cut angle of previous path (0-180 degrees)
        /// 0  --> smooth edged path
        /// 90 --> rectangle edged path
        /// 180 --> 180 degree turn
        /// </summary>
        /// <returns>Phi</returns>
        public byte GetPhiPrev()
        {
            // The value comes from the job, through the vector currently being fed.
            return this.m_vectFeed.m_nPhiPrev;
        }

        /// <summary>
        /// Get relative cut angle.
        /// Angle between previous and next vector which is common for all axes.
        /// (0-180 degrees)
        /// </summary>
        /// <returns>Phi</returns>
        public byte GetPhiRel()
        {
            return this.m_vectFeed.phiRelative;
        }

        /// <summary>
        /// Get Feed Velocity of actual vector
        /// </summary>
        /// <returns>Velocity</returns>
        public int GetVFeed()
        {
            return this.m_vectFeed.m_nVFeed;
        }

        /// <summary>
        /// Get Feed Velocity of actual vector without feed override
        /// </summary>
        /// <returns>Velocity</returns>
        public int GetVFeedNoOverride()
        {
            return this.m_vectFeed.m_nVFeedNoOverride;
        }

        /// <summary>
        /// Get axis velocity
        /// </summary>
        /// <param name="nAxis">Axis</param>
        /// <returns>Velocity</returns>
        public int GetV(int nAxis)
        {
            // Converts the filtered axis velocity back by 360 / factor. Unlike GetPos, it does not
            // divide by 1000.
            return (int)((long)this.m_anV[nAxis] * 360L / (long)this.m_anConvertNum[nAxis]);
        }

        /// <summary>
        /// Get path velocity
        /// </summary>
        /// <returns>Velocity</returns>
        public int GetV()
        {
            // Path velocity in the internal scale. It has already been ramped toward the
            // override-reduced feed and is not converted per axis.
            return this.m_nV;
        }

        /// <summary>
        /// Get position of next NC command to feed
        /// </summary>
        /// <param name="nAxis">Axis</param>
        /// <returns>Position</returns>
        public int GetPosNc(int nAxis)
        {
            // Job units. This is the end of the last vector queued by AddNcJob, not the position
            // the axes are currently at.
            return this.m_anPosNc[nAxis];
        }

        /// <summary>
        /// Get position of actual vector to feed
        /// </summary>
        /// <param name="nAxis">Axis</param>
        /// <returns>Position</returns>
        public long GetPosVect(int nAxis)
        {
            // Internal units, that is factor × 1000 / 360 per job unit.
            return this.m_vectFeed.m_anPos[nAxis];
        }

        /// <summary>
        /// Get path control variable UKS
        /// </summary>
        /// <param name="nAxis">Axis</param>
        /// <returns>UKS</returns>
        public int GetUks(int nAxis)
        {
            return this.m_vectFeed.uks[nAxis];
        }

        /// <summary>
        /// Get axis position
        /// </summary>
        /// <param name="nAxis">Axis</param>
        /// <returns>Position</returns>
        public int GetPos(int nAxis)
        {
            // Converts the filtered position back to job units. With a factor of 360, 5000
            // internal gives 5.
            return (int)(this.m_anPos[nAxis] * 360L / (long)this.m_anConvertNum[nAxis] / 1000L);
        }

        /// <summary>
        /// Set axis position
        /// </summary>
        /// <param name="nPos0">Position axis 0</param>
        /// <param name="nPos1">Position axis 1</param>
        /// <param name="nPos2">Position axis 2</param>
        /// <param name="nPos3">Position axis 3</param>
        /// <param name="nPos4">Position axis 4</param>
        /// <param name="nPos5">Position axis 5</param>
        /// <param name="nPos6">Position axis 6</param>
        /// <param name="nPos7">Position axis 7</param>
        /// <param name="nPos8">Position axis 8</param>
        /// <param name="nPos9">Position axis 9</param>
        /// <param name="bDisableInt">Disable interrupts for setting</param>
        public void SetPos(int nPos0, int nPos1, int nPos2, int nPos3, int nPos4, int nPos5, int nPos6, int nPos7, int nPos8, int nPos9, [MarshalAs(UnmanagedType.U1)] bool bDisableInt)
        {
            // Sets every position layer at once. The next AddNcJob then starts from here, and
            // PosControl finds no gap to close.
            this.m_anPosJob[0] = nPos0;
            this.m_anPosJob[1] = nPos1;
            this.m_anPosJob[2] = nPos2;
            this.m_anPosJob[3] = nPos3;
            this.m_anPosJob[4] = nPos4;
            this.m_anPosJob[5] = nPos5;
            this.m_anPosJob[6] = nPos6;
            this.m_anPosJob[7] = nPos7;
            this.m_anPosJob[8] = nPos8;
            this.m_anPosJob[9] = nPos9;
            this.m_anPosTarget[0] = nPos0;
            this.m_anPosTarget[1] = nPos1;
            this.m_anPosTarget[2] = nPos2;
            this.m_anPosTarget[3] = nPos3;
            this.m_anPosTarget[4] = nPos4;
            this.m_anPosTarget[5] = nPos5;
            this.m_anPosTarget[6] = nPos6;
            this.m_anPosTarget[7] = nPos7;
            this.m_anPosTarget[8] = nPos8;
            this.m_anPosTarget[9] = nPos9;
            this.m_anPosNc[0] = nPos0;
            this.m_anPosNc[1] = nPos1;
            this.m_anPosNc[2] = nPos2;
            this.m_anPosNc[3] = nPos3;
            this.m_anPosNc[4] = nPos4;
            this.m_anPosNc[5] = nPos5;
            this.m_anPosNc[6] = nPos6;
            this.m_anPosNc[7] = nPos7;
            this.m_anPosNc[8] = nPos8;
            this.m_anPosNc[9] = nPos9;
            this.m_anPosNcOld[0] = nPos0;
            this.m_anPosNcOld[1] = nPos1;
            this.m_anPosNcOld[2] = nPos2;
            this.m_anPosNcOld[3] = nPos3;
            this.m_anPosNcOld[4] = nPos4;
            this.m_anPosNcOld[5] = nPos5;
            this.m_anPosNcOld[6] = nPos6;
            this.m_anPosNcOld[7] = nPos7;
            this.m_anPosNcOld[8] = nPos8;
            this.m_anPosNcOld[9] = nPos9;
            for (int index = 0; index <= 9; ++index)
            {
                // Converts job units to internal units. A factor of 314 and a position of 720 give
                // 314 × 720 × 1000 / 360 = 628000. m_anPos takes the same value, so the filtered
                // position starts exactly on the vector position.
                this.m_vectFeed.m_anPos[index] = (long)this.m_anConvertNum[index] * (long)this.m_anPosJob[index] * 1000L / 360L;
                this.m_anPos[index] = this.m_vectFeed.m_anPos[index];
            }
        }

        /// <summary>
        /// Set axis position
        /// </summary>
        /// <param name="nPos0">Position axis 0</param>
        /// <param name="nPos1">Position axis 1</param>
        /// <param name="nPos2">Position axis 2</param>
        /// <param name="nPos3">Position axis 3</param>
        /// <param name="nPos4">Position axis 4</param>
        /// <param name="nPos5">Position axis 5</param>
        /// <param name="nPos6">Position axis 6</param>
        /// <param name="nPos7">Position axis 7</param>
        /// <param name="nPos8">Position axis 8</param>
        /// <param name="nPos9">Position axis 9</param>
        public void SetPos(int nPos0, int nPos1, int nPos2, int nPos3, int nPos4, int nPos5, int nPos6, int nPos7, int nPos8, int nPos9)
        {
            this.SetPos(nPos0, nPos1, nPos2, nPos3, nPos4, nPos5, nPos6, nPos7, nPos8, nPos9, true);
        }

        /// <summary>
        /// Set NC board position
        /// </summary>
        /// <param name="nPos0">Position axis 0</param>
        /// <param name="nPos1">Position axis 1</param>
        /// <param name="nPos2">Position axis 2</param>
        /// <param name="nPos3">Position axis 3</param>
        /// <param name="nPos4">Position axis 4</param>
        /// <param name="nPos5">Position axis 5</param>
        /// <param name="nPos6">Position axis 6</param>
        /// <param name="nPos7">Position axis 7</param>
        /// <param name="nPos8">Position axis 8</param>
        /// <param name="nPos9">Position axis 9</param>
        /// <param name="bDisableInt">Disable interrupts for setting</param>
        public void SetPosNc(int nPos0, int nPos1, int nPos2, int nPos3, int nPos4, int nPos5, int nPos6, int nPos7, int nPos8, int nPos9, [MarshalAs(UnmanagedType.U1)] bool bDisableInt)
        {
            // Moves only the start point of the next vector. The fed and filtered positions stay
            // where they are, so the next AddNcJob vector begins at these values even if the axes
            // are elsewhere.
            this.m_anPosNc[0] = nPos0;
            this.m_anPosNc[1] = nPos1;
            this.m_anPosNc[2] = nPos2;
            this.m_anPosNc[3] = nPos3;
            this.m_anPosNc[4] = nPos4;
            this.m_anPosNc[5] = nPos5;
            this.m_anPosNc[6] = nPos6;
            this.m_anPosNc[7] = nPos7;
            this.m_anPosNc[8] = nPos8;
            this.m_anPosNc[9] = nPos9;
            this.m_anPosNcOld[0] = nPos0;
            this.m_anPosNcOld[1] = nPos1;
            this.m_anPosNcOld[2] = nPos2;
            this.m_anPosNcOld[3] = nPos3;
            this.m_anPosNcOld[4] = nPos4;
            this.m_anPosNcOld[5] = nPos5;
            this.m_anPosNcOld[6] = nPos6;
            this.m_anPosNcOld[7] = nPos7;
            this.m_anPosNcOld[8] = nPos8;
            this.m_anPosNcOld[9] = nPos9;
        }

        /// <summary>
        /// Set NC board position
        /// </summary>
        /// <param name="nPos0">Position axis 0</param>
        /// <param name="nPos1">Position axis 1</param>
        /// <param name="nPos2">Position axis 2</param>
        /// <param name="nPos3">Position axis 3</param>
        /// <param name="nPos4">Position axis 4</param>
        /// <param name="nPos5">Position axis 5</param>
        /// <param name="nPos6">Position axis 6</param>
        /// <param name="nPos7">Position axis 7</param>
        /// <param name="nPos8">Position axis 8</param>
        /// <param name="nPos9">Position axis 9</param>
        public void SetPosNc(int nPos0, int nPos1, int nPos2, int nPos3, int nPos4, int nPos5, int nPos6, int nPos7, int nPos8, int nPos9)
        {
            this.SetPosNc(nPos0, nPos1, nPos2, nPos3, nPos4, nPos5, nPos6, nPos7, nPos8, nPos9, true);
        }

        /// <summary>
        /// Set vector position
        /// </summary>
        /// <param name="nPos0">Position axis 0</param>
        /// <param name="nPos1">Position axis 1</param>
        /// <param name="nPos2">Position axis 2</param>
        /// <param name="nPos3">Position axis 3</param>
        /// <param name="nPos4">Position axis 4</param>
        /// <param name="nPos5">Position axis 5</param>
        /// <param name="nPos6">Position axis 6</param>
        /// <param name="nPos7">Position axis 7</param>
        /// <param name="nPos8">Position axis 8</param>
        /// <param name="nPos9">Position axis 9</param>
        /// <param name="bDisableInt">Disable interrupts for setting</param>
        public void SetPosVect(long nPos0, long nPos1, long nPos2, long nPos3, long nPos4, long nPos5, long nPos6, long nPos7, long nPos8, long nPos9, [MarshalAs(UnmanagedType.U1)] bool bDisableInt)
        {
            // Takes internal units and sets both the vector and filtered positions. The four
            // job-unit layers are then derived from them.
            this.m_vectFeed.m_anPos[0] = nPos0;
            this.m_vectFeed.m_anPos[1] = nPos1;
            this.m_vectFeed.m_anPos[2] = nPos2;
            this.m_vectFeed.m_anPos[3] = nPos3;
            this.m_vectFeed.m_anPos[4] = nPos4;
            this.m_vectFeed.m_anPos[5] = nPos5;
            this.m_vectFeed.m_anPos[6] = nPos6;
            this.m_vectFeed.m_anPos[7] = nPos7;
            this.m_vectFeed.m_anPos[8] = nPos8;
            this.m_vectFeed.m_anPos[9] = nPos9;
            this.m_anPos[0] = nPos0;
            this.m_anPos[1] = nPos1;
            this.m_anPos[2] = nPos2;
            this.m_anPos[3] = nPos3;
            this.m_anPos[4] = nPos4;
            this.m_anPos[5] = nPos5;
            this.m_anPos[6] = nPos6;
            this.m_anPos[7] = nPos7;
            this.m_anPos[8] = nPos8;
            this.m_anPos[9] = nPos9;
            // Inverse conversion with truncation. 628000 with a factor of 314 gives 628000 × 360 /
            // 314 / 1000 = 720.
            this.m_anPosJob[0] = (int)(this.m_anPos[0] * 360L / (long)this.m_anConvertNum[0] / 1000L);
            this.m_anPosJob[1] = (int)(this.m_anPos[1] * 360L / (long)this.m_anConvertNum[1] / 1000L);
            this.m_anPosJob[2] = (int)(this.m_anPos[2] * 360L / (long)this.m_anConvertNum[2] / 1000L);
            this.m_anPosJob[3] = (int)(this.m_anPos[3] * 360L / (long)this.m_anConvertNum[3] / 1000L);
            this.m_anPosJob[4] = (int)(this.m_anPos[4] * 360L / (long)this.m_anConvertNum[4] / 1000L);
            this.m_anPosJob[5] = (int)(this.m_anPos[5] * 360L / (long)this.m_anConvertNum[5] / 1000L);
            this.m_anPosJob[6] = (int)(this.m_anPos[6] * 360L / (long)this.m_anConvertNum[6] / 1000L);
            this.m_anPosJob[7] = (int)(this.m_anPos[7] * 360L / (long)this.m_anConvertNum[7] / 1000L);
            this.m_anPosJob[8] = (int)(this.m_anPos[8] * 360L / (long)this.m_anConvertNum[8] / 1000L);
            this.m_anPosJob[9] = (int)(this.m_anPos[9] * 360L / (long)this.m_anConvertNum[9] / 1000L);
            this.m_anPosTarget[0] = (int)(this.m_anPos[0] * 360L / (long)this.m_anConvertNum[0] / 1000L);
            this.m_anPosTarget[1] = (int)(this.m_anPos[1] * 360L / (long)this.m_anConvertNum[1] / 1000L);
            this.m_anPosTarget[2] = (int)(this.m_anPos[2] * 360L / (long)this.m_anConvertNum[2] / 1000L);
            this.m_anPosTarget[3] = (int)(this.m_anPos[3] * 360L / (long)this.m_anConvertNum[3] / 1000L);
            this.m_anPosTarget[4] = (int)(this.m_anPos[4] * 360L / (long)this.m_anConvertNum[4] / 1000L);
            this.m_anPosTarget[5] = (int)(this.m_anPos[5] * 360L / (long)this.m_anConvertNum[5] / 1000L);
            this.m_anPosTarget[6] = (int)(this.m_anPos[6] * 360L / (long)this.m_anConvertNum[6] / 1000L);
            this.m_anPosTarget[7] = (int)(this.m_anPos[7] * 360L / (long)this.m_anConvertNum[7] / 1000L);
            this.m_anPosTarget[8] = (int)(this.m_anPos[8] * 360L / (long)this.m_anConvertNum[8] / 1000L);
            this.m_anPosTarget[9] = (int)(this.m_anPos[9] * 360L / (long)this.m_anConvertNum[9] / 1000L);
            this.m_anPosNc[0] = (int)(this.m_anPos[0] * 360L / (long)this.m_anConvertNum[0] / 1000L);
            this.m_anPosNc[1] = (int)(this.m_anPos[1] * 360L / (long)this.m_anConvertNum[1] / 1000L);
            this.m_anPosNc[2] = (int)(this.m_anPos[2] * 360L / (long)this.m_anConvertNum[2] / 1000L);
            this.m_anPosNc[3] = (int)(this.m_anPos[3] * 360L / (long)this.m_anConvertNum[3] / 1000L);
            this.m_anPosNc[4] = (int)(this.m_anPos[4] * 360L / (long)this.m_anConvertNum[4] / 1000L);
            this.m_anPosNc[5] = (int)(this.m_anPos[5] * 360L / (long)this.m_anConvertNum[5] / 1000L);
            this.m_anPosNc[6] = (int)(this.m_anPos[6] * 360L / (long)this.m_anConvertNum[6] / 1000L);
            this.m_anPosNc[7] = (int)(this.m_anPos[7] * 360L / (long)this.m_anConvertNum[7] / 1000L);
            this.m_anPosNc[8] = (int)(this.m_anPos[8] * 360L / (long)this.m_anConvertNum[8] / 1000L);
            this.m_anPosNc[9] = (int)(this.m_anPos[9] * 360L / (long)this.m_anConvertNum[9] / 1000L);
            this.m_anPosNcOld[0] = (int)(this.m_anPos[0] * 360L / (long)this.m_anConvertNum[0] / 1000L);
            this.m_anPosNcOld[1] = (int)(this.m_anPos[1] * 360L / (long)this.m_anConvertNum[1] / 1000L);
            this.m_anPosNcOld[2] = (int)(this.m_anPos[2] * 360L / (long)this.m_anConvertNum[2] / 1000L);
            this.m_anPosNcOld[3] = (int)(this.m_anPos[3] * 360L / (long)this.m_anConvertNum[3] / 1000L);
            this.m_anPosNcOld[4] = (int)(this.m_anPos[4] * 360L / (long)this.m_anConvertNum[4] / 1000L);
            this.m_anPosNcOld[5] = (int)(this.m_anPos[5] * 360L / (long)this.m_anConvertNum[5] / 1000L);
            this.m_anPosNcOld[6] = (int)(this.m_anPos[6] * 360L / (long)this.m_anConvertNum[6] / 1000L);
            this.m_anPosNcOld[7] = (int)(this.m_anPos[7] * 360L / (long)this.m_anConvertNum[7] / 1000L);
            this.m_anPosNcOld[8] = (int)(this.m_anPos[8] * 360L / (long)this.m_anConvertNum[8] / 1000L);
            this.m_anPosNcOld[9] = (int)(this.m_anPos[9] * 360L / (long)this.m_anConvertNum[9] / 1000L);
        }

        /// <summary>
        /// Set vector position
        /// </summary>
        /// <param name="nPos0">Position axis 0</param>
        /// <param name="nPos1">Position axis 1</param>
        /// <param name="nPos2">Position axis 2</param>
        /// <param name="nPos3">Position axis 3</param>
        /// <param name="nPos4">Position axis 4</param>
        /// <param name="nPos5">Position axis 5</param>
        /// <param name="nPos6">Position axis 6</param>
        /// <param name="nPos7">Position axis 7</param>
        /// <param name="nPos8">Position axis 8</param>
        /// <param name="nPos9">Position axis 9</param>
        public void SetPosVect(long nPos0, long nPos1, long nPos2, long nPos3, long nPos4, long nPos5, long nPos6, long nPos7, long nPos8, long nPos9)
        {
            this.SetPosVect(nPos0, nPos1, nPos2, nPos3, nPos4, nPos5, nPos6, nPos7, nPos8, nPos9, true);
        }

        /// <summary>
        /// Check position reached
        /// </summary>
        /// <returns>true if axis position is reached</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool PosReached()
        {
            // True only when the current vector's done distance has reached its total and no
            // vector is queued or being fed.
            return this.m_vectFeed.m_nSDone >= this.m_vectFeed.totalDistance && !this.IsActive();
        }

        /// <summary>
        /// Enable Uks
        /// </summary>
        /// <param name="bEnable">enable</param>
        public void UksEnable(int nAxis, [MarshalAs(UnmanagedType.U1)] bool bEnable)
        {
            // The arrays are static, so this affects every instance for this axis.
            TclNcMotion.m_abUksEnabled[nAxis] = bEnable;
            if (!bEnable)
                return;
            // Direction compensation is set to the opposite of the last commanded direction.
            // AddNcJob updates m_abNcDir only when the axis actually moves.
            TclNcMotion.m_abUksDirComp[nAxis] = !this.m_abNcDir[nAxis];
        }

        /// <summary>
        /// Is dir-compensation valid for position feedback
        /// </summary>
        /// <returns>true if dir-compensation is valid</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsUksDirCompPos(int nAxis)
        {
            return TclNcMotion.m_abUksDirComp[nAxis];
        }

        /// <summary>
        /// Abort
        /// </summary>
        public void Abort()
        {
            // Clears the stop flags so that Ramping takes its stop/abort branch and brakes to
            // zero. It also records whether the vector being aborted was position-transformed.
            this.m_bAbort = true;
            this.m_bAborted = false;
            this.m_bStop = false;
            this.m_bStopped = false;
            this.m_bPosTransformedVectAborted = this.m_vectFeed.m_bPosTransformed && this.m_bFeed;
            // If a vector is feeding and any axis is active, the abort waits: Ramping brakes to
            // zero, and Feed sets m_bAbortNow when braking ends. Otherwise the abort completes at
            // once through Run, which reinitialises and sets m_bAborted.
            if (this.m_bFeed && TclNcKernel.GetKernel().AnyAxisActive)
            {
                this.m_bAbortNow = false;
            }
            else
            {
                this.m_bAbortNow = true;
                this.Run();
            }
        }

        /// <summary>
        /// Stop feeding
        /// </summary>
        public void Stop()
        {
            this.m_bStop = true;
            this.m_bStopped = false;
        }

        /// <summary>
        /// Resume path feeding
        /// </summary>
        public void Resume()
        {
            // Drops any deceleration and stop state in progress. Feeding restarts here only if the
            // current vector still has distance left. Otherwise StartNextVect picks up the next
            // queued vector on a later Feed call.
            this.m_bDec = false;
            this.m_nSDec = 0;
            this.m_bStop = false;
            this.m_bStopped = false;
            if (this.m_vectFeed.m_nSDone >= this.m_vectFeed.totalDistance)
                return;
            this.m_bFeed = true;
        }

        /// <summary>
        /// Check path stopped
        /// </summary>
        /// <returns>true if path is stopped</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsStopped()
        {
            // Also true while braking after Stop, before Feed turns m_bStop into m_bStopped.
            return this.m_bStop || this.m_bStopped;
        }

        /// <summary>
        /// Check path aborted
        /// </summary>
        /// <returns>true if path is aborted</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsAborted()
        {
            return this.m_bAborted;
        }

        /// <summary>
        /// Check path is active
        /// </summary>
        /// <returns>true if axis is active</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsActive()
        {
            // Counts both queues plus the vector being fed. Because the queues are null before
            // Init, calling this earlier throws NullReferenceException.
            return this.m_pqVect.GetCount() > 0 || this.m_pqVectPrepared.GetCount() > 0 || this.m_bFeed;
        }

        /// <summary>
        /// Check JobBuffer is free
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsJobBufferFree()
        {
            // Free means there is room in the look-ahead queue, which is where AddNcJob puts new
            // vectors.
            bool bResult = this.m_pqVectPrepared.GetCountFree() > 0;
            GC.KeepAlive(this);
            return bResult;
        }

        /// <summary>
        /// Check JobBuffer is empty
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsJobBufferEmpty()
        {
            bool bResult = this.m_pqVectPrepared.GetCount() == 0;
            GC.KeepAlive(this);
            return bResult;
        }

        /// <summary>
        /// Get JobBuffer count
        /// </summary>
        public int GetJobBufferCount()
        {
            int count = this.m_pqVectPrepared.GetCount();
            GC.KeepAlive(this);
            return count;
        }

        /// <summary>
        /// Add NC job to the look-ahead buffer; null completes the path (it ends at standstill).
        /// Only move jobs make a vector: from the last target to the job's position (absolute,
        /// workpiece or relative), feed nVFeed (mm/s) or FeedVMax for rapid moves.
        /// </summary>
        /// <param name="pJob">Job or null</param>
        public void AddNcJob(MachineJob pJob)
        {
            if (pJob == null)
            {
                // A null job marks the path end. PrepareVects(true) sets the last prepared
                // vector's end velocity to 0 and drops the look-ahead reserve.
                this.PrepareVects(true);
                return;
            }
            // Jobs without the move bit return here before changing any state.
            if ((pJob.nCommand & MachineJob.CMD_MOVE) == 0UL)
                return;
            TclNcKernel pKernel = TclNcKernel.GetKernel();
            for (int nAxis = 0; nAxis <= 9; ++nAxis)
            {
                int nPos = pJob.Pos.anPos[nAxis];
                // An axis without a position keeps its m_anPosJob. A relative position is added to
                // the previous job position: a previous position of 100 and a relative value of 20
                // give 120.
                if (nPos != INVALID_POS)
                {
                    // G28 moves the tool feed axis to its machine position
                    bool bG28Axis = (pJob.nCommand & MachineJob.CMD_POS_G28) != 0UL && nAxis == pKernel.AxIdToolFeed;
                    if (!pJob.Pos.bAbs && !bG28Axis)
                        nPos += this.m_anPosJob[nAxis];
                    else if (pJob.Pos.IsWorkpiece && !bG28Axis)
                    {
                        nPos += pKernel.PosWksRef[nAxis];
                        if (nAxis == pKernel.AxIdToolFeed)
                            nPos += pKernel.ToolLenNominal - pKernel.ToolLenTol;
                    }
                    this.m_anPosJob[nAxis] = nPos;
                }
                // Every axis is copied, so the transform below sees a complete target. m_anPosJob
                // keeps the untransformed values that later relative moves build on.
                this.m_anPosTarget[nAxis] = this.m_anPosJob[nAxis];
            }
            if (pJob.bPosTransform && pKernel.PosTransform != null)
                pKernel.PosTransform.Execute(this.m_anPosTarget, false);
            TclNcMotionVect vect = this.m_vectAddJob;
            for (int nAxis = 0; nAxis <= 9; ++nAxis)
            {
                // The vector runs from the previous NC position to the new target, both converted
                // to internal units, and its current position starts at the start point.
                vect.m_anPosStart[nAxis] = (long)this.m_anConvertNum[nAxis] * (long)this.m_anPosNc[nAxis] * 1000L / 360L;
                vect.m_anPosTarget[nAxis] = (long)this.m_anConvertNum[nAxis] * (long)this.m_anPosTarget[nAxis] * 1000L / 360L;
                vect.m_anPos[nAxis] = vect.m_anPosStart[nAxis];
                // When the axis does not move, the direction from its last real move is kept.
                if (this.m_anPosTarget[nAxis] != this.m_anPosNc[nAxis])
                    this.m_abNcDir[nAxis] = this.m_anPosTarget[nAxis] > this.m_anPosNc[nAxis];
                this.m_anPosNcOld[nAxis] = this.m_anPosNc[nAxis];
                // m_anPosNc advances even if the vector turns out to be empty below.
                this.m_anPosNc[nAxis] = this.m_anPosTarget[nAxis];
            }
            vect.CalcS();
            // After CalcS, a move with no distance is dropped. The positions have already been
            // updated, so it still affects later relative moves but queues nothing.
            if (vect.totalDistance == 0L)
                return;
            // Velocities are scaled by 1000: nVFeed 50 becomes 50000, and rapid moves use FeedVMax
            // instead. Only overrides that raise the speed apply here; overrides that reduce it
            // are applied while feeding (see OverrideV).
            int nVMax = pKernel.FeedVMax * 1000;
            int nVFeed = pJob.bVMax ? nVMax : (int)pJob.nVFeed * 1000;
            vect.m_nVFeedNoOverride = nVFeed;
            vect.m_nVFeed = this.OverrideV(nVFeed, nVMax, true);
            vect.m_nLineNbr = pJob.nLineNbr;
            vect.m_nPhiPrev = pJob.nPhiPrev;
            vect.phiRelative = pJob.PhiRelative;
            vect.m_bPosTransformed = pJob.bPosTransform;
            this.PrepareVects(false);
        }

        private void PreparedVectsApply()
        {
            // Keeps a look-ahead reserve of 10 vectors and 50000000 distance units in the prepared
            // queue, so PrepareVects can still lower their end velocities. In completion mode, or
            // when the prepared queue is full, the reserve is 0 and every vector that fits moves
            // on.
            int nVectsReserve = 10;
            long nSReserve = 50000000;
            if (this.m_bCompletePreparedVects || this.m_pqVectPrepared.GetCountFree() == 0)
            {
                nVectsReserve = 0;
                nSReserve = 0L;
            }
            if (this.m_pqVectPrepared.GetCount() > nVectsReserve)
            {
                // Example: 12 prepared vectors holding 60000000. A first vector of 8000000 leaves
                // 52000000, so it moves and 11 remain. If the next vector is 5000000, only
                // 47000000 would be left, which is below the reserve, so the loop stops.
                while (this.m_nSPrepared > nSReserve && this.m_pqVect.GetCountFree() > 0)
                {
                    long s = this.m_pqVectPrepared.First().totalDistance;
                    if (this.m_nSPrepared - s < nSReserve)
                        break;
                    this.m_pqVect.Enqueue(this.m_pqVectPrepared.Dequeue());
                    this.m_nSPath += s;
                    this.m_nSPrepared -= s;
                    if (this.m_pqVectPrepared.GetCount() <= nVectsReserve)
                        break;
                }
            }
            // Once everything that was moved has been fed, completion mode ends, and the next path
            // is held back by the reserve again.
            if (this.m_nSPath > 0L)
                return;
            this.m_bCompletePreparedVects = false;
        }

        private void PrepareVects([MarshalAs(UnmanagedType.U1)] bool bComplete)
        {
            // bComplete true finishes the path and false appends m_vectAddJob. A repeated
            // completion while still in completion mode does nothing, and any append leaves
            // completion mode.
            if (this.m_bCompletePreparedVects && bComplete)
                return;
            this.m_bCompletePreparedVects = bComplete;
            if (bComplete)
            {
                // The final vector must end at standstill.
                if (this.m_pqVectPrepared.GetCount() > 0)
                    this.m_pqVectPrepared.Last().m_nVEnd = 0;
                this.PreparedVectsApply();
            }
            else
            {
                // The new vector is planned to end at its own feed velocity. A later vector or the
                // path end can lower this.
                this.m_vectAddJob.m_nVEnd = this.m_vectAddJob.m_nVFeed;
                TclNcMotionVect qnCMotionVect1 = this.m_pqVectPrepared.Last();
                if (qnCMotionVect1 != null)
                {
                    // Corner limit on the previous vector. It uses phiPrev, or the relative angle
                    // when that is more than 10 below it, and scales the end velocity by phi² × 30
                    // / 1000000. Phi 90 gives 243000 / 1000000, about 24%, while values of 180 and
                    // above leave the velocity unchanged.
                    byte b1 = this.m_vectAddJob.m_nPhiPrev;
                    byte phiRel = this.m_vectAddJob.phiRelative;
                    if ((int)phiRel < (int)b1 - 10)
                        b1 = phiRel;
                    if ((int)b1 < 180)
                        qnCMotionVect1.m_nVEnd = (int)((long)qnCMotionVect1.m_nVEnd * (long)((int)b1 * (int)b1 * 30) / 1000000L);
                }
                bool bLimited = false;
                // Walks vector pairs backward from the end of the queue. For each later vector it
                // checks whether that vector's distance S lets the earlier vector's end velocity
                // brake down to the later one's, v_e²/2a − v_l²/2a ≤ S. If it does, the vectors
                // before it are already consistent and the walk stops.
                for (int count = 2; this.m_pqVectPrepared.GetCount() >= count; ++count)
                {
                    TclNcMotionVect qnCMotionVect2 = this.m_pqVectPrepared.At(this.m_pqVectPrepared.GetCount() + (1 - count));
                    TclNcMotionVect qnCMotionVect3 = this.m_pqVectPrepared.At(this.m_pqVectPrepared.GetCount() - count);
                    // Computes the acceleration on first use, because it is the divisor below.
                    if (this.m_nA == 0)
                        this.Ramping(true);
                    long nVEarlier = (long)qnCMotionVect3.m_nVEnd;
                    long nA2 = (long)(this.m_nA << 1);
                    long nVLaterSq = (long)qnCMotionVect2.m_nVEnd * (long)qnCMotionVect2.m_nVEnd;
                    long nS = qnCMotionVect2.totalDistance;
                    if (nS >= (long)(int)((int)(nVEarlier * nVEarlier / nA2) - nVLaterSq / nA2))
                    {
                        bLimited = true;
                        break;
                    }
                    // Otherwise the earlier vector's end velocity is cut to the highest value that
                    // can still brake within S. With a = 1000, S = 500 and a later end velocity of
                    // 0, this gives sqrt(500 × 2000) = 1000.
                    qnCMotionVect3.m_nVEnd = (int)(long)Math.Sqrt((double)(nS * nA2 + nVLaterSq));
                }
                // If the walk reaches the front of the queue without finding enough distance,
                // every prepared vector ends at 0. This includes a queue with fewer than two
                // vectors, where the walk never runs.
                if (!bLimited)
                {
                    for (int index = 0; index < this.m_pqVectPrepared.GetCount(); ++index)
                    {
                        TclNcMotionVect qnCMotionVect2 = this.m_pqVectPrepared.At(index);
                        if (qnCMotionVect2 != null)
                            qnCMotionVect2.m_nVEnd = 0;
                    }
                }
                // A failed enqueue is treated as an overrun. It raises the kernel flag if that
                // flag exists, logs a message and requests a stop, and neither the distance
                // counter nor the queue transfer runs.
                if (!this.m_pqVectPrepared.Enqueue(this.m_vectAddJob))
                {
                    if (TclNcKernel.GetKernel().ErrBufOverrunMotion != null)
                        TclNcKernel.GetKernel().ErrBufOverrunMotion.SetValue(true);
                    TclLog.AddMessage("Buffer overrun on TclNcMotion::PrepareVects\n");
                    this.m_bStop = true;
                    this.m_bStopped = false;
                }
                else
                {
                    // Distance is counted only after a successful enqueue, which keeps
                    // m_nSPrepared equal to the prepared queue's total distance.
                    this.m_nSPrepared = this.m_vectAddJob.totalDistance + this.m_nSPrepared;
                    this.PreparedVectsApply();
                }
            }
        }

        private int OverrideV(int nV, int nVMax, [MarshalAs(UnmanagedType.U1)] bool bOnAddNcJob)
        {
            // Splits the feed override into two stages. When adding jobs, only overrides above
            // 100% apply, clamped to ±nVMax if the limit is on; while feeding, only overrides
            // below 100% apply. For example, override 150 turns 200000 into 300000 (or 250000 with
            // the limit on and nVMax 250000), and override 50 while feeding halves the speed.
            int nVNew = nV;
            if (bOnAddNcJob)
            {
                if (TclNcKernel.GetKernel().FeedOverrideV > 100U)
                {
                    nVNew = (int)TclNcKernel.GetKernel().FeedOverrideV * nV / 100;
                    if (TclNcKernel.GetKernel().FeedOverrideVLimit)
                    {
                        int nVMin = -nVMax;
                        if (nVNew < nVMin)
                            nVNew = nVMin;
                        else if (nVNew > nVMax)
                            nVNew = nVMax;
                    }
                }
            }
            else if (TclNcKernel.GetKernel().FeedOverrideV < 100U)
                nVNew = (int)TclNcKernel.GetKernel().FeedOverrideV * nV / 100;
            GC.KeepAlive(this);
            return nVNew;
        }

        private void Ramping([MarshalAs(UnmanagedType.U1)] bool bCalcAccDec)
        {
            // With true, recomputes the acceleration, the per-period increments and the filter
            // gain from kernel settings. With false, advances the velocity profile by one feed
            // period and sets m_nSFeed, the distance for that period.
            if (bCalcAccDec)
            {
                // The ramp velocity is FeedVMax scaled by 1000, or the current vector's feed
                // velocity if that is higher.
                int nVRamp = TclNcKernel.GetKernel().FeedVMax * 1000;
                if (this.m_vectFeed.m_nVFeed > nVRamp)
                    nVRamp = this.m_vectFeed.m_nVFeed;
                // Returns early when none of the inputs have changed since the last calculation,
                // so the calls made for each vector do no repeated work.
                if (nVRamp == this.m_nRampVelocity && (int)this.m_vectFeed.m_nAScale == this.m_nAScale && ((int)TclNcKernel.GetKernel().FeedTRamp == this.m_nRampTime && (int)TclNcKernel.GetKernel().FeedOverrideA == this.m_nFeedOverrideA) && ((int)TclNcKernel.GetKernel().FeedPathKp == this.m_nKp && (int)TclNcKernel.GetKernel().TFeed == (int)this.m_nTFeed))
                    return;
                this.m_nRampVelocity = nVRamp;
                this.m_nAScale = (int)this.m_vectFeed.m_nAScale;
                this.m_nRampTime = (int)TclNcKernel.GetKernel().FeedTRamp;
                this.m_nFeedOverrideA = (int)TclNcKernel.GetKernel().FeedOverrideA;
                this.m_nTFeed = TclNcKernel.GetKernel().TFeed;
                if (this.m_nRampTime <= 0)
                {
                    TclLog.AddMessage("TclNcMotion::Ramping: Invalid Ramp-Time\n");
                    this.m_nRampTime = 100;
                }
                // Integer steps are evaluated left to right and truncate at each step. A ramp
                // velocity of 1000000, a ramp time of 100 and both percentages at 100 give 10000.
                // With TFeed 100, the per-period velocity step is then 10000 × 100 / 1000 = 1000,
                // and the extra distance is 1000 × 100 / 2000 = 50.
                int nA = this.m_nRampVelocity / this.m_nRampTime * this.m_nFeedOverrideA / 100 * this.m_nAScale / 100;
                this.m_nA = nA;
                uint nTFeed = this.m_nTFeed;
                uint nDeltaV = (uint)(nA * (int)nTFeed) / 1000U;
                this.m_nDeltaVRamp = (int)nDeltaV;
                this.m_nDeltaSRamp = (int)(nDeltaV * nTFeed / 2000U);
                // Filter gain in percent for PosControl, clamped to 5..95. TFeed 100 and
                // FeedPathKp 500 give 50.
                this.m_nKp = (int)this.m_nTFeed * (int)TclNcKernel.GetKernel().FeedPathKp / 1000;
                if (this.m_nKp < 5)
                    this.m_nKp = 5;
                if (this.m_nKp <= 95)
                    return;
                this.m_nKp = 95;
            }
            else if (this.m_nA == 0)
            {
                // With no acceleration yet, the path stands still and feeds nothing.
                this.m_nSFeed = 0L;
                this.m_nV = 0;
            }
            else
            {
                if (!this.m_bFeed)
                    return;
                if (!this.m_bDec)
                {
                    long nV = (long)this.m_nV;
                    // Braking distance down to zero, v²/2a. A velocity of 1000 with an
                    // acceleration of 1000 gives 500.
                    int nSBrake = (int)(nV * nV / (long)(this.m_nA << 1));
                    int nVMax = this.OverrideV(this.m_vectFeed.m_nVEnd, 0, false);
                    long mSPath = this.m_nSPath;
                    // The remaining path is shorter than the braking distance, so the path brakes
                    // to 0 over whatever is left.
                    if (mSPath < nSBrake)
                    {
                        this.m_nSDec = (int)mSPath;
                        this.m_nVEnd = 0;
                        this.m_bDecExact = false;
                        if (this.m_nSDec > 0)
                            this.m_bDec = true;
                    }
                    else if (this.m_bStop || this.m_bAbort)
                    {
                        this.m_nSDec = nSBrake;
                        this.m_nVEnd = 0;
                        this.m_bDecExact = false;
                        if (this.m_nSDec > 0)
                            this.m_bDec = true;
                    }
                    else
                    {
                        // Vector-end braking starts when the speed exceeds the current vector's
                        // override-reduced end velocity and the distance left in the vector is
                        // within the distance needed to reach it. Example: v 1000, end 600, a 1000
                        // gives nSBrakeEnd 500 − 180 = 320 and SDec 400²/2000 = 80. For vectors
                        // shorter than 320, SDec is scaled by distanceToDo / 320.
                        if (this.m_nV > nVMax)
                        {
                            long nA2 = (long)(this.m_nA << 1);
                            long nVEnd = (long)nVMax;
                            int nSBrakeEnd = (int)(nSBrake - nVEnd * nVEnd / nA2);
                            TclNcMotionVect vectFeed = this.m_vectFeed;
                            long nToDo = vectFeed.distanceToDo;
                            if (nToDo > 0L && nToDo <= (long)nSBrakeEnd)
                            {
                                this.m_nVEnd = nVMax;
                                long nSDec = (long)(this.m_nV - nVMax) * (long)(this.m_nV - nVMax) / nA2;
                                if (vectFeed.totalDistance < (long)nSBrakeEnd)
                                    nSDec = vectFeed.distanceToDo * nSDec / (long)nSBrakeEnd;
                                this.m_nSDec = (int)nSDec;
                                this.m_bDecExact = TclNcKernel.GetKernel().FeedPathRampDecExact;
                                // Marks this as vector-end braking, so Feed does not treat its end
                                // as a stop or an abort.
                                this.m_bDecVEnd = true;
                                if (this.m_nSDec > 0)
                                    this.m_bDec = true;
                            }
                        }
                    }
                }
                if (this.m_bDec && this.m_nSDec > 0)
                {
                    int nVeNew = this.m_nVEnd;
                    long nVDiff = (long)(this.m_nV - nVeNew);
                    uint nTFeed = this.m_nTFeed;
                    // The deceleration needed to reach the end velocity over the remaining
                    // distance is (v − ve)² / 2·SDec, scaled by AScale and TFeed. With v 1000, ve
                    // 0, SDec 500, AScale 100 and TFeed 100, the step is 100, the extra distance
                    // 5, the fed distance 95, the new v 900 and the new SDec 405.
                    uint nDeltaV = (uint)((int)(nVDiff * nVDiff / (long)(this.m_nSDec << 1)) * this.m_nAScale / 100 * (int)nTFeed) / 1000U;
                    this.m_nDeltaVDec = (int)nDeltaV;
                    uint nDeltaS = nDeltaV * nTFeed / 2000U;
                    this.m_nDeltaSDec = (int)nDeltaS;
                    this.m_nSFeed = (long)((uint)(this.m_nV * (int)nTFeed) / 1000U);
                    this.m_nSFeed -= (int)nDeltaS;
                    int nVNew = this.m_nV - (int)nDeltaV;
                    this.m_nV = nVNew;
                    if (nVNew < nVeNew)
                        this.m_nV = nVeNew;
                    int nSDecLeft = this.m_nSDec - (int)((uint)((this.m_nV - nVeNew) * (int)nTFeed) / 1000U) - (int)nDeltaS;
                    this.m_nSDec = nSDecLeft;
                    if (nSDecLeft < 0)
                        this.m_nSDec = 0;
                    // Exact mode makes the step land on the end of the vector when it would
                    // overshoot or when the braking distance is used up. This happens only if the
                    // braking distance left does not exceed the distance to go.
                    if (this.m_bDecExact)
                    {
                        long nToDo = this.m_vectFeed.distanceToDo;
                        if (this.m_nSFeed > nToDo || this.m_nSDec <= 0)
                        {
                            if (this.m_nSDec <= nToDo)
                            {
                                this.m_nSFeed = nToDo;
                                this.m_nSDec = 0;
                            }
                        }
                    }
                    // A step or increment of zero or below ends the braking phase: SDec becomes 0,
                    // which Feed detects.
                    if (this.m_nSFeed > 0L && this.m_nDeltaSDec > 0)
                        return;
                    this.m_nSFeed = 0L;
                    this.m_nSDec = 0;
                }
                else
                {
                    // Ramps or cruises toward the override-reduced feed velocity by the fixed
                    // per-period step, clamping at the target. Example: v 0, target 3000, step
                    // 1000 and m_nDeltaSRamp 50 give a fed distance of 50 and a new v of 1000.
                    int nVeNew = this.OverrideV(this.m_vectFeed.m_nVFeed, 0, false);
                    this.m_nVSoll = nVeNew;
                    int nV = this.m_nV;
                    if (nV < nVeNew)
                    {
                        this.m_nSFeed = (uint)((int)this.m_nTFeed * nV) / 1000U;
                        this.m_nSFeed += (long)this.m_nDeltaSRamp;
                        int nVNew = nV + this.m_nDeltaVRamp;
                        this.m_nV = nVNew;
                        if (nVNew <= nVeNew)
                            return;
                        this.m_nV = nVeNew;
                    }
                    else if (nV > nVeNew)
                    {
                        this.m_nSFeed = (uint)((int)this.m_nTFeed * nV) / 1000U;
                        this.m_nSFeed -= (long)this.m_nDeltaSRamp;
                        int nVNew = nV - this.m_nDeltaVRamp;
                        this.m_nV = nVNew;
                        if (nVNew >= nVeNew)
                            return;
                        this.m_nV = nVeNew;
                    }
                    else
                        this.m_nSFeed = (uint)((int)this.m_nTFeed * nV) / 1000U;
                }
            }
        }

        /// <summary>
        /// Returns false while the current vector still has distance, when stopped or aborted, or
        /// when the active queue is empty; the last case also ends feeding. Otherwise it loads the
        /// next vector, recomputes the ramping for it and feeds the distance that overran the
        /// previous vector.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool StartNextVect()
        {
            if (this.m_bFeed)
            {
                TclNcMotionVect vectFeed = this.m_vectFeed;
                if (vectFeed.m_nSDone < vectFeed.totalDistance)
                    return false;
            }
            if (this.m_bStopped || this.m_bAborted)
                return false;
            if (this.m_pqVect.GetCount() == 0)
            {
                this.m_nSFeed = 0L;
                this.m_bFeed = false;
                return false;
            }
            // The overrun of the finishing vector is read here, before the next vector is loaded
            // into m_vectFeed.
            long firstVectWork = this.m_vectFeed.m_nSDoneNext;
            this.m_vectFeed.CopyFrom(this.m_pqVect.Dequeue());
            this.Ramping(true);
            this.m_bFeed = true;
            TclNcMotionVect vectFeed1 = this.m_vectFeed;
            this.m_nFeedLineNbr = vectFeed1.m_nLineNbr;
            // The result is kept so that Feed skips its own Ramping and Feed step on this pass.
            this.m_bFeedOnStart = vectFeed1.Feed(firstVectWork, this.m_nV, true);
            GC.KeepAlive(this);
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Feed()
        {
            // Returns PosControl's result, which is false once everything is at rest, when
            // stopped, aborted, waiting in single-step mode or not feeding. Otherwise returns
            // true. At most 100 passes run per call, and the loop continues only while a step
            // spilled over into a following vector.
            if (this.m_bStopped || this.m_bAborted)
                return this.PosControl();
            if (this.m_bSingleStepOn && this.m_bSingleStepWait)
                return this.PosControl();
            int nVects = 0;
            do
            {
                this.StartNextVect();
                if (!this.m_bFeed)
                    return this.PosControl();
                if (!this.m_bFeedOnStart)
                {
                    this.Ramping(false);
                    this.m_vectFeed.Feed(this.m_nSFeed, this.m_nV, false);
                }
                else
                    this.m_bFeedOnStart = false;
                // The fed distance is added to the shared total and taken off the remaining path.
                long mSfeeded = this.m_vectFeed.m_nSFeeded;
                TclNcMotion.m_nSTotal += (ulong)mSfeeded;
                TclNcMotionVect vectFeed = this.m_vectFeed;
                this.m_nSPath -= vectFeed.m_nSFeeded;
                // Braking finished with no spill-over into the next vector, or the path ran out.
                if (this.m_bDec && this.m_nSDec <= 0 && vectFeed.m_nSDoneNext == 0L || this.m_nSPath <= 0L)
                {
                    // Only a stop or abort deceleration turns into the stopped or abort-now state.
                    // A vector-end deceleration simply continues.
                    if (!this.m_bDecVEnd)
                    {
                        if (this.m_bStop)
                        {
                            this.m_bStop = false;
                            this.m_bStopped = true;
                        }
                        if (this.m_bAbort)
                            this.m_bAbortNow = true;
                    }
                    // The velocity jumps to the deceleration target, so the next period continues
                    // from there.
                    this.m_nV = (int)this.m_nVEnd;
                    if (this.m_nVEnd == 0)
                        vectFeed.Feed(0L, 0, false);
                    this.m_nSDec = 0;
                    this.m_nSFeed = 0L;
                    this.m_bDec = false;
                    this.m_bDecVEnd = false;
                    // The path is used up: the current vector is ended at zero, and the spill-over
                    // is cleared so the loop exits.
                    if (this.m_nSPath <= 0L)
                    {
                        this.m_vectFeed.Feed(0L, 0, false);
                        this.m_vectFeed.m_nSDoneNext = 0;
                        this.m_bFeed = false;
                    }
                    if (this.m_bSingleStepOn)
                        this.m_bSingleStepWait = true;
                }
            }
            while (this.m_vectFeed.m_nSDoneNext != 0L && ++nVects < 100);
            this.PosControl();
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool PosControl()
        {
            // Returns false only when the path velocity and every axis velocity are zero, and in
            // that case skips the update.
            if (this.m_nV == 0)
            {
                int index1 = 0;
                while (index1 <= 9 && this.m_anV[index1] == 0)
                    ++index1;
                if (index1 > 9)
                    return false;
            }
            // Proportional follow-up toward the current vector: each call moves velocity and
            // position by m_nKp percent of the gap. With Kp 50 and a gap of 10000, the position
            // moves 5000 and then 7500. Once the gap is below 1000 it snaps onto the target, and
            // the velocity also snaps when within 100.
            for (int index2 = 0; index2 <= 9; ++index2)
            {
                int nV = this.m_anV[index2];
                int nVDiff = (int)this.m_vectFeed.velocities[index2] - nV;
                this.m_anV[index2] = this.m_nKp * nVDiff / 100 + nV;
                long nPos = this.m_anPos[index2];
                int nPosDiff = (int)(this.m_vectFeed.m_anPos[index2] - nPos);
                this.m_anPos[index2] = (long)(this.m_nKp * nPosDiff / 100) + nPos;
                if ((nPosDiff < 0 ? -nPosDiff : nPosDiff) < 1000)
                {
                    this.m_anPos[index2] = this.m_vectFeed.m_anPos[index2];
                    if ((nVDiff < 0 ? -nVDiff : nVDiff) < 100)
                        this.m_anV[index2] = (int)this.m_vectFeed.velocities[index2];
                }
            }
            return true;
        }

        public void Test()
        {
        }

        public void Run()
        {
            // An immediate abort is completed here. Init clears the queues and state, including
            // m_bAbort, then the job and NC positions are rebuilt from m_vectFeed's position after
            // Init, and m_bAborted is set.
            if (this.m_bAbort && this.m_bAbortNow)
            {
                this.Init(true, 0);
                for (int index = 0; index <= 9; ++index)
                {
                    // Converts internal units back to job units, so the next AddNcJob starts from
                    // the position that was reached.
                    this.m_anPosJob[index] = (int)(this.m_vectFeed.m_anPos[index] * 360L / (long)this.m_anConvertNum[index] / 1000L);
                    this.m_anPosTarget[index] = this.m_anPosJob[index];
                    this.m_anPosNc[index] = this.m_anPosJob[index];
                }
                this.m_bAborted = true;
            }
            // Runs on every call, so prepared vectors keep moving into the active queue even when
            // no abort is in progress.
            this.PreparedVectsApply();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing is released. The queues are freed only through
            // Dispose().
            if (disposing)
                this.ReleaseQueues();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize((object)this);
            GC.KeepAlive(this);
        }
    }
}
