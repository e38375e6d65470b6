/*
 * Tests the I/Q helpers against a simulated generator whose sensor turns the ARB I/Q latches and
 * offset DACs into output power, through gain imbalance and quadrature skew. Covers circle point
 * writes and limits, which impairment moves each delta, RF versus baseband delta behaviour, range
 * logging, the IQDeltaMeas wrapper, DC bias setup and cleanup, and SettingDeltaMeas. Each
 * generator comes from NewDut and is RF.
 */
using System;
using System.Collections.Generic;
using Agilent.Dalvinor.MfgTools.MxgUtils;
using Agilent.Etms.MeasurementDrivers.Interfaces;
using Stubs;
using Xunit;
using static MxgUtils.Tests.Helpers;

namespace MxgUtils.Tests
{
    public class IqTests
    {
        /// <summary>
        /// The RF offset delta leaves this latch at 1; the baseband deltas never write it.
        /// </summary>
        private const string GateHold = "RF: ALC_INT_GATE_HOLD_L";

        [Fact]
        public void CirclePointsWriteTheArbLatchesInOrder()
        {
            // For each point at scale 1.0: first latch and value, then second, in write order.
            // Negative values are stored offset by 65535, so -23170 is 42365 and -32767 is 32768.
            // Points 0 to 7 step around the circle by 45°, with 23170 ≈ 32767 / √2, and point 8 is
            // the origin.
            var expected = new object[,] {
                { "Q", 0, "I", 32767 }, { "I", 23170, "Q", 23170 }, { "I", 0, "Q", 32767 },
                { "Q", 23170, "I", 42365 }, { "Q", 0, "I", 32768 }, { "I", 42365, "Q", 42365 },
                { "I", 0, "Q", 32768 }, { "Q", 42365, "I", 23170 }, { "I", 0, "Q", 0 }, { "I", 10361, "Q", 0 } };
            for (int point = 0; point < 10; point++)
            {
                var dut = NewDut();
                MxgUtilities.IqCirclePoint(dut, point, 0, 1.0);
                Assert.Equal(new[] {
                    new KeyValuePair<string, double>("BB: ARB_" + expected[point, 0] + "_DATA", (int)expected[point, 1]),
                    new KeyValuePair<string, double>("BB: ARB_" + expected[point, 2] + "_DATA", (int)expected[point, 3]) },
                    dut.LatchWrites);
            }
        }

        [Fact]
        public void CirclePointScaleIsClippedWithAnErrorAndAnUnknownPointThrows()
        {
            var dut = NewDut();

            // Scale 2.0 is clipped with a logged error, giving full scale 32767; 0.001 gives 328,
            // matching a floor of 0.01: 32767 × 0.01 = 327.67, rounded.
            string log = Capture(() => MxgUtilities.IqCirclePoint(dut, 0, 0, 2.0));
            Assert.Contains("IQ circle scale factor out of range", log);
            Assert.Equal(32767, dut.ReadLatch("BB: ARB_I_DATA"));
            Capture(() => MxgUtilities.IqCirclePoint(dut, 0, 0, 0.001));
            Assert.Equal(328, dut.ReadLatch("BB: ARB_I_DATA"));

            dut.LatchWrites.Clear();
            Assert.Throws<Exception>(() => MxgUtilities.IqCirclePoint(dut, 10, 0, 1.0));
            Assert.Throws<Exception>(() => MxgUtilities.IqCirclePoint(dut, -1, 0, 1.0));
            Assert.Empty(dut.LatchWrites);
        }

        private static double[] Deltas(Action<SimulatedSignalGenerator> impair)
        {
            var dut = NewDut();
            var sensor = new SimulatedPowerSensor(dut);
            impair(dut);
            return new[] {
                MxgUtilities.IqGainImbDeltaMeas(dut, sensor, -50, 20, 0.5),
                MxgUtilities.IqQuadImbDeltaMeas(dut, sensor, -50, 20, 0.5),
                MxgUtilities.iqIOffsetDeltaMeas(dut, sensor, -50, 20, 0.5, false),
                MxgUtilities.iqQOffsetDeltaMeas(dut, sensor, -50, 20, 0.5, false) };
        }

        [Fact]
        public void EachDeltaFollowsItsOwnImpairment()
        {
            Assert.Equal(new double[4], Deltas(dut => { }));
            double[] gain = Deltas(dut => dut.GainImbalance_dB = 1.0);
            double[] quad = Deltas(dut => dut.QuadratureSkew_deg = 2.0);
            double[] iOffset = Deltas(dut => dut.WriteLatch(MxgUtilities.BBSpitIOffsetDac, 300));
            double[] qOffset = Deltas(dut => dut.WriteLatch(MxgUtilities.BBSpitQOffsetDac, -300));

            Assert.True(gain[0] < 0);
            Assert.Equal(new double[] { 0, 0, 0 }, new[] { gain[1], gain[2], gain[3] });
            Assert.True(quad[1] < 0);
            // Skew leaves the gain delta zero only to nine decimal places, not exactly.
            Assert.Equal(0, quad[0], 9);
            Assert.True(iOffset[2] > 0);
            Assert.Equal(0, iOffset[3]);
            Assert.True(qOffset[3] < 0);
            Assert.Equal(0, qOffset[2]);
        }

