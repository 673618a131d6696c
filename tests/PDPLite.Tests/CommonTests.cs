using Fenleza.Common;
using Xunit;

// Windows Forms under Mono is not safe to drive from several test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDPLite.Tests
{
    public class CommonTests
    {
        [Fact]
        public void CSVParserSplitsQuotedLine()
        {
            CSVParser p = new CSVParser("12.5,\"Wheat\",,North", ",");
            Assert.Equal(4, p.Count);
            Assert.Equal("12.5", p[0]);
            Assert.Equal("Wheat", p[1]);
            Assert.Equal("", p[2]);
            Assert.Equal("North", p[3]);
        }
    }
}
