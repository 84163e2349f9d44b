using System.Diagnostics;
using System.Threading;
using MIDERIX;
using Xunit;

namespace Tests.Miderix
{
    [Collection("TclLog")]
    public class TimerTests
    {
        [Fact]
        public void TimersCountInTheirResolutionAndStopWhenDisabled()
        {
            var timerDown = new TclTimer();            // 1 ms, counting down
            var timerUp = new TclTimer(1000, true);    // 1 ms, counting up
            var sw = Stopwatch.StartNew();
            timerDown.SetTime(30);
            timerUp.SetTime(0);
            while (timerDown.GetTime() != 0 && sw.ElapsedMilliseconds < 5000)
                Thread.Sleep(1);
            Assert.Equal(0u, timerDown.GetTime());
            Assert.True(sw.ElapsedMilliseconds >= 30);
            Assert.True(timerUp.GetTime() >= 30);

            timerUp.SetEnabled(false);
            uint nFrozen = timerUp.GetTime();
            Thread.Sleep(20);
            Assert.Equal(nFrozen, timerUp.GetTime());

            // Disabled at zero, the time spent disabled is not counted either.
            var timerZero = new TclTimer(1000, true);
            timerZero.SetEnabled(false);
            Thread.Sleep(50);
            timerZero.SetEnabled(true);
            Assert.True(timerZero.GetTime() < 25);
        }

        [Fact]
        public void DateTimeClampsValuesOutOfRange()
        {
            var dt = new TclDateTime();
            dt.SetYear(1970);
            dt.SetDay(32);
            dt.SetHour(23);
            dt.SetHour(24);
            Assert.Equal((ushort)1980, dt.GetYear());
            Assert.Equal((ushort)1, dt.GetDay());
            Assert.Equal((ushort)23, dt.GetHour());
        }
    }
}
