/*
 * Holds a network interface's settings in protected fields behind virtual getters and setters. The
 * public properties call those virtuals, so a subclass override also changes what the properties
 * do. In the base class the link and address-wait queries report false, and Init and Run do
 * nothing. The three public static port numbers are set by the static constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace MIDERIX
{
  public class TclTcpIp : TclObject
  {
    public static int TEAM_DEVICE_PORT;
    public static int UDP_WLAN_PORT;
    public static int UDP_ETH_PORT;
    protected bool m_bUseDhcp;
    protected string m_strName;
    protected uint m_nAddr;
    protected uint m_nAddrGateway;
    protected uint m_nSubNetMask;
    protected ulong m_nAddrMac;
    public bool UseDhcp {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        return GetUseDhcp();
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set {
        SetUseDhcp(value);
      }
    }
    public string Name {
      get {
        // Calls the parameterless virtual GetName, not the static GetName(int).
        return this.GetName();
      }
      set {
        SetName(value);
      }
    }
    public uint Addr {
      get {
        return GetAddr();
      }
      set {
        SetAddr(value);
      }
    }
    public uint AddrGateway {
      get {
        return GetAddrGateway();
      }
      set {
        SetAddrGateway(value);
      }
    }
    public uint SubNetMask {
      get {
        return GetSubNetMask();
      }
      set {
        SetSubNetMask(value);
      }
    }
    public ulong AddrMac {
      get {
        return GetAddrMac();
      }
      set {
        SetAddrMac(value);
      }
    }
    public TclTcpIp()
    {
    }
    public virtual void Init(
    ulong nAddrMacBase)
    {
    }
    public virtual void Init()
    {
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsLinked()
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool WaitingForIpAddr()
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetUseDhcp()
    {
      return m_bUseDhcp;
    }
    public virtual void SetUseDhcp(
    [MarshalAs(UnmanagedType.U1)] bool bUseDhcp)
    {
      m_bUseDhcp = bUseDhcp;
    }
    public virtual string GetName()
    {
      return m_strName;
    }
    /// <summary>
    /// Host name of a device given by its IPv4 address in the 32-bit form (most significant byte
    /// first), e.g. 0x7F000001 gives "127.0.0.1".
    /// </summary>
    public static string GetName(
    int nAddr)
    {
      // The cast to uint makes the shifts fill with zeros: an nAddr of -1 becomes 0xFFFFFFFF and
      // gives 255.255.255.255. An arithmetic shift would instead give -1 for the first part.
      uint nIp = (uint)nAddr;
      return (nIp >> 24) + "." + ((nIp >> 16) & 0xFF) + "." + ((nIp >> 8) & 0xFF) + "." + (nIp & 0xFF);
    }
    public virtual void SetName(
    string strName)
    {
      m_strName = strName;
    }
    public virtual uint GetAddr()
    {
      return m_nAddr;
    }
    public virtual void SetAddr(
    uint nAddr)
    {
      m_nAddr = nAddr;
    }
    public virtual uint GetAddrGateway()
    {
      return m_nAddrGateway;
    }
    public virtual void SetAddrGateway(
    uint nAddrGateway)
    {
      m_nAddrGateway = nAddrGateway;
    }
    public virtual uint GetSubNetMask()
    {
      return m_nSubNetMask;
    }
    public virtual void SetSubNetMask(
    uint nSubNetMask)
    {
      m_nSubNetMask = nSubNetMask;
    }
    public virtual ulong GetAddrMac()
    {
      return m_nAddrMac;
    }
    public virtual void SetAddrMac(
    ulong nAddrMac)
    {
      m_nAddrMac = nAddrMac;
    }
    public virtual void Run()
    {
    }
    /// <summary>
    /// Runs before the first use of the class; the fields stay public and writable afterwards.
    /// </summary>
    static TclTcpIp()
    {
      UDP_ETH_PORT = 10002;
      UDP_WLAN_PORT = 10001;
      TEAM_DEVICE_PORT = 10000;
    }
  }
}
