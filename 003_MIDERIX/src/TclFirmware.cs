/*
 * Abstract firmware base whose virtual members do nothing or return 0 or false until a derived
 * class overrides them; only the firmware-active flag holds state here.
 */
using System.Runtime.InteropServices;

namespace MIDERIX
{
public abstract class TclFirmware : TclObject
{
    /// <summary>
    /// Set and read only through SetFirmwareActive and GetFirmwareActive, which derived classes
    /// cannot override.
    /// </summary>
    protected bool m_bFirmwareActive = false;

    public TclFirmware()
    {
    }

    public virtual void Init()
    {
    }

    public virtual void SetId(ushort nId)
    {
    }

    public virtual ushort GetId()
    {
        return 0;
    }

    public virtual void SetVer(ushort nVer)
    {
    }

    public virtual ushort GetVer()
    {
        return 0;
    }

    public virtual void SetFpgaInitDone(bool bDone)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetFpgaInitDone()
    {
        return false;
    }

    public virtual void SetWlanInitDone(bool bDone)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetWlanInitDone()
    {
        return false;
    }

    public virtual void SetAppStopped(bool bStopped)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetAppStopped()
    {
        return false;
    }

    public void SetFirmwareActive(bool bActive)
    {
        m_bFirmwareActive = bActive;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetFirmwareActive()
    {
        return m_bFirmwareActive;
    }

    public virtual void EnterBootloader()
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Update()
    {
        return false;
    }
}
}