        [Fact]
        public void RfDeltasEndHeldAtPointSevenAndBasebandDeltasAddTheReadings()
        {
            var dut = NewDut();
            var sensor = new SimulatedPowerSensor(dut);
            dut.Amplitude_dBm = -10.0;

            Assert.Equal(0.0, MxgUtilities.iqIOffsetDeltaMeas(dut, sensor, -50, 20, 1.0, false));
            Assert.Equal(1.0, dut.ReadLatch(GateHold));
            Assert.Equal(42365, dut.ReadLatch("BB: ARB_Q_DATA"));

            dut.LatchWrites.Clear();
            // At -10 dBm each baseband delta is -20, which matches two full-scale readings of -10
            // dBm added rather than differenced.
            Assert.Equal(-20.0, MxgUtilities.iqIOffsetDeltaMeas(dut, sensor, -50, 20, 1.0, true), 9);
            Assert.Equal(-20.0, MxgUtilities.iqQOffsetDeltaMeas(dut, sensor, -50, 20, 1.0, true), 9);
            Assert.DoesNotContain(dut.LatchWrites, w => w.Key == GateHold);
        }

        [Fact]
        public void ReadingsOutsideTheLimitsAreLoggedAndTheDeltaStillReturned()
        {
            var dut = NewDut();
            var sensor = new SimulatedPowerSensor(dut);
            dut.WriteLatch(MxgUtilities.BBSpitIOffsetDac, 300);

            foreach (Func<double, double> delta in new Func<double, double>[] {
                max => MxgUtilities.IqGainImbDeltaMeas(dut, sensor, -50, max, 0.5),
                max => MxgUtilities.IqQuadImbDeltaMeas(dut, sensor, -50, max, 0.5),
                max => MxgUtilities.iqIOffsetDeltaMeas(dut, sensor, -50, max, 0.5, false),
                max => MxgUtilities.iqQOffsetDeltaMeas(dut, sensor, -50, max, 0.5, true) })
            {
                // Within the -50 to 20 limits nothing is logged. With the maximum lowered to -20
                // the readings exceed it, only a range message is written, and the returned delta
                // is unchanged.
                double inRange = 0, outOfRange = 0;
                Assert.Equal("", Capture(() => inRange = delta(20)));
                Assert.Equal("Measurement range violation.", Capture(() => outOfRange = delta(-20)).Trim());
                Assert.Equal(inRange, outOfRange);
            }
        }

        [Fact]
        public void IqDeltaMeasMakesTheSelectedDeltaAndKeepsIt()
        {
            var dut = NewDut();
            var sensor = new SimulatedPowerSensor(dut);
            dut.GainImbalance_dB = 0.5;
            dut.QuadratureSkew_deg = 1.0;
            dut.WriteLatch(MxgUtilities.BBSpitIOffsetDac, 200);
            dut.WriteLatch(MxgUtilities.BBSpitQOffsetDac, -100);
            var direct = new Dictionary<MeasTypeDeltaEnum, double> {
                [MeasTypeDeltaEnum.MEASTYPEDELTA_IDELTA] = MxgUtilities.iqIOffsetDeltaMeas(dut, sensor, -50, 20, 0.5, false),
                [MeasTypeDeltaEnum.MEASTYPEDELTA_QDELTA] = MxgUtilities.iqQOffsetDeltaMeas(dut, sensor, -50, 20, 0.5, false),
                [MeasTypeDeltaEnum.MEASTYPEDELTA_GAINDELTA] = MxgUtilities.IqGainImbDeltaMeas(dut, sensor, -50, 20, 0.5),
                [MeasTypeDeltaEnum.MEASTYPEDELTA_QUADDELTA] = MxgUtilities.IqQuadImbDeltaMeas(dut, sensor, -50, 20, 0.5),
                [MeasTypeDeltaEnum.MEASTYPEDELTA_IDELTA_BB] = MxgUtilities.iqIOffsetDeltaMeas(dut, sensor, -50, 20, 0.5, true),
                [MeasTypeDeltaEnum.MEASTYPEDELTA_QDELTA_BB] = MxgUtilities.iqQOffsetDeltaMeas(dut, sensor, -50, 20, 0.5, true) };
            // All impairments are set so the six direct deltas differ, letting the loop below show
            // that each type maps to its own delta.
            Assert.Equal(6, new HashSet<double>(direct.Values).Count);

            foreach (MeasTypeDeltaEnum type in Enum.GetValues<MeasTypeDeltaEnum>())
            {
                var meas = new IQDeltaMeas(dut, type.ToString(), sensor, type, 0, -50, 20, 0.5);
                // Exact equality relies on the simulated sensor giving the same reading for the
                // same latch state on every call.
                Assert.Equal(direct[type], meas.MakeMeas());
                Assert.Equal(direct[type], meas.MeasValue);
            }
        }

