using Agilent.Dalvinor.MfgTools.MxgUtils;
using Stubs;
using Xunit;

namespace MxgUtils.Tests
{
    public class IqDeltaTests
    {
        private static double IDelta(double iOffsetDac)
        {
            var dut = new SimulatedSignalGenerator();
            var sensor = new SimulatedPowerSensor(dut);
            dut.WriteLatch(MxgUtilities.BBSpitIOffsetDac, iOffsetDac);
            var meas = new IQDeltaMeas(dut, "I delta", sensor, MeasTypeDeltaEnum.MEASTYPEDELTA_IDELTA, 0, -50, 20, 0.5);
            double delta = meas.MakeMeas();
            Assert.Equal(delta, meas.MeasValue);
            return delta;
        }

        [Fact]
        public void IDeltaIsZeroWithoutOffsetAndFollowsTheOffsetSign()
        {
            Assert.Equal(0.0, IDelta(0), 9);
            Assert.True(IDelta(300) > 0);
            Assert.True(IDelta(-300) < 0);
        }
    }
}
