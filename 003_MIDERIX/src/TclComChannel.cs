/*
 * Defines the abstract base for a communication channel of one kind (serial, CAN, USB or Ethernet)
 * tied to a TclComDevice that does the transfers. Assigning a device runs the derived class's
 * SetProperties hook, and AccessOk tells whether a device is present and free of a port-access
 * error. Every Rx and Tx overload here returns false or 0, so a channel can only do the transfers
 * its derived class overrides.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
  public abstract class TclComChannel : TclObject
  {
    public enum EType { Undefined, Serial, Can, Usb, Eth };

    private const uint ERROR_PORT_ACCESS = 0x08;

    protected TclComDevice m_pComDevice;
    /// <summary>
    /// Never assigned here, so it stays Undefined, the enum's zero value, unless a derived class
    /// sets it.
    /// </summary>
    protected EType m_eType;
    protected byte m_nTeamFrameRxAddr;
    protected bool m_bTeamFrameRxAddrIgnore;

    public TclComDevice ComDevice
    {
      set { SetComDevice(value); }
      get { return m_pComDevice; }
    }
    public EType Type
    {
      get { return m_eType; }
    }
    public byte TeamFrameRxAddr
    {
      set { m_nTeamFrameRxAddr = value; }
      get { return m_nTeamFrameRxAddr; }
    }
    public bool TeamFrameRxAddrIgnore
    {
      [param: MarshalAs(UnmanagedType.U1)]
      set { m_bTeamFrameRxAddrIgnore = value; }
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_bTeamFrameRxAddrIgnore; }
    }

    public TclComChannel()
    {
      m_pComDevice = null;
      m_nTeamFrameRxAddr = 0xFF;
      m_bTeamFrameRxAddrIgnore = false;
    }

    public void SetComDevice(TclComDevice pComDevice)
    {
      // Assigning the same device again does nothing; a TclComDeviceUsbPc skips the SetProperties
      // hook, while any other value, null included, triggers it.
      if (m_pComDevice != pComDevice)
      {
        m_pComDevice = pComDevice;

        if (!(pComDevice is TclComDeviceUsbPc))
          SetProperties();
      }
    }

    public TclComDevice GetComDevice()
    {
      return m_pComDevice;
    }

    public byte GetTeamFrameRxAddr()
    {
      return m_nTeamFrameRxAddr;
    }
    public void SetTeamFrameRxAddr(byte nAddr)
    {
      m_nTeamFrameRxAddr = nAddr;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetTeamFrameRxAddrIgnore()
    {
      return m_bTeamFrameRxAddrIgnore;
    }

    public void SetTeamFrameRxAddrIgnore([MarshalAs(UnmanagedType.U1)] bool bIgnore)
    {
      m_bTeamFrameRxAddrIgnore = bIgnore;
    }

    /// <summary>
    /// Returns the channel kind, not the runtime type; through a TclComChannel reference it hides
    /// object.GetType.
    /// </summary>
    public EType GetType()
    {
      return m_eType;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool AccessOk()
    {
      if (m_pComDevice == null)
        return false;

      // Only bit 0x08 of the device's error word blocks access; other error bits leave this true.
      if ((m_pComDevice.GetError() & ERROR_PORT_ACCESS) != 0)
        return false;

      return true;
    }




    // Virtual Functions //
    protected virtual void SetProperties()
    { }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Rx(TclCanObject pCanObject)
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Rx(TclTeamFrame pTeamFrame, TclCanObject pCanObject, ref bool bIsFrameObject)
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Rx(TclTeamFrame pTeamFrame)
    {
      return false;
    }
    public virtual int Rx(byte[] anData, int nDataLenMax)
    {
      return 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Rx(ref byte rData)
    {
      return false;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Tx(TclCanObject pCanObject)
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Tx(TclTeamFrame pTeamFrame)
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Tx(byte[] anData, int nDataLen)
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Tx(byte nData, [MarshalAs(UnmanagedType.U1)] bool b9Bit)
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Tx(byte nData)
    {
      return false;
    }
  }
}
