/*
 * Exercises the attenuator helpers against the simulated generator: the latch and code written for
 * each kind, the rejection of unsupported values, how SetAttenHold steps the amplitude and holds,
 * the cal array names by step and kind, and the TC DAC write. Every test takes its generator from
 * NewDut, which clears the cached kind, so the RF or MW answer comes from that test's own card
 * data.
 */
using System;
using System.Collections.Generic;
using Agilent.Dalvinor.MfgTools.MxgUtils;
using Xunit;
using static MxgUtils.Tests.Helpers;

namespace MxgUtils.Tests
{
    public class AttenuatorTests
    {
        [Fact]
        public void AttenControlWritesTheCodeToTheLatchOfTheKind()
        {
            var rf = NewDut();
            Assert.True(MxgUtilities.attenControl(rf, 30));
            Assert.True(MxgUtilities.rfAttenControl(rf, -1));
            // -1 is accepted on the RF kind and writes 254; both codes land on RF: ATTEN in call
            // order.
            Assert.Equal(new[] { new KeyValuePair<string, double>("RF: ATTEN", 57), new KeyValuePair<string, double>("RF: ATTEN", 254) }, rf.LatchWrites);

            // MW card data makes the library take the MW kind, so the code goes to MW: ATTEN
            // instead.
            var mw = NewDut(mw: true);
            Assert.True(MxgUtilities.attenControl(mw, 40));
            Assert.Equal(16, mw.ReadLatch("MW: ATTEN"));
        }

        [Fact]
        public void UnsupportedAttenuationWritesNothingAndLogsTwoErrors()
        {
            var dut = NewDut();
            // -1 is rejected here on MW although RF accepts it; 7 and 135 fail on RF, 120 on MW.
            foreach (Func<bool> call in new Func<bool>[] {
                () => MxgUtilities.rfAttenControl(dut, 7),
                () => MxgUtilities.rfAttenControl(dut, 135),
                () => MxgUtilities.mwAttenControl(dut, -1),
                () => MxgUtilities.mwAttenControl(dut, 120) })
            {
                bool result = true;
                string log = Capture(() => result = call());
                Assert.False(result);
                // n occurrences split the log into n + 1 parts, so this counts exactly two error
                // lines.
                Assert.Equal(2, log.Split("ERROR in MxgUtilities.").Length - 1);
                Assert.Contains("Invalid Attenuator value", log);
            }
            Assert.Empty(dut.LatchWrites);
        }

        [Fact]
        public void SetAttenHoldStepsTheAmplitudeToTheTargetAndHolds()
        {
            var dut = NewDut();
            dut.AttenHoldState = true;

            MxgUtilities.SetAttenHold(dut, 20);

            Assert.Equal(-10.0, dut.Amplitude_dBm);
            Assert.True(dut.AttenHoldState);
            // Unheld, 5 dBm would give floor(5 / 5) × 5 = 5 dB, so still reading 20 shows the
            // hold.
            dut.Amplitude_dBm = 5.0;
            Assert.Equal(20.0, dut.AttenLevel_dB);
        }

        [Fact]
        public void SetAttenHoldWithANegativeTargetReleasesAndAnUnreachableOneThrows()
        {
            var dut = NewDut();
            dut.AttenHoldState = true;
            MxgUtilities.SetAttenHold(dut, -1);
            Assert.Equal(10.0, dut.Amplitude_dBm);
            Assert.False(dut.AttenHoldState);

            Assert.Throws<Exception>(() => MxgUtilities.SetAttenHold(dut, 60));
            // After the throw the hold stays off.
            Assert.False(dut.AttenHoldState);
        }

        [Fact]
        public void CalArrayNamesFollowTheStepAndKind()
        {
            var rf = NewDut();
            // Step 2 names the 10 dB array; the op amp name differs with and without a generator,
            // step 3 naming 3DB alone and 15DB with one.
            Assert.Equal("RF: ATTEN 10DB", MxgUtilities.getAttenArrayName(rf, 2));
            Assert.Equal("RF: ATTEN BYPASS", MxgUtilities.getAttenArrayName(rf, -1));
            Assert.Equal("RF: OPAMP ATTEN 3DB", MxgUtilities.getOpAmpAttenArrayName(3));
            Assert.Equal("RF: OPAMP ATTEN 15DB", MxgUtilities.getOpAmpAttenArrayName(rf, 3));
            Assert.Equal("RF: ATTEN 0DB ANALOG TC", MxgUtilities.getTCAttenArrayName(0));
            Assert.Equal("RF: ATTEN 10DB TC", MxgUtilities.getTCAttenArrayName(10));
            Assert.Equal("RF: ATTEN BYPASS TC", MxgUtilities.getTCAttenArrayName(-5));

            var mw = NewDut(mw: true);
            Assert.Equal("MW: ATTEN 10DB", MxgUtilities.getAttenArrayName(mw, 2));
            // The same step -1 names BYPASS on RF but 0DB on MW.
            Assert.Equal("MW: ATTEN 0DB", MxgUtilities.getAttenArrayName(mw, -1));
        }

        [Fact]
        public void NegativeOpAmpStepIsRejected()
        {
            Assert.Throws<ArgumentException>(() => MxgUtilities.getOpAmpAttenArrayName(-1));
            Assert.Throws<ArgumentException>(() => MxgUtilities.getOpAmpAttenArrayName(NewDut(), -1));
        }

        [Fact]
        public void SetTCDacWritesTheCalValueForAttenuatorAndFrequency()
        {
            var dut = NewDut();
            dut.CalArrays["RF: ATTEN 10DB TC"] = new List<double> { 1.0, 1.25, 1.5 };

            Assert.Equal(1.25, MxgUtilities.SetTCDac(dut, 1, 10));
            // Assert.Single also shows that the TC DAC is the only latch written.
            Assert.Equal(new KeyValuePair<string, double>("RF: ALC_TC_ADJ_DAC", 1.25), Assert.Single(dut.LatchWrites));
        }
    }
}
