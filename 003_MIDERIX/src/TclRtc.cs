/*
 * Default clock that reads and keeps no real time: Init does nothing, IsInitDone always reports
 * true, GetDateTime fills the same fixed constants on every call, and SetDateTime ignores its
 * argument and reports success.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace MIDERIX
{
  public class TclRtc : TclObject
  {
    public TclRtc()
    {
    }
    public virtual void Init()
    {
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsInitDone()
    {
      return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetDateTime(
    TclDateTime pDateTime)
    {
      pDateTime.SetYear(2000);
      pDateTime.SetMonth(1);
      pDateTime.SetDay(1);
      pDateTime.SetDayOfWeek(0);
      pDateTime.SetHour(0);
      pDateTime.SetMinute(0);
      pDateTime.SetSecond(0);
      return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool SetDateTime(
    TclDateTime pDateTime)
    {
      return true;
    }
  }
}
