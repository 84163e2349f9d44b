/*
 * Drives one linear motor node over CANopen and keeps a local status word, m_nStatus, built from
 * its own bookkeeping bits and from the status the drive reports. Run steps through a state
 * machine: wait for pre-operational, run the paced Init sequence, wait for operational, then
 * alternately read the status PDO (RdPdo1, which also runs CheckErrorAndStatus) and the position
 * PDO. Commands go out as PDO1 control words through SetControl, which sends only when the word
 * changes, and as homing or motion jobs through Execute or ExecuteMotionFast once IsReady holds.
 * The STAT_FORCEEXECUTE bit, set by Init, mode changes and disabling, makes the next motion job go
 * out even if its position is unchanged.
 */
namespace MIDERIX;

using ESA0022;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public partial class TclCanOpenNodeDriveLinMot : TclCanOpenNode
{
  public enum EMode
  {
    Motion = 1,
    Homing = 2
  }

  private static readonly ushort CTRL_SWITCH_ON = 1;
  private static readonly ushort CTRL_nDISABLE_VOLTAGE = 2;
  private static readonly ushort CTRL_nQUICK_STOP = 4;
  private static readonly ushort CTRL_ENABLE_OPERATION = 8;
  private static readonly ushort CTRL_nABORT = 16;
  private static readonly ushort CTRL_nHALT = 32;
  private static readonly ushort CTRL_NEW_SETPOINT = 64;
  private static readonly ushort CTRL_RESET_FAULT = 128;
  private static readonly ushort CTRL_JOG_POS = 256;
  private static readonly ushort CTRL_JOG_NEG = 512;
  private static readonly ushort CTRL_RESERVED = 2048;
  private static readonly ushort CTRL_START_HOMING = 2048;
  private static readonly ushort CTRL_CLEARANCE_CHECK = 4096;
  private static readonly ushort CTRL_GO_INIT_POS = 8192;
  private static readonly ushort CTRL_LINEARIZING = 16384;
  private static readonly ushort CTRL_PHASE_SEARCH = 32768;
  /// <summary>
  /// STAT_ bits live in m_nStatus; the readiness checks test them by literal masks or shifts (1, 2,
  /// 4, 64, and shifts 3 to 6) that equal these constants.
  /// </summary>
  private static readonly ushort STAT_INITIALIZED = 1;
  private static readonly ushort STAT_RCVDSTAT = 2;
  private static readonly ushort STAT_RCVDPOS = 4;
  private static readonly ushort STAT_REFSET = 8;
  private static readonly ushort STAT_JOBACTIVE = 16;
  private static readonly ushort STAT_MOTORRUN = 32;
  private static readonly ushort STAT_ENABLED = 64;
  private static readonly ushort STAT_FORCEEXECUTE = 128;
  private static readonly ushort STAT_QUICKSTOP_ACTIVE = 256;
  /// <summary>
  /// SCTRL_ values are the nControl selectors SetControl switches on; the calls pass the plain
  /// numbers 0 to 6.
  /// </summary>
  private static readonly ushort SCTRL_RESETERR = 0;
  private static readonly ushort SCTRL_ENABLE = 1;
  private static readonly ushort SCTRL_OPERATE = 2;
  private static readonly ushort SCTRL_NEWSETPOINT = 3;
  private static readonly ushort SCTRL_STARTHOMING = 4;
  private static readonly ushort SCTRL_HALT = 5;
  private static readonly ushort SCTRL_QUICKSTOP = 6;
  /// <summary>
  /// Must equal the length of m_adMiscData, which the constructor allocates with 10 elements,
  /// because the file loops index the array up to this bound.
  /// </summary>
  private static readonly int MISC_DATA_SIZE = 10;
  private int m_nStepRun;
  private int m_nStepInit;
  private readonly TclTimer m_timerInit;
  private bool m_bFirstInit;
  private int m_nTestVar1;
  private int m_nTestVar2;
  private int m_nTestVar3;
  /// <summary>
  /// One 8-byte buffer shared by every PDO read and write, so each RdPdo or WrPdo call overwrites
  /// what the previous one left.
  /// </summary>
  private byte[] m_anPdo;
  private double[] m_adMiscData;
  private ushort m_nStatus;
  private ushort m_nDrvStatus;
  private ushort m_nDrvState;
  private ushort m_nDrvErr;
  private ushort m_nDrvWar;
  /// <summary>
  /// Incremented before each motion command and wraps at 255; only its low four bits go into the
  /// frame, so the value seen on the bus cycles through 0 to 15.
  /// </summary>
  private byte m_nCmdCnt;
  private EMode m_eMode;
  /// <summary>
  /// Starts at 54 = 2 + 4 + 16 + 32, that is CTRL_nDISABLE_VOLTAGE, CTRL_nQUICK_STOP, CTRL_nABORT
  /// and CTRL_nHALT set; Halt and QuickStop request their function by clearing their n-bit.
  /// </summary>
  private ushort m_nControl;
  /// <summary>
  /// Last control word sent; resetting it to 0 forces the next SetControl to send again even if
  /// m_nControl is unchanged.
  /// </summary>
  private ushort m_nControlOld;
  private int m_nPosition;
  /// <summary>
  /// Copy of the last executed job; its position is compared with each new job to skip resending an
  /// unchanged target.
  /// </summary>
  private readonly TclDriveJob m_JobOld;
  private readonly TclDriveJob m_Job;
  /// <summary>
  /// Armed when a command is sent; until it runs out, CheckErrorAndStatus leaves REFSET, MOTORRUN
  /// and JOBACTIVE as the command set them, so drive status sent before the drive saw the command
  /// cannot undo them.
  /// </summary>
  private readonly TclTimer m_timerMotionActive;
  private readonly TclTimer m_timerCheckErrorAndStatus;

    public EMode Mode
    {
        get => m_eMode;
        set => SetMode(value, false);
    }

    public int Position => m_nPosition;

    public TclDriveJob Job => m_Job;

    public byte CmdCnt
    {
        get => m_nCmdCnt;
        set => m_nCmdCnt = value;
    }

    public double[] MiscData => m_adMiscData;


    public TclCanOpenNodeDriveLinMot()
    {
        m_timerInit = new TclTimer();
        m_JobOld = new TclDriveJob();
        m_Job = new TclDriveJob();
        m_timerMotionActive = new TclTimer();
        m_timerCheckErrorAndStatus = new TclTimer();
        // If any step below throws, bCtor stays false and the finally block disposes the base
        // object before the exception leaves the constructor.
        bool bCtor = false;
        try
        {
            m_nStepRun = 0;
            m_nStepInit = 0;
            m_bFirstInit = true;
            m_anPdo = new byte[8];
            m_adMiscData = new double[10];
            m_nStatus = 0;
            m_nDrvStatus = 0;
            m_nDrvState = 0;
            m_nDrvErr = 0;
            m_nDrvWar = 0;
            // Homing is the starting mode; ReadFromFile also defaults to 2 (Homing) when no Mode
            // is stored.
            m_eMode = EMode.Homing;
            m_nControl = 54;
            m_nControlOld = 0;
            m_nPosition = 0;
            SetTimeout(5000);
            bCtor = true;
        }
        finally
        {
            if (!bCtor)
            {
                base.Dispose(true);
            }
        }
    }

    public override ushort GetDeviceId()
    {
        return 10003;
    }

    public ushort GetStatus()
    {
        return m_nStatus;
    }

    public int GetPosition()
    {
        return m_nPosition;
    }

    public TclDriveJob GetJobW()
    {
        return m_Job;
    }

    public byte GetCmdCnt()
    {
        return m_nCmdCnt;
    }

    public void SetCmdCnt(byte nCmdCnt)
    {
        m_nCmdCnt = nCmdCnt;
    }

    public ushort GetDrvStatus()
    {
        return m_nDrvStatus;
    }

    public ushort GetDrvState()
    {
        return m_nDrvState;
    }

    public ushort GetDrvErr()
    {
        return m_nDrvErr;
    }

    public ushort GetDrvWar()
    {
        return m_nDrvWar;
    }


    /// <summary>
    /// True once init has finished and at least one status PDO and one position PDO have arrived
    /// (STAT_INITIALIZED, STAT_RCVDSTAT, STAT_RCVDPOS), provided the node is operational.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsPrepared()
    {
        if (m_bOperational)
        {
            ushort nStatus = m_nStatus;
            if (((ushort)(nStatus & 1)) != 0 && ((ushort)(nStatus & 2)) != 0 && ((ushort)(nStatus & 4)) != 0)
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// Adds the drive-enabled bit (64) and zero error and warning to the IsPrepared conditions; in
    /// Motion mode the reference must also be set (bit 3), while Homing mode does not need it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool IsReady()
    {
        if (m_bOperational)
        {
            ushort nStatus = m_nStatus;
            if (((ushort)(nStatus & 1)) != 0 && ((ushort)(nStatus & 2)) != 0 && ((ushort)(nStatus & 4)) != 0 && ((ushort)(nStatus & 64)) != 0 && m_nError == 0 && m_nWarning == 0)
            {
                if (m_eMode == EMode.Motion)
                {
                    return (byte)((nStatus >>> 3) & 1) != 0;
                }
                return true;
            }
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsEnabled()
    {
        return (byte)((m_nStatus >>> 6) & 1) != 0;
    }

    /// <summary>
    /// Each of these status queries returns false until IsPrepared holds, so a bit left over from
    /// before a reset or an incomplete init is never reported.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsReferenceSet()
    {
        if (!IsPrepared())
        {
            return false;
        }
        return (byte)((m_nStatus >>> 3) & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsJobActive()
    {
        if (!IsPrepared())
        {
            return false;
        }
        return (byte)((m_nStatus >>> 4) & 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsMotorRun()
    {
        if (!IsPrepared())
        {
            return false;
        }
        return (byte)((m_nStatus >>> 5) & 1) != 0;
    }

    /// <summary>
    /// Error bit 1024 is the one CheckErrorAndStatus raises when the drive reports its own error;
    /// that case needs a full hardware Reset, which restarts Init. Any other error or warning is
    /// cleared by pulsing the reset-fault control bit.
    /// </summary>
    public override void ClearError()
    {
        bool bGroupError;
        uint nError = m_nError;
        if (nError != 0 || m_nWarning != 0)
        {
            bGroupError = false;
            bool bGroupError0;
            if ((nError & 1024) == 0)
            {
                bGroupError0 = bGroupError;
            }
            else
            {
                bGroupError0 = true;
            }
            bGroupError = bGroupError0;
            base.ClearError();
            base.ClearWarning();
            m_nError = 0;
            m_nWarning = 0;
            if (bGroupError)
            {
                Reset(true);
            }
            else
            {
                // Set then clear sends two control frames (SetControl sends on every change),
                // giving the drive a rising edge on CTRL_RESET_FAULT.
                SetControl(0, true);
                SetControl(0, false);
            }
        }
    }

    /// <summary>
    /// Errors and warnings are cleared together, so clearing warnings alone is the same call.
    /// </summary>
    public override void ClearWarning()
    {
        ClearError();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool GetChildPreResetObject(TclCanObject pCob)
    {
        return false;
    }

    /// <summary>
    /// Returns both step machines to 0, so Run goes back to waiting for pre-operational and Init
    /// starts over at step 0; m_bFirstInit is not reset, so only the first init pass can trigger
    /// the drive-error reset in step 4.
    /// </summary>
    public override void Reset([MarshalAs(UnmanagedType.U1)] bool bHardware)
    {
        base.Reset(bHardware);
        m_nStepRun = 0;
        m_nStepInit = 0;
        m_nStatus = 0;
        m_nDrvStatus = 0;
        m_nDrvState = 0;
        m_nDrvErr = 0;
        m_nDrvWar = 0;
        m_nControl = 54;
        m_nControlOld = 0;
        m_nError = 0;
        m_nWarning = 0;
        m_JobOld.Reset();
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Advances one step per call, only while the transmit buffer is empty and m_inTimer reports 0;
    /// after each call the timer is set to 50, which spaces the steps. Returns true once, when the
    /// sequence reaches 255.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool Init()
    {
        if (!IsTxBufferEmpty())
        {
            return false;
        }
        if (m_timerInit.GetTime() != 0)
        {
            GC.KeepAlive(this);
            return false;
        }
        switch (m_nStepInit)
        {
            case 0:
                {
                    // Step 0 starts the node, holds off error checks for 3000 timer units and
                    // clears the received-PDO bits, so IsPrepared stays false until fresh status
                    // and position arrive.
                    m_bNgOnDevice = false;
                    m_bDoPdoRequest = false;
                    WrStart();
                    m_timerCheckErrorAndStatus.SetTime(3000);
                    m_nStatus = (ushort)(m_nStatus & ~(STAT_RCVDSTAT | STAT_RCVDPOS));
                    m_nStepInit++;
                    break;
                }

            case 1:
                {
                    if (RdPdo1())
                    {
                        m_nStepInit++;
                    }
                    break;
                }

            case 2:
                {
                    if (RdPdo2())
                    {
                        m_nStepInit++;
                    }
                    break;
                }

            // A drive warning is cleared by setting CTRL_RESET_FAULT low, high, then low; the
            // first clear makes sure the set produces a new edge even if the bit was left high.
            case 3:
                {
                    if (m_nDrvWar != 0)
                    {
                        SetControl(0, false);
                        SetControl(0, true);
                        SetControl(0, false);
                    }
                    m_nStepInit++;
                    break;
                }

            // On the first init only, a drive error triggers Reset(true), which sets m_nStepInit
            // back to 0 and runs the whole sequence again; later passes go on regardless.
            case 4:
                {
                    if (m_bFirstInit)
                    {
                        m_bFirstInit = false;
                        if (m_nDrvErr != 0)
                        {
                            Reset(true);
                            break;
                        }
                    }
                    m_nStepInit++;
                    break;
                }

            case 5:
                {
                    m_nDrvErr = 0;
                    m_nDrvWar = 0;
                    m_nStepInit = 255;
                    break;
                }
        }
        if (m_timerInit.GetTime() == 0)
        {
            m_timerInit.SetTime(50);
        }

        // On completion, zeroing m_nControlOld makes the enable-operation word go out even if it
        // equals the last one sent, and STAT_FORCEEXECUTE makes the first job after init be sent.
        if (m_nStepInit < 255)
        {
            return false;
        }
        m_nControlOld = 0;
        m_nStatus |= STAT_FORCEEXECUTE;
        SetControl(2, true);
        return true;
    }

    public EMode GetMode()
    {
        return m_eMode;
    }

    /// <summary>
    /// Switching to a different mode, or forcing, sets STAT_FORCEEXECUTE so the next Execute sends
    /// its job even if the position has not changed.
    /// </summary>
    private void SetMode(EMode eMode, [MarshalAs(UnmanagedType.U1)] bool bForce)
    {
        if (eMode != m_eMode || bForce)
        {
            m_eMode = eMode;
            m_nStatus |= STAT_FORCEEXECUTE;
        }
    }

    public void SetMode(EMode eMode)
    {
        SetMode(eMode, false);
    }

    /// <summary>
    /// Sets or clears one control bit chosen by nControl; for 5 (halt) and 6 (quick stop) bSet
    /// clears the CTRL_n bit. Selector 1 cleared also drops CTRL_START_HOMING. Any other selector
    /// changes nothing. The word is sent as PDO 1, low byte first, only when it differs from
    /// m_nControlOld; for example 0x0036 sends bytes 0x36, 0x00.
    /// </summary>
    private void SetControl(ushort nControl, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
        switch (nControl)
        {
            case 0:
                if (bSet)
                {
                    m_nControl |= CTRL_RESET_FAULT;
                }
                else
                {

                    m_nControl = (ushort)(m_nControl & ~CTRL_RESET_FAULT);
                }
                break;
            case 1:
                if (bSet)
                {
                    m_nControl |= CTRL_SWITCH_ON;
                }
                else
                {
                    m_nControl = (ushort)(m_nControl & ~(CTRL_SWITCH_ON | CTRL_START_HOMING));
                }
                break;
            case 2:
                if (bSet)
                {
                    m_nControl |= CTRL_ENABLE_OPERATION;
                }
                else
                {
                    m_nControl = (ushort)(m_nControl & ~CTRL_ENABLE_OPERATION);
                }
                break;
            case 3:
                if (bSet)
                {
                    m_nControl |= CTRL_NEW_SETPOINT;
                }
                else
                {
                    m_nControl = (ushort)(m_nControl & ~CTRL_NEW_SETPOINT);
                }
                break;
            case 4:
                if (bSet)
                {
                    m_nControl |= CTRL_START_HOMING;
                }
                else
                {
                    m_nControl = (ushort)(m_nControl & ~CTRL_START_HOMING);
                }
                break;
            case 5:
                if (bSet)
                {
                    m_nControl = (ushort)(m_nControl & ~CTRL_nHALT);
                }
                else
                {
                    m_nControl |= CTRL_nHALT;
                }
                break;
            case 6:
                if (bSet)
                {
                    m_nControl = (ushort)(m_nControl & ~CTRL_nQUICK_STOP);
                }
                else
                {
                    m_nControl |= CTRL_nQUICK_STOP;
                }
                break;
        }

        ushort nControl1 = m_nControl;
        if (nControl1 != m_nControlOld)
        {
            m_anPdo[1] = (byte)(nControl1 >> 8);
            m_anPdo[0] = (byte)m_nControl;
            WrPdo(1, m_anPdo, 2);
            m_nControlOld = m_nControl;
        }
    }

    /// <summary>
    /// Disabling also sets STAT_FORCEEXECUTE, so after re-enabling the next motion job is resent
    /// even if its position is unchanged.
    /// </summary>
    public void Enable([MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        SetControl(1, bEnable);
        if (!bEnable)
        {
            m_nStatus |= STAT_FORCEEXECUTE;
        }
    }

    public void QuickStop([MarshalAs(UnmanagedType.U1)] bool bQuickStop)
    {
        SetControl(6, bQuickStop);
        if (bQuickStop)
        {
            // Sets STAT_QUICKSTOP_ACTIVE and clears STAT_JOBACTIVE, because the stop ends any
            // running job.
            m_nStatus = (ushort)((m_nStatus & ~(STAT_QUICKSTOP_ACTIVE | STAT_JOBACTIVE)) | STAT_QUICKSTOP_ACTIVE);
        }
        else
        {
            ushort nStatus = m_nStatus;
            // When a quick stop ends while the drive is enabled, the enable bit is cycled off and
            // on, which also sets STAT_FORCEEXECUTE.
            if (((byte)((nStatus >>> 6) & 1)) != 0 && ((ushort)(nStatus & 256)) != 0)
            {
                Enable(false);
                Enable(true);
            }
            m_nStatus = (ushort)(m_nStatus & ~STAT_QUICKSTOP_ACTIVE);
        }
    }

    public void Halt([MarshalAs(UnmanagedType.U1)] bool bHalt)
    {
        SetControl(5, bHalt);
    }

    /// <summary>
    /// Returns false without sending when not ready. In Homing mode every call restarts homing; in
    /// Motion mode the job is sent only if its position differs from m_JobOld or STAT_FORCEEXECUTE
    /// was set. In both cases the job is then stored as m_JobOld and the force bit is cleared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Execute(TclDriveJob pJob)
    {
        if (!IsReady())
        {
            return false;
        }
        bool bForceExecute = false;
        bool bForceExecute0;
        if (((ushort)(m_nStatus & STAT_FORCEEXECUTE)) == 0)
        {
            bForceExecute0 = bForceExecute;
        }
        else
        {
            bForceExecute0 = true;
        }
        bForceExecute = bForceExecute0;
        switch (m_eMode)
        {
            case EMode.Motion:
                ExecuteMotion(pJob, bForceExecute);
                break;
            case EMode.Homing:
                ExecuteHoming(pJob);
                break;
        }

        m_JobOld.CopyFrom(pJob);
        m_nStatus = (ushort)(m_nStatus & ~STAT_FORCEEXECUTE);
        return true;
    }

    /// <summary>
    /// Clearing CTRL_START_HOMING before setting it gives the drive a fresh rising edge even if the
    /// bit was still high from an earlier homing. The reference bit is cleared until the drive
    /// reports homing done after the 1000-unit timer.
    /// </summary>
    private void ExecuteHoming(TclDriveJob pJob)
    {
        SetControl(4, false);
        SetControl(4, true);
        m_nStatus = (ushort)((m_nStatus & ~(STAT_REFSET | STAT_JOBACTIVE)) | STAT_JOBACTIVE);
        m_timerMotionActive.SetTime(1000);
        GC.KeepAlive(this);
    }

    private void ExecuteMotion(TclDriveJob pJob, [MarshalAs(UnmanagedType.U1)] bool bForce)
    {
        if (pJob.GetPosition() == m_JobOld.GetPosition() && !bForce)
        {
            GC.KeepAlive(this);
            return;
        }
        // PDO 2 layout: byte 0 is the command counter's low nibble, byte 1 is 9, then
        // little-endian 16-bit position/100, velocity/1000 and acceleration/100000. For example a
        // position of 123456 becomes 1234 = 0x04D2, giving bytes 2-3 = 0xD2, 0x04.
        byte nCmdCnt = (byte)(m_nCmdCnt + 1);
        m_nCmdCnt = nCmdCnt;
        m_anPdo[0] = (byte)(nCmdCnt & 15);
        m_anPdo[1] = 9;
        // The cast to short limits the sendable position to the range -32768 to 32767 hundreds;
        // the fractional hundreds are dropped.
        short nOut = (short)(pJob.GetPosition() / 100);
        m_anPdo[2] = (byte)nOut;
        m_anPdo[3] = (byte)(nOut >> 8);
        ushort nOut1 = (ushort)(pJob.GetVelocity() / 1000);
        m_anPdo[4] = (byte)nOut1;
        m_anPdo[5] = (byte)(nOut1 >> 8);
        ushort nOut0 = (ushort)(pJob.GetAcc() / 100000);
        m_anPdo[6] = (byte)nOut0;
        m_anPdo[7] = (byte)(nOut0 >> 8);
        WrPdo(2, m_anPdo, 8);
        // PDO 3 reuses the buffer: bytes 0-1 still hold the counter and 9 written above, and bytes
        // 2-3 now carry deceleration/100000, four bytes in all.
        ushort nOut2 = (ushort)(pJob.GetDec() / 100000);
        m_anPdo[2] = (byte)nOut2;
        m_anPdo[3] = (byte)(nOut2 >> 8);
        WrPdo(3, m_anPdo, 4);
        m_nStatus |= (ushort)(STAT_JOBACTIVE | STAT_MOTORRUN);
        m_timerMotionActive.SetTime(150);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Same frames as ExecuteMotion but sent through pComDevice with WrPdoFast. It works only in
    /// Motion mode (otherwise it logs and returns false), honours bForcePosition as an extra force,
    /// and returns true when it skips an unchanged position. Unlike Execute, it updates m_JobOld
    /// and clears the force bit only when it actually sends.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool ExecuteMotionFast(TclDriveJob pJob, [MarshalAs(UnmanagedType.U1)] bool bForcePosition, TclComDevice pComDevice)
    {
        if (!IsReady())
        {
            return false;
        }
        if (m_eMode != EMode.Motion)
        {
            TclLog.AddMessage("TclCanOpenNodeDriveLinMot::ExecuteMotionFast called in non-motion mode\n");
            GC.KeepAlive(this);
            return false;
        }
        int nDoForce;
        ushort nDecRaw;
        ushort nAccRaw;
        short nPosDiv100;
        byte nCmdCnt;
        if (((ushort)(m_nStatus & STAT_FORCEEXECUTE)) != 0 || bForcePosition)
        {
            nDoForce = 1;
        }
        else
        {
            nDoForce = 0;
        }
        if (pJob.GetPosition() == m_JobOld.GetPosition() && ((byte)nDoForce) == 0)
        {
            GC.KeepAlive(this);
            return true;
        }
        nCmdCnt = (byte)(m_nCmdCnt + 1);
        m_nCmdCnt = nCmdCnt;
        m_anPdo[0] = (byte)(nCmdCnt & 15);
        m_anPdo[1] = 9;
        nPosDiv100 = (short)(pJob.GetPosition() / 100);
        m_anPdo[2] = (byte)nPosDiv100;
        m_anPdo[3] = (byte)(nPosDiv100 >> 8);
        ushort nVelDiv1000 = (ushort)(pJob.GetVelocity() / 1000);
        m_anPdo[4] = (byte)nVelDiv1000;
        m_anPdo[5] = (byte)(nVelDiv1000 >> 8);
        nAccRaw = (ushort)(pJob.GetAcc() / 100000);
        m_anPdo[6] = (byte)nAccRaw;
        m_anPdo[7] = (byte)(nAccRaw >> 8);
        WrPdoFast(2, m_anPdo, 8, pComDevice);
        nDecRaw = (ushort)(pJob.GetDec() / 100000);
        m_anPdo[2] = (byte)nDecRaw;
        m_anPdo[3] = (byte)(nDecRaw >> 8);
        WrPdoFast(3, m_anPdo, 4, pComDevice);
        m_nStatus |= (ushort)(STAT_JOBACTIVE | STAT_MOTORRUN);
        m_timerMotionActive.SetTime(150);
        m_JobOld.CopyFrom(pJob);
        m_nStatus = (ushort)(m_nStatus & ~STAT_FORCEEXECUTE);
        return true;
    }

    /// <summary>
    /// Does nothing until the 3000-unit hold-off set in Init step 0 has run out. It turns drive
    /// warnings and errors into node warnings and errors, copies the drive's enable bit into
    /// STAT_ENABLED, and, once m_timerMotionActive has run out, updates REFSET, MOTORRUN and
    /// JOBACTIVE from the drive status.
    /// </summary>
    private void CheckErrorAndStatus()
    {
        if (m_timerCheckErrorAndStatus.GetTime() != 0)
        {
            GC.KeepAlive(this);
            return;
        }
        if (m_bCheckErrorAndWarning)
        {
            // Warning bit 128 is masked out of m_nDrvWar itself, so it neither raises a warning
            // here nor counts as a warning in Init step 3.
            m_nDrvWar = (ushort)(m_nDrvWar & ~128);
            if (m_nDrvWar != 0)
            {
                SetWarning(1024);
            }
            if (((ushort)(m_nDrvWar & 2)) != 0)
            {
                SetWarning(65536);
            }
            if (((ushort)(m_nDrvWar & 769)) != 0)
            {
                SetWarning(262144);
            }
            if (((ushort)(m_nDrvWar & 48)) != 0)
            {
                SetError(524288);
            }
        }
        if (m_bCheckErrorAndWarning && m_nDrvErr != 0)
        {
            SetError(1024);
        }
        if (((ushort)(m_nDrvStatus & 2)) != 0)
        {
            m_nStatus |= STAT_ENABLED;
        }
        else
        {
            m_nStatus = (ushort)(m_nStatus & ~STAT_ENABLED);
        }
        if (m_timerMotionActive.GetTime() == 0)
        {
            // Once the drive reports the reference (status bit 2048), the homing start bit is
            // dropped, so the control word no longer requests homing.
            if (((ushort)(m_nDrvStatus & 2048)) != 0)
            {
                SetControl(4, false);
                m_nStatus |= STAT_REFSET;
            }
            else
            {
                m_nStatus = (ushort)(m_nStatus & ~STAT_REFSET);
            }
            ushort nDrvStatus = m_nDrvStatus;
            if (((ushort)(nDrvStatus & 8192)) != 0)
            {
                m_nStatus |= STAT_MOTORRUN;
            }
            else
            {
                m_nStatus = (ushort)(m_nStatus & ~STAT_MOTORRUN);
            }
            // JOBACTIVE is only ever cleared here, on drive status bit 1024; it is set only when a
            // command is sent.
            if (((ushort)(nDrvStatus & 1024)) != 0)
            {
                m_nStatus = (ushort)(m_nStatus & ~STAT_JOBACTIVE);
            }
        }
    }

    /// <summary>
    /// PDO 1 carries four little-endian 16-bit words: drive status, state, error and warning. For
    /// example bytes 0x37, 0x08 give status 0x0837. Returns false when no PDO was available,
    /// leaving the previous values unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool RdPdo1()
    {
        int nNoOfUsed = RdPdo(1, m_anPdo);
        if (nNoOfUsed != 0)
        {
            byte[] anPdo = m_anPdo;
            ushort nPart = anPdo[0];
            m_nDrvStatus = nPart;
            m_nDrvStatus = (ushort)((anPdo[1] << 8) | nPart);
            ushort nPart0 = anPdo[2];
            m_nDrvState = nPart0;
            m_nDrvState = (ushort)((anPdo[3] << 8) | nPart0);
            ushort nPart1 = anPdo[4];
            m_nDrvErr = nPart1;
            m_nDrvErr = (ushort)((anPdo[5] << 8) | nPart1);
            ushort nPart2 = anPdo[6];
            m_nDrvWar = nPart2;
            m_nDrvWar = (ushort)((anPdo[7] << 8) | nPart2);
            m_nStatus |= STAT_RCVDSTAT;
            CheckErrorAndStatus();
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    private bool RdPdo2()
    {
        int nNoOfUsed = RdPdo(2, m_anPdo);
        if (nNoOfUsed != 0)
        {
            byte[] anPdo = m_anPdo;
            // The high byte is sign-extended through the short cast, so bytes 2-3 = 0x2E, 0xFB
            // read as -1234 and give a position of -123400, the reverse of the /100 scaling used
            // when sending.
            m_nPosition = (((short)(anPdo[3] << 8) | anPdo[2]) * 100);
            m_nStatus |= STAT_RCVDPOS;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Steps 3 and 4 alternate, so each Run call in operational state reads one PDO, status then
    /// position. Any unexpected step number falls back to 0, and bRun false leaves the step
    /// unchanged.
    /// </summary>
    public override void Run([MarshalAs(UnmanagedType.U1)] bool bRun)
    {
        base.Run(bRun);
        if (bRun)
        {
            switch (m_nStepRun)
            {
                case 0:
                    if (m_bPreOperational)
                    {
                        m_nStepRun = 1;
                    }
                    break;
                case 1:
                    if (Init())
                    {
                        m_nStatus = (ushort)(m_nStatus | STAT_INITIALIZED);
                        m_nStepRun++;
                    }
                    break;
                case 2:
                    if (m_bOperational)
                    {
                        m_nStepRun = 3;
                    }
                    break;
                case 3:
                    RdPdo1();
                    m_nStepRun++;
                    break;
                case 4:
                    RdPdo2();
                    m_nStepRun--;
                    break;
                default:
                    m_nStepRun = 0;
                    break;
            }
        }
    }

    public int GetStepRun()
    {
        return m_nStepRun;
    }

    public int GetStepInit()
    {
        return m_nStepInit;
    }

    public int GetTestVar1()
    {
        return m_nTestVar1;
    }

    public int GetTestVar2()
    {
        return m_nTestVar2;
    }

    public int GetTestVar3()
    {
        return m_nTestVar3;
    }

    public double[] GetMiscData()
    {
        return m_adMiscData;
    }

    /// <summary>
    /// Key of misc data value i in the settings file, e.g. "MiscData3".
    /// </summary>
    private static string GetMiscDataString(int i)
    {
        return "MiscData" + i;
    }

    /// <summary>
    /// Writes Mode as an int, then MiscData0 to MiscData9, then the job under the "Job."
    /// sub-prefix; ReadFromFile reads the same keys in the same order.
    /// </summary>
    public override void WriteToFile(TclFileHandle File, string strPrefix)
    {
        base.WriteToFile(File, strPrefix);
        int i;
        TclFileIo pFileIo = TclPlatform.GetPlatform().GetFileIo();
        pFileIo.Write<int>(File, strPrefix + "Mode", (int)m_eMode);
        i = 0;
        do
        {
            pFileIo.Write(File, strPrefix + GetMiscDataString(i), m_adMiscData[i]);
            i = i + 1;
        } while (i < MISC_DATA_SIZE);

        m_Job.WriteToFile(File, strPrefix + "Job.");
        GC.KeepAlive(this);
    }

    public override void ReadFromFile(TclFileHandle File, string strPrefix)
    {
        base.ReadFromFile(File, strPrefix);
        int i;
        TclFileIo pFileIo = TclPlatform.GetPlatform().GetFileIo();
        int nMode = default;
        pFileIo.Read<int>(File, strPrefix + "Mode", ref nMode, 2);
        // Going through SetMode means a stored mode that differs from the current one sets
        // STAT_FORCEEXECUTE.
        SetMode((EMode)nMode, false);
        i = 0;
        do
        {
            // Missing entries read as 0, written straight into the array that MiscData and
            // GetMiscData return.
            pFileIo.Read(File, strPrefix + GetMiscDataString(i), ref m_adMiscData[i], 0d);
            i = i + 1;
        } while (i < MISC_DATA_SIZE);

        m_Job.ReadFromFile(File, strPrefix + "Job.");
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            base.Dispose(true);
        }
        else
        {
            base.Dispose(false);
        }
    }
}
