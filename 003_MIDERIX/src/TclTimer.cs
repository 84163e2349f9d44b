/*
 * A software timer that counts in units of m_nResolution microseconds, measured against one
 * Stopwatch shared by all instances. GetTicks turns the stopwatch reading into microseconds.
 * Update adds the microseconds since the last call to a lap accumulator and turns whole units into
 * a change of m_nTime, upward without limit or downward to zero. Nothing runs in the background:
 * time moves only when Time, GetTime, a comparison operator or GetTimeStamp calls Update.
 * SetEnabled saves the time when the timer is disabled and puts it back through SetTime when it is
 * enabled.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
namespace MIDERIX
{
   public class TclTimer : TclObject
   {
      private uint m_nTicksNew;
      /// <summary>
      /// The microsecond reading at the last Update or SetTime, which is the baseline for the next
      /// elapsed interval.
      /// </summary>
      private uint m_nTicksOld;
      /// <summary>
      /// Microseconds collected that do not yet make up a whole resolution unit.
      /// </summary>
      private uint m_nTicksLap;

      /// <summary>
      /// The count, in resolution units.
      /// </summary>
      private uint m_nTime;
      /// <summary>
      /// Microseconds per unit; the constructor and the setters keep it above zero, because Update
      /// divides by it.
      /// </summary>
      private uint m_nResolution;
      private bool m_bCountUp;
      private bool m_bEnabled;
      /// <summary>
      /// The time saved when the timer is disabled; SetTime sets it to 0 while the timer is
      /// enabled.
      /// </summary>
      private uint m_nTimeDisabled;

      private static bool m_bInitDone = false;
      /// <summary>
      /// Shared by every timer and started lazily by Init, so all instances read the same clock.
      /// </summary>
      private static Stopwatch m_pStopwatch = new Stopwatch();

      public uint Time
      {
         get
         {
            // Reading the property brings the count up to date first.
            Update();
            return m_nTime;
         }

         set
         {
            SetTime(value);
         }
      }

      public uint Resolution
      {
         get
         {
            return m_nResolution;
         }
         set
            {
               if (value == 0)
               {
                  TclException.ThrowArgumentOutOfRange("TclTeamFrame::SetResolution");
               }
               else
                  m_nResolution = value;
            }
      }

      public bool CountUp
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            return m_bCountUp;
         }
         [param: MarshalAs(UnmanagedType.U1)]
         set
         {
            m_bCountUp = value;
         }
      }

      public bool Enabled
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            return m_bEnabled;
         }
         [param: MarshalAs(UnmanagedType.U1)]
         set
         {
            SetEnabled(value);
         }
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public static bool operator == (TclTimer pTimer, uint nTime)
      {
         // Each comparison calls Update before it compares. A null timer makes the pTimer.Update()
         // call throw a NullReferenceException.
         pTimer.Update();
         return (pTimer.m_nTime == nTime);
      }
      [return: MarshalAs(UnmanagedType.U1)]
      public static bool operator != (TclTimer pTimer, uint nTime)
      {
         pTimer.Update();
         return (pTimer.m_nTime != nTime);
      }
      [return: MarshalAs(UnmanagedType.U1)]
      public static bool operator > (TclTimer pTimer, uint nTime)
      {
         pTimer.Update();
         return (pTimer.m_nTime > nTime);
      }
      [return: MarshalAs(UnmanagedType.U1)]
      public static bool operator >= (TclTimer pTimer, uint nTime)
      {
         pTimer.Update();
         return (pTimer.m_nTime >= nTime);
      }
      [return: MarshalAs(UnmanagedType.U1)]
      public static bool operator < (TclTimer pTimer, uint nTime)
      {
         pTimer.Update();
         return (pTimer.m_nTime < nTime);
      }
      [return: MarshalAs(UnmanagedType.U1)]
      public static bool operator <= (TclTimer pTimer, uint nTime)
      {
         pTimer.Update();
         return (pTimer.m_nTime <= nTime);
      }
      
      public TclTimer(uint nResolution, [MarshalAs(UnmanagedType.U1)] bool bCountUp)
      {
         if (nResolution == 0)
         {
            TclException.ThrowArgumentOutOfRange("TclTeamFrame::SetResolution");
         }
         else
            m_nResolution = nResolution;

         m_bCountUp = bCountUp;
         // SetTime runs while m_bEnabled is still false, so it stores 0 as the saved time.
         // SetEnabled(true) then restarts from that 0.
         SetTime(0);
         SetEnabled(true);
      }

      public TclTimer()
      {
         // The default is 1000 microseconds per unit, counting down.
         m_nResolution = 1000;
         m_bCountUp = false;
         
         SetTime(0);
         SetEnabled(true);
      }
      public void SetResolution(uint nResolution)
      {
         if (nResolution == 0)
         {
            TclException.ThrowArgumentOutOfRange("TclTeamFrame::SetResolution");
         }
         else
            m_nResolution = nResolution;
      }
      public uint GetResolution()
      {
         return m_nResolution;
      }

      public void SetCountUp([MarshalAs(UnmanagedType.U1)] bool bCountUp)
      {
         m_bCountUp = bCountUp;
      }
      [return: MarshalAs(UnmanagedType.U1)]
      public bool GetCountUp()
      {
         return m_bCountUp;
      }

      public void SetEnabled([MarshalAs(UnmanagedType.U1)] bool bEnabled)
      {
         if (bEnabled)
         {
            if (!m_bEnabled)
            {
               // A non-zero time saved at disable is restored and the tick baseline is reset, so
               // time spent disabled is not counted. A saved zero keeps the current time.
               uint nTimeDisabled = m_nTimeDisabled;
               if (nTimeDisabled != 0)
               {
                  SetTime(nTimeDisabled);
               }
               else
               {
                  SetTime(m_nTime);
               }
            }
            m_bEnabled = true;
         }
         else
         {
            if (m_bEnabled)
            {
               // Update runs first so the time up to this moment is counted before it is saved.
               Update();
               m_nTimeDisabled = m_nTime;
            }
            m_bEnabled = false;
         }
      }
      [return: MarshalAs(UnmanagedType.U1)]
      public bool GetEnabled()
      {
         return m_bEnabled;
      }
      public static void Init ([MarshalAs(UnmanagedType.U1)] bool bForce)
      {
         // Only starts the stopwatch and never resets it, so calling Init again does not move time
         // already measured.
         if (!m_pStopwatch.IsRunning)
         {
            m_pStopwatch.Start();
         }
         m_bInitDone = true;
      }

      public static uint GetTicks()
      {
         if (!m_bInitDone)
         {
            Init(false);
         }
         // Ticks divided by Frequency gives seconds, and times 1e6 gives microseconds. At a
         // frequency of 10,000,000, a reading of 25,000,000 ticks is 2,500,000. The cast keeps the
         // low 32 bits, so the value wraps about every 71.6 minutes.
         double d = m_pStopwatch.ElapsedTicks; // in Ticks;
         d /= Stopwatch.Frequency;
         d *= 1e6; //in us
         return (uint)(ulong)d;
      }
      
      private void Update()
      {
         if (!m_bInitDone)
         {
            Init(true);
         }
         
         uint nTicksNew = GetTicks();
         uint nTicksOld = m_nTicksOld;
         
         // With no new microseconds since the last call, the timer state stays as it is.
         if (nTicksNew != nTicksOld)
         {
            if (!m_bEnabled)
            {
               // While disabled, no elapsed time is counted and the baseline stays where it was;
               // enabling resets it through SetTime.
               m_nTicksNew = nTicksOld;
               nTicksNew   = nTicksOld;
            }
            else
               m_nTicksNew = nTicksNew;
            
            // Unsigned subtraction also gives the right interval across a wrap of GetTicks: an old
            // reading of 4294967290 and a new one of 5 give 11.
            m_nTicksLap += (nTicksNew - nTicksOld);
            m_nTicksOld = nTicksNew;

            uint nTicksLap = m_nTicksLap;
            uint nResolution = m_nResolution;
            
            if (nTicksLap >= nResolution)
            {
               // The whole units elapsed: a lap of 2350 at resolution 1000 gives 2, and the
               // remaining 350 stays in the lap.
               uint ndiff = (nTicksLap - (nTicksLap % nResolution)) / nResolution;
               m_nTicksLap = (nTicksLap - (nResolution * ndiff));
               
               if (m_bCountUp)
               {
                  m_nTime += ndiff;
               }
               else
               {
                  uint nTime = m_nTime;
                  // Counting down stops at 0 instead of wrapping.
                  if (nTime > ndiff)
                  {
                     m_nTime = nTime - ndiff;
                  }
                  else
                  {
                     m_nTime = 0;
                  }
               }
            }
         }
      }
      public uint GetTime()
      {
         Update();
         return m_nTime;
      }

      public void SetTime(uint nTime)
      {
         m_nTime = nTime;
         // A new baseline, plus a cleared lap, throws away any part of a unit already collected.
         uint nTicks = GetTicks();
         m_nTicksNew = nTicks;
         m_nTicksOld = nTicks;
         m_nTicksLap = 0;
         if (m_bEnabled)
         {
            m_nTimeDisabled = 0;
         }
         else
         {
            // While disabled, the set time is also stored so that enabling restores it.
            m_nTimeDisabled = m_nTime;
         }
      }
      
      /// <summary>
      /// Busy-waits, holding the calling thread for the given number of microseconds.
      /// </summary>
      public static void Delay(uint nMicroSeconds)
      {
         uint nTicksStart = GetTicks();
         
         uint nTicksStop;
         nTicksStop = nMicroSeconds + nTicksStart;
         
         while (GetTicks() < nTicksStop)
         { }
      }

      /// <summary>
      /// Static initializers run in textual order, so m_pStopwatch and m_bInitDone already exist
      /// when this constructor calls GetTicks. The timer counts up in 1000-microsecond units, which
      /// makes GetTimeStamp milliseconds since the class was first used.
      /// </summary>
      protected static TclTimer m_timerTimeStamp = new TclTimer(1000, true);
      public static uint GetTimeStamp()
      {
         TclTimer pTimerTimeStamp = m_timerTimeStamp;
         pTimerTimeStamp.Update();
         return pTimerTimeStamp.m_nTime;
      }
   }
}
