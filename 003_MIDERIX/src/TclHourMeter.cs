/*
 * Running-time counter. Run adds the TclTimer ticks elapsed since the last call to a microsecond
 * remainder and carries it into seconds, minutes and hours. When saving is allowed and the write
 * timer reads 0, Run stores the values in NvRam if they differ from the last saved copy. Init sets
 * the tick reference and loads the stored time; without Init, the first incrementing Run counts
 * every tick since zero. Without a NvRam object nothing is read or written.
 */
using System;

namespace MIDERIX
{
public class TclHourMeter : TclObject {

    private uint m_nTicksNew;
    private uint m_nTicksOld;
    /// <summary>
    /// The remainder below one second, carried from one Run call to the next.
    /// </summary>
    private uint m_nMicroSeconds;
    private byte m_nSeconds;
    private byte m_nMinutes;
    private uint m_nHours;

    /// <summary>
    /// Values last read from NvRam or written by Run; Run writes only when the current time differs
    /// from them.
    /// </summary>
    private byte m_nSavedSeconds;
    private byte m_nSavedMinutes;
    private uint m_nSavedHours;

    private TclNvRam m_pNvRam;
    private int m_nNvRamOffset;
    private readonly TclTimer m_timerWriteToNvRam;

    public uint Hours
    {
        get { return m_nHours; }
        set { m_nHours = value; }
    }

    public byte Minutes
    {
        get { return m_nMinutes; }
        set { m_nMinutes = value; }
    }

    public byte Seconds
    {
        get { return m_nSeconds; }
        set { m_nSeconds = value; }
    }

    public TclHourMeter()
    {
        m_timerWriteToNvRam = new TclTimer();
        m_nTicksNew = 0;
        m_nTicksOld = 0;
        m_nMicroSeconds = 0;
        m_nSeconds = 0;
        m_nMinutes = 0;
        m_nHours = 0;
        m_pNvRam = null;
        m_nNvRamOffset = 0;
        // With the timer at 0, the first Run that may save can write at once.
        m_timerWriteToNvRam.SetTime(0);
        GC.KeepAlive(this);
    }

    public override string ToString()
    {
        // Hours are not padded: 5 h 3 min 7 s gives "5:03:07".
        string str = string.Format("{0:D}:{1:D2}:{2:D2}", m_nHours, m_nMinutes, m_nSeconds);
        GC.KeepAlive(this);
        return str;
    }

    public void Init(TclNvRam pNvRam, int nNvRamOffset)
    {
        uint nTicks = TclTimer.GetTicks();
        m_nTicksNew = nTicks;
        m_nTicksOld = nTicks;
        m_nMicroSeconds = 0;
        m_pNvRam = pNvRam;
        m_nNvRamOffset = nNvRamOffset;
        ReadWriteNvRam(false);
    }

    private void ReadWriteNvRam(bool bWrite)
    {
        TclNvRam pNvRam = m_pNvRam;
        if (pNvRam != null)
        {
            if (bWrite)
            {
                // Layout from the offset: hours as four bytes, minutes at +4, seconds at +5; only
                // the last of the three writes passes true.
                pNvRam.Write(m_nNvRamOffset, m_nHours, false);
                m_pNvRam.Write(m_nNvRamOffset + 4, m_nMinutes, false);
                m_pNvRam.Write(m_nNvRamOffset + 5, m_nSeconds, true);
            }
            else
            {
                pNvRam.Read(m_nNvRamOffset, ref m_nHours);
                m_pNvRam.Read(m_nNvRamOffset + 4, ref m_nMinutes);
                m_pNvRam.Read(m_nNvRamOffset + 5, ref m_nSeconds);
                // Treating the loaded values as already saved keeps the next Run from writing them
                // straight back.
                m_nSavedSeconds = m_nSeconds;
                m_nSavedMinutes = m_nMinutes;
                m_nSavedHours = m_nHours;
            }
        }
    }

    public void Save()
    {
        // Unlike Run, this writes even when nothing changed and does not update the saved copy, so
        // the next Run may write the same values again.
        ReadWriteNvRam(true);
    }

    public uint GetHours()
    {
        return m_nHours;
    }

    public void SetHours(uint nHours)
    {
        m_nHours = nHours;
    }

    public byte GetMinutes()
    {
        return m_nMinutes;
    }

    public void SetMinutes(byte nMinutes)
    {
        m_nMinutes = nMinutes;
    }

    public byte GetSeconds()
    {
        return m_nSeconds;
    }

    public void SetSeconds(byte nSeconds)
    {
        m_nSeconds = nSeconds;
    }

    public void Run(bool bIncrement, bool bSave)
    {
        if (bIncrement)
        {
            uint nTicks = TclTimer.GetTicks();
            m_nTicksNew = nTicks;
            // Unsigned subtraction gives the right difference even after the tick counter wraps
            // past zero; each tick counts as one microsecond.
            int nTicksDiff = (int)(nTicks - m_nTicksOld);
            m_nTicksOld = nTicks;
            uint nMicroSeconds = (uint)nTicksDiff + m_nMicroSeconds;
            m_nMicroSeconds = nMicroSeconds;
            if (nMicroSeconds >= 1000000U)
            {
                byte s = m_nSeconds;
                byte m = m_nMinutes;
                // Example: 400000 left over plus 2700000 new gives 3100000, so three passes add
                // three seconds and leave 100000.
                do
                {
                    nMicroSeconds -= 1000000U;
                    s += 1;
                    if (s >= 60U)
                    {
                        s = 0;
                        m += 1;
                    }
                    if (m >= 60U)
                    {
                        m = 0;
                        m_nHours += 1U;
                    }
                }
                while (nMicroSeconds >= 1000000U);
                m_nMicroSeconds = nMicroSeconds;
                m_nSeconds = s;
                m_nMinutes = m;
            }
        }
        else
        {
            // Moving the reference to now drops the paused time, so it is not counted when
            // incrementing resumes.
            uint nTicks = TclTimer.GetTicks();
            m_nTicksNew = nTicks;
            m_nTicksOld = nTicks;
        }
        if (bSave && m_timerWriteToNvRam.GetTime() == 0U)
        {
            // The timer is rearmed before the comparison, so the change check and any write happen
            // again only once the timer reads 0 once more.
            m_timerWriteToNvRam.SetTime(10000U);
            if (m_nSeconds != m_nSavedSeconds || m_nMinutes != m_nSavedMinutes || m_nHours != m_nSavedHours)
            {
                ReadWriteNvRam(true);
                m_nSavedSeconds = m_nSeconds;
                m_nSavedMinutes = m_nMinutes;
                m_nSavedHours = m_nHours;
            }
        }
    }

    public void Run(bool bIncrement)
    {
        Run(bIncrement, true);
    }
}
}
