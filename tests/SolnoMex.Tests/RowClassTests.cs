using DBL;
using Xunit;

namespace SolnoMex.Tests
{
    // The row classes that the licence dialogs hand to DBL.DBL: their stamps are read back
    // reordered whatever the time's form.
    public class RowClassTests
    {
        [Fact]
        public void Stamps_with_a_24_hour_time_read_back_with_the_date_reordered()
        {
            var row = new RepTempTradingPnlBSProperty { InsertTime = "05/03/2024 14:30", UpdateTime = "06/03/2024 09:05:00" };
            Assert.Equal(new[] { "2024/03/05 14:30", "2024/03/06 09:05:00" }, new[] { row.InsertTime, row.UpdateTime });
            var node = new RepTempTradingPnlBSTreeProperty { BS_llt = "05/03/2024 14:30", InsertTime = "06/03/2024 09:05" };
            Assert.Equal(new[] { "2024-03-05 14:30", "2024-03-06 09:05" }, new[] { node.BS_llt, node.InsertTime });
        }
    }
}
