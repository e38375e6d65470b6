using System.Collections.Generic;
using Agilent.Dalvinor.MfgTools.MxgUtils;
using Xunit;

namespace MxgUtils.Tests
{
    public class ListHelperTests
    {
        [Fact]
        public void InterpolateArrayIsLinearBetweenPointsAndHeldAtTheEnds()
        {
            var freqs = new List<double> { 100, 200, 400 };
            var values = new List<double> { 2.0, 4.0, 0.0 };

            Assert.Equal(3.0, MxgUtilities.interpolateArray(150, freqs, values, 3), 9);
            Assert.Equal(1.0, MxgUtilities.interpolateArray(350, freqs, values, 3), 9);
            Assert.Equal(4.0, MxgUtilities.interpolateArray(200, freqs, values, 3), 9);
            Assert.Equal(2.0, MxgUtilities.interpolateArray(50, freqs, values, 3));
            Assert.Equal(0.0, MxgUtilities.interpolateArray(900, freqs, values, 3));
        }
    }
}
