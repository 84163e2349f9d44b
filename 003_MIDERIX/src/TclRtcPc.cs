using System;

namespace MIDERIX
{
public class TclRtcPc
   : TclRtc
{
//
// Get time
// Parameters: pDateTime - TclDateTime object, receives the PC's local date and time
// Returns: True=successful
//
   public override Boolean GetDateTime(TclDateTime pDateTime)
   {
      DateTime dtNow = DateTime.Now;
      pDateTime.SetYear((UInt16)dtNow.Year);
      pDateTime.SetMonth((UInt16)dtNow.Month);
      pDateTime.SetDay((UInt16)dtNow.Day);
      // TclDateTime counts the week from Monday = 0.
      pDateTime.SetDayOfWeek((UInt16)(((Int32)dtNow.DayOfWeek + 6) % 7));
      pDateTime.SetHour((UInt16)dtNow.Hour);
      pDateTime.SetMinute((UInt16)dtNow.Minute);
      pDateTime.SetSecond((UInt16)dtNow.Second);
      return true;
   }

//
// Set time
// Parameters: pDateTime - TclDateTime object
// Returns: True=successful
//
   public override Boolean SetDateTime(TclDateTime pDateTime)
   {
      // The getter results are ignored. The clock is not set, a log line is written, and true is
      // still returned, so callers see success.
      pDateTime.GetYear();
      pDateTime.GetMonth();
      pDateTime.GetDay();
      pDateTime.GetDayOfWeek();
      pDateTime.GetHour();
      pDateTime.GetMinute();
      pDateTime.GetSecond();
      TclLog.AddMessage("TclRtcPc::SetDateTime not supported\n");
      return true;
   }
}
}
