using System;

namespace MIDERIX
{
public class TclRtcPc
   : TclRtc
{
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
