/*
 * Holds a calendar date and a time of day as separate 16-bit fields and checks each value as it is
 * set. Bad values raise SetWarning(16384). Year, month and day are then clamped or reset, while
 * day of week, hour, minute and second keep their previous value. The Year, Month and Day setters
 * go through the Set methods; the other property setters repeat the same checks inline. ToString
 * renders the fields in day.month.year order.
 */
using System;

namespace MIDERIX
{
   public partial class TclDateTime : TclObject //time and day
   {

      private UInt16 m_nYear;
      private UInt16 m_nMonth;       //Month of the year
      private UInt16 m_nDay;		    //Day of the month
      private UInt16 m_nDayOfWeek;    //Day of the week (Monday = 0)
      private UInt16 m_nHour;		    //hour
      private UInt16 m_nMinute;  	    //Minute
      private UInt16 m_nSecond;		    //Second

      
      /// <summary>
      /// The setter goes through SetYear, so the lower bound and the warning apply to the property
      /// as well.
      /// </summary>
      public UInt16 Year
      {
         get
         {
            return m_nYear;
         }
         set
         {
            SetYear(value);
         }
      }
      
      public UInt16 Month
      {
         get
         {
            return m_nMonth;
         }
         set
         {
            SetMonth(value);
         }
      }
      
      public UInt16 Day
      {
         get
         {
            return m_nDay;
         }
         set
         {
            SetDay(value);
         }
      }
      
      /// <summary>
      /// Same rule as SetDayOfWeek: a value above 6 warns and leaves the old value in place.
      /// </summary>
      public UInt16 DayOfWeek
      {
         get
         {
            return m_nDayOfWeek;
         }
         set
         {
            if (value > 6)
            {
               SetWarning(16384);
            }
            else
               m_nDayOfWeek = value;
         }
      }

      /// <summary>
      /// Like SetHour, a value above 23 warns and changes nothing.
      /// </summary>
      public UInt16 Hour
      {
         get
         {
            return m_nHour;
         }
         set
         {
            if (value > 23)
            {
               SetWarning(16384);
            }
            else
               m_nHour = value;
         }
      }

      /// <summary>
      /// Values above 59 warn and keep the previous minute; Second below works the same way.
      /// </summary>
      public UInt16 Minute
      {
         get
         {
            return m_nMinute;
         }
         set
         {
            if (value > 59)
            {
               SetWarning(16384);
            }
            else
               m_nMinute = value;
         }
      }

      public UInt16 Second
      {
         get
         {
            return m_nSecond;
         }
         set
         {
            if (value > 59)
            {
               SetWarning(16384);
            }
            else
               m_nSecond = value;
         }
      }

      /// <summary>
      /// A new object reads 01.01.2000 00:00:00 with day of week 0, so every field starts within
      /// its range.
      /// </summary>
      public TclDateTime()
      {
         m_nYear = 2000;
         m_nMonth = 1;
         m_nDay = 1;
         m_nDayOfWeek = 0;
         m_nHour = 0;
         m_nMinute = 0;
         m_nSecond = 0;
      }
      
      /// <summary>
      /// Copies the raw fields, bypassing every check and warning.
      /// </summary>
      public void CopyFrom(TclDateTime pOther)
      {
         m_nYear      = pOther.m_nYear;
         m_nMonth     = pOther.m_nMonth;
         m_nDay       = pOther.m_nDay;
         m_nDayOfWeek = pOther.m_nDayOfWeek;
         m_nHour      = pOther.m_nHour;
         m_nMinute    = pOther.m_nMinute;
         m_nSecond    = pOther.m_nSecond;
      }

      public override string ToString()
      {
         // The parameterless form always includes seconds.
         return ToString(true);
      }

      /// <summary>
      /// Date and time as "dd.MM.yyyy hh:mm:ss"; without seconds "dd.MM.yyyy hh:mm".
      /// </summary>
      public string ToString(bool bSeconds)
      {
         // D2 and D4 pad with zeros, so a day of 5 prints as 05 and a year of 999 as 0999.
         string strTemp = string.Format("{0:D2}.{1:D2}.{2:D4} {3:D2}:{4:D2}", m_nDay, m_nMonth, m_nYear, m_nHour, m_nMinute);
         if (bSeconds)
         {
            strTemp += string.Format(":{0:D2}", m_nSecond);
         }
         return strTemp;
      }
      
      public UInt16 GetYear()
      {
         return m_nYear;
      }
      public void SetYear(UInt16 nYear)
      {
         // Years below 1980 warn and become 1980; there is no upper limit.
         if (nYear < 1980)
         {
            SetWarning(16384);
            m_nYear = 1980;
         }
         else
            m_nYear = nYear;
      }
   
      public UInt16 GetMonth()
      {
         return m_nMonth;
      }
      public void SetMonth(UInt16 nMonth)
      {
         // Months outside 1 to 12 warn and are clamped to the nearer bound, so 13 becomes 12 and 0
         // becomes 1.
         if (nMonth > 12)
         {
            SetWarning(16384);
            m_nMonth = 12;
         }
         else if (nMonth < 1)
         {
            SetWarning(16384);
            m_nMonth = 1;
         }
         else
            m_nMonth = nMonth;
      }

      public UInt16 GetDay()
      {
         return m_nDay;
      }
      
      public void SetDay(UInt16 nDay)
      {
         // The day is checked only against 1 to 31, whatever the month. Unlike the month, an
         // overlarge day resets to 1 rather than to the top of the range.
         if (nDay > 31)
         {
            SetWarning(16384);
            m_nDay = 1;
         }
         else if (nDay < 1)
         {
            SetWarning(16384);
            m_nDay = 1;
         }
         else
            m_nDay = nDay;
      }
      
      public UInt16 GetDayOfWeek()
      {
         return m_nDayOfWeek;
      }

      public void SetDayOfWeek(UInt16 nDayOfWeek)
      {
         if (nDayOfWeek > 6)
         {
            SetWarning(16384);
         }
         else
            m_nDayOfWeek = nDayOfWeek;
      }

      public UInt16 GetHour()
      {
         return m_nHour;
      }
      
      public void SetHour(UInt16 nHour)
      {
         // The hour is not clamped: the stored value stays as it was and only the warning is
         // raised.
         if (nHour > 23)
         {
            SetWarning(16384);
         }
         else
            m_nHour = nHour;
      }

      public UInt16 GetMinute()
      {
         return m_nMinute;
      }
      
      public void SetMinute(UInt16 nMinute)
      {
         if (nMinute > 59)
         {
            SetWarning(16384);
         }
         else
            m_nMinute = nMinute;
      }

      public UInt16 GetSecond()
      {
         return m_nSecond;
      }
      
      public void SetSecond(UInt16 nSecond)
      {
         if (nSecond > 59)
         {
            SetWarning(16384);
         }
         else
            m_nSecond = nSecond;
      }
   }
}
