using MIDERIX;
using Xunit;

namespace Tests.Miderix
{
    /// <summary>TclLog is one static log: its tests run alone.</summary>
    [CollectionDefinition("TclLog", DisableParallelization = true)]
    public class TclLogCollection
    {
    }

    [Collection("TclLog")]
    public class LogTests
    {
        private static TclLogItem FindLog(TclObject pObject, TclLogItem.ECategory eCategory)
        {
            TclLogItem pFound = null;
            TclLogItem pItem;
            while ((pItem = TclLog.GetOldestLog()) != null)
            {
                if (pFound == null && pItem.GetObject() == pObject && pItem.GetCategory() == eCategory)
                {
                    pFound = new TclLogItem();
                    pFound.CopyFrom(pItem);
                }
            }
            return pFound;
        }

        [Fact]
        public void ErrorAndWarningFlagsAreLoggedAndClearedThroughTheLog()
        {
            TclLog.Clear();
            TclLog.ClearCumulative(TclLogItem.ECategory.Error);
            TclLog.ClearCumulative(TclLogItem.ECategory.Warning);

            // A USB port that cannot open sets error 8 (no adapter is attached here).
            var pUsb = new TclComDeviceUsbPc();
            Assert.False(pUsb.Open(1, true));
            Assert.Equal(8u, pUsb.GetError());
            // A month out of range is clamped and reported as warning 16384.
            var pDate = new TclDateTime();
            pDate.SetMonth(13);
            Assert.Equal((ushort)12, pDate.GetMonth());

            Assert.NotEqual(0u, TclLog.GetCumulative(TclLogItem.ECategory.Error) & 8u);
            Assert.NotEqual(0u, TclLog.GetCumulative(TclLogItem.ECategory.Warning) & 16384u);
            TclLogItem pItem = FindLog(pUsb, TclLogItem.ECategory.Error);
            Assert.NotNull(pItem);
            Assert.Equal(8u, pItem.GetValue());

            // Clearing the logged objects clears their flags.
            TclLog.ClearObjects();
            Assert.Equal(0u, pUsb.GetError());
        }

        [Fact]
        public void ExceptionLeavesCriticalLogEntry()
        {
            TclLog.Clear();
            TclLog.ClearCumulative(TclLogItem.ECategory.CriticalError);

            var e = Assert.Throws<TclException>(() => new TclTimer(0, true));
            Assert.Equal(TclException.EException.ArgumentOutOfRange, e.GetException());
            Assert.Equal(32u, TclLog.GetCumulative(TclLogItem.ECategory.CriticalError));
            Assert.Equal(1, TclLog.GetLogCount());
        }
    }
}
