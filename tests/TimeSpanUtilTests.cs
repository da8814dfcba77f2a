using System;
using IxteTix;
using Xunit;
using Assert = Xunit.Assert;

namespace IxteTixTests
{
    // Durations as the Talneno page reads and shows them (8-hour days, 40-hour weeks).
    public class TimeSpanUtilTests
    {
        private readonly TimeSpanUtil m_tsu = new TimeSpanUtil(480, 2400);

        [Theory]
        [InlineData("1.5 hours", 90)]
        [InlineData("3d", 1440)]
        [InlineData("2 w", 4800)]
        [InlineData("45 minutes", 45)]
        [InlineData("2", 120)]
        [InlineData("", 0)]
        public void DurationsAreParsedInTheirUnits(string text, int minutes)
        {
            Assert.Equal(minutes, m_tsu.DurationFromString(ref text));
        }

        [Fact]
        public void AnUnknownUnitOrNoNumberIsNotADuration()
        {
            string fortnight = "2 fortnights", words = "some time";
            TimeSpan ts = TimeSpan.FromMinutes(7);

            Assert.False(m_tsu.TimeSpanFromString(fortnight, ref ts));
            Assert.Equal(TimeSpan.FromMinutes(7), ts);
            Assert.Equal(-1, m_tsu.DurationFromString(ref words));
        }

        [Theory]
        [InlineData(0, "0 hours")]
        [InlineData(90, "1.5 hours")]
        [InlineData(480, "1 day")]
        [InlineData(720, "1.5 days")]
        [InlineData(4800, "2 weeks")]
        [InlineData(7, "7 minutes")]
        [InlineData(67, "67 minutes")]
        public void DurationsAreShownInTheLargestWholeUnit(int minutes, string shown)
        {
            Assert.Equal(shown, m_tsu.DurationToString(minutes, TimeSpanUtil.ZERO_DUR.ZERO_IS_ZERO));
        }
    }
}
