/*
 * USB ROM base whose virtual members do nothing or return empty results until a derived class
 * overrides them; only the mode field holds state.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
public class TclUsbRom : TclObject
{
    public enum EMode
    {
        CDC = 0,
        HID = 1,
        MSC = 2,
    }

    protected EMode m_eMode;

    public TclUsbRom()
    {
        // SetMode is empty here, so GetMode keeps returning HID unless a derived class writes
        // m_eMode.
        m_eMode = EMode.HID;
    }

    public virtual void Init()
    {
    }

    public virtual void SetMode(EMode eMode)
    {
    }

    public virtual EMode GetMode()
    {
        return m_eMode;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsConnected()
    {
        return false;
    }

    public virtual void Disconnect()
    {
    }

    public virtual void Test()
    {
    }

    public virtual void Run()
    {
    }

    /// <summary>
    /// Both CdcRx overloads report nothing received in the base class: 0 bytes or false.
    /// </summary>
    public virtual uint CdcRx(ValueType pData, uint nLenMax)
    {
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool CdcRx(ref byte rData)
    {
        return false;
    }

    public virtual uint CdcTx(ValueType pData, uint nLen)
    {
        return 0;
    }
}
}
