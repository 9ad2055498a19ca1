using System.Linq;
using Xunit;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    public class ItemTableTests
    {
        /// <summary>
        /// ZalbeTraInput's static constructor copies these tables in this order; a code in two tables
        /// would keep only the later table's entry.
        /// </summary>
        [Fact]
        public void NoTwoTablesShareACode()
        {
            var tables = new[]
            {
                ColoradoStandardScoreboard.AvailableItems, SwimmingResults.AvailableItems, DivingData.AvailableItems,
                DiveDescription.AvailableItems, SwimmingData.AvailableItems, PoloData.AvailableItems,
                TeamScores.AvailableItems, SynchroData.AvailableItems,
            };
            var shared = tables.SelectMany(t => t.Keys).GroupBy(code => code).Where(g => g.Count() > 1).Select(g => g.Key);
            Assert.Empty(shared);
            Assert.All(tables, t => Assert.NotEmpty(t));
        }
    }
}
