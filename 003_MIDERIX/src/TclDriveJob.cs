namespace MIDERIX {
  /// <summary>
  ///  \brief Class for Motor Driving Jobs
  /// \remarks This class extends the class TclObject,
  ///          so you can use → TclObject.WriteToFile and 
  ///          → TclObject.ReadFromFile to write jobs to XML files
  ///          and read them from XML files.
  /// </summary>
  public class TclDriveJob : TclObject {
    /// <summary>
    ///    Homing mode
    /// </summary>
    public enum EHomingMode {
      CurrentPosition,    ///< current position is set to "Position"
      InternalZero,       ///< Drive stops on first phase change from CW to CCW and vice versa, motor position when stopped is set to "Position"
      ReferenceSwitch,    ///< Drive stops when signal "Home Switch" changes, motor position when stopped plus  "HomingOffset" is set to "Position"
      ReferenceSwitchAndInternalZero,  ///< Drive stops on "Home Switch" and first phase change, motor position when stopped plus  "HomingOffset" is set to "Position"
      LimitSwitch,        ///< Drive stops when signal "Positive/Negative Limit Switch" changes, motor position when stopped plus  "HomingOffset" is set to "Position"
      LimitSwitchAndInternalZero //< Drive stops on "Positive/Negative Limit Switch" and first phase change, motor position when stopped plus  "HomingOffset" is set to "Position"
    };

    /// <summary>
    ///    Velocity profile
    /// </summary>
    public enum ERamp {
      Linear,     ///< linear acceleration and deceleration
      Sin2,       ///< sin^2 acceleration and deceleration
      JerkFree,   ///< jerk free
      JerkLimited ///< jerk limited
    };

    /* Private Members */
    private EHomingMode m_eHomingMode;       ///< Homing Mode
    private bool m_bHomingDirPositive;       ///< homing direction -> true: positive; false: negative
    private int m_nHomingOffset;             ///< homing offset [steps]
    private int m_nPosition;                 ///< absolute/relative position [steps]
    private bool m_bAbsolute;                ///< true: unit in absolute position; false: unit in relative steps
    private int m_nVelocity;                 ///< velocity [steps]
    private uint m_nAcc;                     ///< acceleration
    private uint m_nDec;                     ///< deceleration
    private ERamp m_eRamp;                   ///< ramp type
    private int m_nTorque;                   ///< defines applied current level or normalized torque [limit to target torque]
    private bool m_bTorqueIsValue;           ///< true: Torque is current level; false: Torque is normalized
    private int m_nGearRev;                  ///< Master axis rotational direction [-1, 0, 1]; 0 -> stop
    private int m_nGearInc;                  ///< Master-Slave increment ratio
    private bool m_bGearSync;                ///< true(default): when starting, the drive is synchronized to master; false: slave keeps allocation to master position
    #region Setter & Getter Methods/Properties
    public EHomingMode HomingMode
    {
      get { return m_eHomingMode; }
      set { m_eHomingMode = value; }
    }
    public bool HomingDirPositive
    {
      get { return m_bHomingDirPositive; }
      set { m_bHomingDirPositive = value; }
    }
    public int HomingOffset
    {
      get { return m_nHomingOffset; }
      set { m_nHomingOffset = value; }
    }
    public int Position
    {
      get { return m_nPosition; }
      set { m_nPosition = value; }
    }
    public bool Absolute
    {
      get { return m_bAbsolute; }
      set { m_bAbsolute = value; }
    }
    public int Velocity
    {
      get { return m_nVelocity; }
      set { m_nVelocity = value; }
    }
    public uint Acc
    {
      get { return m_nAcc; }
      set { m_nAcc = value; }
    }
    public uint Dec
    {
      get { return m_nDec; }
      set { m_nDec = value; }
    }
    public ERamp Ramp
    {
      get { return m_eRamp; }
      set { m_eRamp = value; }
    }
    public int Torque
    {
      get { return m_nTorque; }
      set { m_nTorque = value; }
    }
    public bool TorqueIsValue
    {
      get { return m_bTorqueIsValue; }
      set { m_bTorqueIsValue = value; }
    }
    public int GearRev
    {
      get { return m_nGearRev; }
      set { m_nGearRev = value; }
    }
    public int GearInc
    {
      get { return m_nGearInc; }
      set { m_nGearInc = value; }
    }
    public bool GearSync
    {
      get { return m_bGearSync; }
      set { m_bGearSync = value; }
    }
    #endregion

    /* Constructor/Destructor */

    public TclDriveJob() {
      // Defaults here are the same values ReadFromFile falls back to when a key is missing, so a
      // new job and a job read from a file without these keys end up alike. Change both places
      // together.
      m_eHomingMode = EHomingMode.CurrentPosition;
      m_bHomingDirPositive = true;
      m_nHomingOffset = 0;
      m_nPosition = 0;
      m_bAbsolute = false;
      m_nVelocity = 1000;
      m_nAcc = 1000;
      m_nDec = 1000;
      m_eRamp = ERamp.Linear;
      m_nTorque = 0;
      m_nGearRev = 1;
      m_nGearInc = 1000;
      m_bGearSync = true;
    }

    /* Public Methods */
    /// <summary>
    ///   Sets all properties to the values of the object pOther
    /// </summary>
    /// <param name="pOther">object to copy from</param>
    public void CopyFrom(TclDriveJob pOther) {
      // Copies every field, including TorqueIsValue. Any field added to the class must also be
      // added here, in WriteToFile and in ReadFromFile, or copies and saved files will silently
      // lose it.
      m_eHomingMode = pOther.m_eHomingMode;
      m_bHomingDirPositive = pOther.m_bHomingDirPositive;
      m_nHomingOffset = pOther.m_nHomingOffset;
      m_nPosition = pOther.m_nPosition;
      m_bAbsolute = pOther.m_bAbsolute;
      m_nVelocity = pOther.m_nVelocity;
      m_nAcc = pOther.m_nAcc;
      m_nDec = pOther.m_nDec;
      m_eRamp = pOther.m_eRamp;
      m_nTorque = pOther.m_nTorque;
      m_bTorqueIsValue = pOther.m_bTorqueIsValue;
      m_nGearRev = pOther.m_nGearRev;
      m_nGearInc = pOther.m_nGearInc;
      m_bGearSync = pOther.m_bGearSync;
    }
    /// <summary>
    /// These values differ from the constructor defaults: Position becomes -1, and velocity, ramps
    /// and gearing become 0 instead of 1000/1. Callers must not treat a reset job as a ready-to-run
    /// default job.
    /// </summary>
    public void Reset() {
      m_eHomingMode = EHomingMode.CurrentPosition;
      m_bHomingDirPositive = false;
      m_nHomingOffset = 0;
      m_nPosition = -1;
      m_bAbsolute = false;
      m_nVelocity = 0;
      m_nAcc = 0;
      m_nDec = 0;
      m_eRamp = ERamp.Linear;
      m_nTorque = 0;
      m_nGearRev = 0;
      m_nGearInc = 0;
      m_bGearSync = false;
    }


    public EHomingMode GetHomingMode() {
      return m_eHomingMode;
    }


    public void SetHomingMode(EHomingMode eHomingMode) {
      m_eHomingMode = eHomingMode;
    }


    public bool GetHomingDirPositive() {
      return m_bHomingDirPositive;
    }


    public void SetHomingDirPositive(bool bHomingDirPositive) {
      m_bHomingDirPositive = bHomingDirPositive;
    }


    public int GetHomingOffset() {
      return m_nHomingOffset;
    }


    public void SetHomingOffset(int nHomingOffset) {
      m_nHomingOffset = nHomingOffset;
    }


    public int GetPosition() {
      return m_nPosition;
    }


    public void SetPosition(int nPosition) {
      m_nPosition = nPosition;
    }


    public bool GetAbsolute() {
      return m_bAbsolute;
    }


    public void SetAbsolute(bool bAbsolute) {
      m_bAbsolute = bAbsolute;
    }


    public int GetVelocity() {
      return m_nVelocity;
    }


    public void SetVelocity(int nVelocity) {
      m_nVelocity = nVelocity;
    }


    public uint GetAcc() {
      return m_nAcc;
    }


    public void SetAcc(uint nAcc) {
      m_nAcc = nAcc;
    }


    public uint GetDec() {
      return m_nDec;
    }


    public void SetDec(uint nDec) {
      m_nDec = nDec;
    }


    public ERamp GetRamp() {
      return m_eRamp;
    }


    public void SetRamp(ERamp eRamp) {
      m_eRamp = eRamp;
    }


    public int GetTorque() {
      return m_nTorque;
    }


    public void SetTorque(int nTorque) {
      m_nTorque = nTorque;
    }


    public bool GetTorqueIsValue() {
      return m_bTorqueIsValue;
    }


    public void SetTorqueIsValue(bool bTorqueIsValue) {
      m_bTorqueIsValue = bTorqueIsValue;
    }


    public int GetGearRev() {
      return m_nGearRev;
    }


    public void SetGearRev(int nGearRev) {
      m_nGearRev = nGearRev;
    }


    public int GetGearInc() {
      return m_nGearInc;
    }


    public void SetGearInc(int nGearInc) {
      m_nGearInc = nGearInc;
    }


    public bool GetGearSync() {
      return m_bGearSync;
    }


    public void SetGearSync(bool bGearSync) {
      m_bGearSync = bGearSync;
    }

    /// <summary>
    /// Each value is stored under strPrefix plus a fixed key, so several jobs can share one file
    /// under different prefixes. The key strings must stay identical to those in ReadFromFile.
    /// Enums are stored as their int values, so reordering EHomingMode or ERamp changes the meaning
    /// of existing files.
    /// </summary>
    public override void WriteToFile(TclFileHandle File, string strPrefix) {
      base.WriteToFile(File, strPrefix);

      TclFileIo FileIo = TclPlatform.GetPlatform().GetFileIo();
      // Write in file
      FileIo.Write(File, strPrefix + "HomingMode", (int)m_eHomingMode);
      FileIo.Write(File, strPrefix + "HomingDirPositive", m_bHomingDirPositive);
      FileIo.Write(File, strPrefix + "HomingOffset", m_nHomingOffset);
      FileIo.Write(File, strPrefix + "Position", m_nPosition);
      FileIo.Write(File, strPrefix + "Absolute", m_bAbsolute);
      FileIo.Write(File, strPrefix + "Velocity", m_nVelocity);
      FileIo.Write(File, strPrefix + "Acc", m_nAcc);
      FileIo.Write(File, strPrefix + "Dec", m_nDec);
      FileIo.Write(File, strPrefix + "Ramp", (int)m_eRamp);
      FileIo.Write(File, strPrefix + "Torque", m_nTorque);
      FileIo.Write(File, strPrefix + "TorqueIsValue", m_bTorqueIsValue);
      FileIo.Write(File, strPrefix + "GearRev", m_nGearRev);
      FileIo.Write(File, strPrefix + "GearInc", m_nGearInc);
      FileIo.Write(File, strPrefix + "GearSync", m_bGearSync);
    }


    /// <summary>
    /// The base class state is read first with the same prefix, mirroring WriteToFile. Each field
    /// gets the given fallback when its key is absent.
    /// </summary>
    public override void ReadFromFile(TclFileHandle File, string strPrefix) {
      base.ReadFromFile(File, strPrefix);

      TclFileIo FileIo = TclPlatform.GetPlatform().GetFileIo();
      // Read from file
      int nHomingMode = 0;
      int nRamp = 0;
      // Enums are read into an int first because a ref argument cannot be an enum field. The
      // stored number is cast straight back, so it maps to the member at that position in the
      // declaration.
      FileIo.Read(File, strPrefix + "HomingMode", ref nHomingMode, (int)EHomingMode.CurrentPosition);
      m_eHomingMode = (EHomingMode)nHomingMode;
      FileIo.Read(File, strPrefix + "Ramp", ref nRamp, (int)ERamp.Linear);
      m_eRamp = (ERamp)nRamp;
      FileIo.Read(File, strPrefix + "HomingDirPositive", ref m_bHomingDirPositive, true);
      FileIo.Read(File, strPrefix + "HomingOffset", ref m_nHomingOffset, 0);
      FileIo.Read(File, strPrefix + "Position", ref m_nPosition, 0);
      FileIo.Read(File, strPrefix + "Absolute", ref m_bAbsolute, false);
      FileIo.Read(File, strPrefix + "Velocity", ref m_nVelocity, 1000);
      // The u suffix makes the fallback a uint, matching the uint field passed by ref.
      FileIo.Read(File, strPrefix + "Acc", ref m_nAcc, 1000u);
      FileIo.Read(File, strPrefix + "Dec", ref m_nDec, 1000u);
      FileIo.Read(File, strPrefix + "Torque", ref m_nTorque, 0);
      FileIo.Read(File, strPrefix + "TorqueIsValue", ref m_bTorqueIsValue, false);
      FileIo.Read(File, strPrefix + "GearRev", ref m_nGearRev, 1);
      FileIo.Read(File, strPrefix + "GearInc", ref m_nGearInc, 1000);
      FileIo.Read(File, strPrefix + "GearSync", ref m_bGearSync, true);
    }
  }
}