        [Fact]
        public void DcBiasWithABasebandOptionRunsTheTestWaveformOnTheDualArb()
        {
            var dut = NewDut();
            dut.Options.Add("656");

            // With option 656, the first setup generates the test waveform, selects it, resets the
            // offset phase and turns the bias search on. It also sets run-time scaling to 80 and
            // the dual ARB on, and returns false.
            Assert.False(MxgUtilities.iqDcBiasSetup(dut, true, 80.0));
            Assert.Equal(new[] { ":RAD:ARB:GEN:TEST:WAV", "RAD:ARB:WAV 'WFM1:SINE_TEST_WFM'", ":RAD:ARB:BAS:FREQ:OFFS:PHASE:RES", "DIAG:POW:ALC:SEARCH:BIAS ON" }, dut.Commands);
            Assert.Equal(80.0, dut.ArbRunTimeScalingPercent);
            Assert.Equal(MxgRfSrcArbState.ON, dut.DualArbState);
            // A second setup returns true and, the waveform now being in memory, does not generate
            // it again.
            Assert.True(MxgUtilities.iqDcBiasSetup(dut, true, 80.0));
            Assert.Single(dut.Commands, ":RAD:ARB:GEN:TEST:WAV");

            dut.Commands.Clear();
            Assert.False(MxgUtilities.iqDcBiasCleanup(dut, true));
            Assert.Equal(MxgRfSrcArbState.OFF, dut.DualArbState);
            Assert.Equal(new[] { "DIAG:POW:ALC:SEARCH:BIAS OFF" }, dut.Commands);
        }

        [Fact]
        public void DcBiasWithoutABasebandOptionSwitchesDmAndOnlyTheSearchWithoutTheFlag()
        {
            var dut = NewDut();

            // Without a baseband option, setup and cleanup switch DM around the bias search, and
            // the latch writes run 1, 0, 0, 1, the first on IQ_EXT_IN_MOD_DISABLE.
            Assert.False(MxgUtilities.iqDcBiasSetup(dut, true, 80.0));
            Assert.False(MxgUtilities.iqDcBiasCleanup(dut, true));
            Assert.Equal(new[] { "DM:STATE ON", "DIAG:POW:ALC:SEARCH:BIAS ON", "DM:STATE OFF", "DIAG:POW:ALC:SEARCH:BIAS OFF" }, dut.Commands);
            Assert.Equal(new double[] { 1, 0, 0, 1 }, dut.LatchWrites.ConvertAll(w => w.Value));
            Assert.Equal("BB: IQ_EXT_IN_MOD_DISABLE", dut.LatchWrites[0].Key);

            // With option 651 and the flag false, only the two bias search commands go out and the
            // dual ARB is left off.
            dut.Options.Add("651");
            dut.Commands.Clear();
            MxgUtilities.iqDcBiasSetup(dut, false, 80.0);
            MxgUtilities.iqDcBiasCleanup(dut, false);
            Assert.Equal(new[] { "DIAG:POW:ALC:SEARCH:BIAS ON", "DIAG:POW:ALC:SEARCH:BIAS OFF" }, dut.Commands);
            Assert.Equal(MxgRfSrcArbState.OFF, dut.DualArbState);
        }

        [Fact]
        public void SettingDeltaMeasDiffersTheReadingsAndRestoresTheSetting()
        {
            var dut = NewDut();
            var sensor = new SimulatedPowerSensor(dut);
            MxgUtilities.IqCirclePoint(dut, 0, 0, 0.5);
            dut.WriteLatch(MxgUtilities.BBSpitIOffsetDac, 100);
            double low = sensor.MakeMeas();
            dut.WriteLatch(MxgUtilities.BBSpitIOffsetDac, 200);
            double high = sensor.MakeMeas();
            dut.LatchWrites.Clear();

            double delta = MxgUtilities.SettingDeltaMeas(sensor, new LatchSetting(dut, MxgUtilities.BBSpitIOffsetDac), 100);

            Assert.Equal(high - low, delta);
            Assert.True(delta > 0);
            Assert.Equal(new double[] { 100, 200 }, dut.LatchWrites.ConvertAll(w => w.Value));
        }
    }
}
