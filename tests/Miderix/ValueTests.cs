using MIDERIX;
using Xunit;

namespace Tests.Miderix
{
    public class ValueTests
    {
        [Fact]
        public void TypedValueKeepsLimitsReportsChangesAndReturnsToDefault()
        {
            var v = new TclValue<int>(TclValueBase.ECategory.Param, "Feed", 50);
            v.SetMin(0);
            v.SetMax(100);

            v.SetValue(150);
            Assert.Equal(100, v.GetValue());
            v.SetValue(-5);
            Assert.Equal(0, v.GetValue());
            Assert.True(v.Changing());
            Assert.True(v.Falling());

            v.UpdateOld();
            Assert.False(v.Changing());
            v.SetValue(70);
            Assert.True(v.Rising());

            v.SetValueToDefault();
            Assert.Equal(50, v.GetValue());
        }
    }
}
