namespace MIDERIX {
  using System.Runtime.InteropServices;
  using System;

  /// <summary>
  /// \brief Base class of the I/O devices.
  /// </summary>
  public abstract class TclIoDevice : TclObject {
    /// Generic I/O-Device
    public static ushort IoDevice = 0;
    /// EHA0001
    public static ushort DeviceEha0001 = 1;
    /// EHA0037
    public static ushort DeviceEha0037 = 37;
    /// EHT2340
    public static ushort DeviceEht2340 = 2340;
    /// Generic CANopen-Node
    public static ushort CanOpenNode = 10000;
    /// I/O-Module (Beckhoff)
    public static ushort CanOpenNodeIoBeckhoff = 10001;
    /// Drive Servostar 300 (Danaher Motion)
    public static ushort CanOpenNodeDriveServostar300 = 10002;
    /// Drive LinMot (LinMot)
    public static ushort CanOpenNodeDriveLinMot = 10003;
    /// I/O-Module (Digital)
    public static ushort CanOpenNodeIoDigital = 10004;
    /// <summary>
    /// Assign through SetAddress rather than this field when the device should be reset on an
    /// address change.
    /// </summary>
    protected uint m_nAddress;
    protected string m_strName;

    public uint Address {
      get { return m_nAddress; }
      // Routes through SetAddress, so setting a different address also resets the device.
      set { SetAddress(value); }
    }

    // string Name  
    public string Name {
      get { return m_strName; }
      set { m_strName = value; }
    }

    // short DeviceId
    public ushort DeviceId {
      get { return GetDeviceId(); }
    }


    /// <summary>
    /// A new device starts at address 1, while ReadFromFile falls back to 0 when no Address key is
    /// present.
    /// </summary>
    public TclIoDevice() {
      m_nAddress = 1;
      m_strName = "";
    }


    /// <summary>
    /// Initializes the I/O-Device
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool InitFpga(string strFileName) {
      return true;
    }


    /// <summary>
    /// Executes a software or hardware reset.
    /// </summary>
    public virtual void Reset([MarshalAs(UnmanagedType.U1)] bool bHardware) {
    }


    /// <summary>
    /// Releases bound ports. Deletes all created element objects in memory.
    /// </summary>
    public virtual void UnAssignIo() {
    }


    public uint GetAddress() {
      return m_nAddress;
    }


    /// <summary>
    /// Reset(false) runs only when the value actually changes. Setting the same address again
    /// causes no reset.
    /// </summary>
    public void SetAddress(uint nAddress) {
      if (nAddress != m_nAddress) {
        m_nAddress = nAddress;
        Reset(false);
      }
    }


    public string GetName() {
      return m_strName;
    }


    public void SetName(string strName) {
      m_strName = strName;
    }

    /// <summary>
    /// Derived classes override this to report their own ID constant. WriteToFile stores the
    /// result, and GetDeviceName maps it to text.
    /// </summary>
    public virtual ushort GetDeviceId() {
      return TclIoDevice.IoDevice;
    }

    /// <summary>
    /// IDs that match none of the constants, including device types without an entry here, return
    /// "Undefined".
    /// </summary>
    public static String GetDeviceName(ushort nDeviceId) {
      if (nDeviceId == TclIoDevice.IoDevice) return "Generic I/O-Device";
      else if (nDeviceId == TclIoDevice.DeviceEha0001) return "EHA0001";
      else if (nDeviceId == TclIoDevice.DeviceEha0037) return "EHA0037";
      else if (nDeviceId == TclIoDevice.DeviceEht2340) return "EHT2340";
      else if (nDeviceId == TclIoDevice.CanOpenNode) return "Generic CANopen-Node";
      else if (nDeviceId == TclIoDevice.CanOpenNodeIoBeckhoff) return "I/O-Module (Beckhoff)";
      else if (nDeviceId == TclIoDevice.CanOpenNodeDriveServostar300) return "Drive Servostar 300 (Danaher Motion)";
      else if (nDeviceId == TclIoDevice.CanOpenNodeDriveLinMot) return "Drive LinMot (LinMot)";
      else if (nDeviceId == TclIoDevice.CanOpenNodeIoDigital) return "I/O-Module (Digital)";
      else return "Undefined";
    }

    /// <summary>
    /// polls all input channels of a board fast
    /// </summary>
    public virtual void RdInputs(TclValueBase pInput) {
    }


    /// <summary>
    /// The parameterless overloads pass null, so every override of RdInputs(TclValueBase) and
    /// WrOutputs(TclValueBase) must accept a null argument.
    /// </summary>
    public virtual void RdInputs() {
      RdInputs(null);
    }


    /// <summary>
    /// sets all output channels of a board simultaneously
    /// </summary>
    public virtual void WrOutputs(TclValueBase pOutput) {
    }


    public virtual void WrOutputs() {
      WrOutputs(null);
    }

    public override void WriteToFile(TclFileHandle File, string strPrefix) {
      base.WriteToFile(File, strPrefix);
      TclFileIo FileIo = TclPlatform.GetPlatform().GetFileIo();
      // Write in file
      FileIo.Write(File, strPrefix + "Address", m_nAddress);
      FileIo.Write(File, strPrefix + "Name", m_strName);
      // DeviceId is written for reference only. ReadFromFile does not read it back because it
      // comes from GetDeviceId.
      FileIo.Write(File, strPrefix + "DeviceId", GetDeviceId());
    }

    public override void ReadFromFile(TclFileHandle File, string strPrefix) {
      base.ReadFromFile(File, strPrefix);
      TclFileIo FileIo = TclPlatform.GetPlatform().GetFileIo();
      // Read from file
      FileIo.Read(File, strPrefix + "Address", ref m_nAddress, 0u);
      FileIo.Read(File, strPrefix + "Name", ref m_strName, "");
    }
  }
}
