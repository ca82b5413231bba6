/*
 * Checks filterData on seven values, where the ends average fewer samples: the first is (10 + 0 +
 * 5) / 3 = 5. The input array must stay unchanged.
 */
using Xunit;

namespace GalriVo.Tests
{
    public class MovAverageFilterTests
    {
        [Fact]
        public void EachValueIsTheMeanOfTwoBeforeToTwoAfterAndOfFewerAtTheEnds()
        {
            double[] data = { 10, 0, 5, 20, 0, 30, 5 };

            double[] filtered = new MovAverageFilter().filterData(data);

            Assert.Equal(new double[] { 5, 8.75, 7, 11, 12, 13.75, 35 / 3.0 }, filtered);
            Assert.Equal(new double[] { 10, 0, 5, 20, 0, 30, 5 }, data);
        }
    }
}
