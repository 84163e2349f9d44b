/*
 * Holds the details of one wireless network: identifier, name, encryption type, signal strength
 * and whether it is connected. Properties and Get/Set methods read and write the same plain fields
 * with no checks. The EStatus values are declared here but not used by this class.
 */
using System.Runtime.InteropServices;

namespace MIDERIX
{
  public class TclWlanNet
  {
    /// <summary>
    /// Each name is pinned to an explicit integer, so values convert to and from plain numbers
    /// without depending on declaration order.
    /// </summary>
    public enum EEncryption
    { 
      None = 0,
      WPA = 1,
      WPA2 = 2,
      WEP = 3
    }

    public enum EStatus
    {
      FirmwareUpdate = 0,
      Disconnected = 1,
      Connected = 2,
      Init = 3,
      InitDone = 4,
      Disconnecting = 5,
      SSIDnotfound = 6,
      SSIDnotconfigured = 7,
      ConnectionFailed = 8,
      SettingIPAddress = 9,
      ConnectionEstablished = 10,
      SSIDsearching = 11,
      EncryptionKeyInvalid = 12
    }
  
    protected int m_nId;
    protected string m_strName;
    protected EEncryption m_eEncryption;
    protected int m_nSignalStrength;
    protected bool m_bConnected;

    public int Id
    {
      set { m_nId = value; }
      get { return m_nId; }
    }
    public string Name
    {
      set { m_strName = value; }
      get { return m_strName; }
    }
    public EEncryption Encryption
    {
      set { m_eEncryption = value; }
      get { return m_eEncryption; }
    }
    public int SignalStrength
    {
      set { m_nSignalStrength = value; }
      get { return m_nSignalStrength; }
    }
    public bool Connected
    {
      [param: MarshalAs(UnmanagedType.U1)]
      set { m_bConnected = value; }
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_bConnected; }
    }

    /// <summary>
    /// Gives an empty name rather than null and None for encryption; a newly created object has a
    /// null name until Reset or SetName, since there is no constructor.
    /// </summary>
    public void Reset()
    {
      m_nId = 0;
      m_strName = "";
      m_bConnected = false;
      m_nSignalStrength = 0;
      m_eEncryption = EEncryption.None;
    }

    public int GetId()
    {
      return m_nId;
    }

    public string GetName()
    {
      return m_strName;
    }

    public EEncryption GetEncryption()
    {
      return m_eEncryption;
    }

    public int GetSignalStrength()
    {
      return m_nSignalStrength;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetConnected()
    {
      return m_bConnected;
    }

    public void SetId(int nId)
    {
      m_nId = nId;
    }

    public void SetName(string strName)
    {
      m_strName = strName;
    }

    public void SetEncryption(EEncryption eEncryption)
    {
      m_eEncryption = eEncryption;
    }

    public void SetSignalStrength(int nSignalStrength)
    {
      m_nSignalStrength = nSignalStrength;
    }

    public void SetConnected([MarshalAs(UnmanagedType.U1)] bool bConnected)
    {
      m_bConnected = bConnected;
    }
  }
}
