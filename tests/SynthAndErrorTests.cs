/*
 * Checks that synthesizer frequency commands respect the instrument maximum, that lock indicators
 * are decoded from the status latch, and that the instrument error queue is reported and emptied.
 * Each test builds a fresh simulated device, then inspects its recorded commands, latches, queue
 * or captured output.
 */
using System.Linq;
using Agilent.Dalvinor.MfgTools.MxgUtils;
using Xunit;
using static MxgUtils.Tests.Helpers;

namespace MxgUtils.Tests
{
    public class SynthAndErrorTests
    {
        [Fact]
        public void SetSynthFreqSendsTheFrequencyBelowTheMaximum()
        {
            var dut = NewDut();
            dut.MaxFrequency_Hz = 6e9;

            Assert.Equal(6e9, MxgUtilities.getMaxFreq(dut));
            // Passing true adds 1 GHz to the requested frequency, so 2.5e9 is sent as 3.5e9, as
            // the command check below shows.
            Assert.True(MxgUtilities.setSynthFreq(dut, 2.5e9, false));
            Assert.True(MxgUtilities.setSynthFreq(dut, 2.5e9, true));
            Assert.Equal(new[] { "DIAG:SYNT:FREQ 2500000000", "DIAG:SYNT:FREQ 3500000000" },
                dut.Commands.FindAll(c => c.StartsWith("DIAG:SYNT")));
        }

        [Fact]
        public void SetSynthFreqAtOrAboveTheMaximumSendsNothing()
        {
            var dut = NewDut();
            dut.MaxFrequency_Hz = 6e9;

            // The limit is exclusive: exactly 6e9 is rejected. With the offset, 5.5e9 becomes
            // 6.5e9, which is also rejected before any command is sent.
            Assert.False(MxgUtilities.setSynthFreq(dut, 6e9, false));
            Assert.False(MxgUtilities.setSynthFreq(dut, 5.5e9, true));
            Assert.Empty(dut.Commands.FindAll(c => c.StartsWith("DIAG:SYNT")));
        }

        [Fact]
        public void LockStateIsReadFromTheStatusLatch()
        {
            var dut = NewDut();
            dut.WriteLatch(MxgUtilities.StatusLatch, 0x10038);

            // The same latch value drives both the printed summary and each individual indicator
            // getter.
            Assert.Equal("SUM=L OFS=O FRN=L", Capture(() => MxgUtilities.ReportSynthLockState(dut)).Trim());
            Assert.Equal(3, MxgUtilities.GetSumIndicatorValue(dut));
            Assert.Equal(0, MxgUtilities.GetOffsetIndicatorValue(dut));
            Assert.Equal(1, MxgUtilities.GetFracnIndicatorValue(dut));
            // Both 0 and 2 map to "O".
            Assert.Equal(new[] { "O", "U", "O", "L" },
                new[] { 0, 1, 2, 3 }.Select(MxgUtilities.IndicatorToString));
        }

        [Fact]
        public void CheckInstErrorsLogsAndDrainsTheQueue()
        {
            var dut = NewDut();
            dut.ErrorQueue.Enqueue("-222,\"Data out of range\"");
            dut.ErrorQueue.Enqueue("-113,\"Undefined header\"");
            bool found = false;

            // Each queued entry is logged on its own line in the order it was queued, and the
            // queue ends empty.
            string log = Capture(() => found = MxgUtilities.checkInstErrors(dut));

            Assert.True(found);
            Assert.Equal("-222,\"Data out of range\"\n-113,\"Undefined header\"\n", log);
            Assert.Empty(dut.ErrorQueue);
        }

        [Fact]
        public void CheckInstErrorsWithAnEmptyQueueSaysSo()
        {
            var dut = NewDut();
            bool found = true;

            string log = Capture(() => found = MxgUtilities.checkInstErrors(dut));

            Assert.False(found);
            Assert.Equal("No Instrument Errors Found", log.Trim());
            // With an empty queue, no error query is sent, and only the "none found" message is
            // logged.
            Assert.DoesNotContain("SYST:ERR?", dut.Commands);
        }
    }
}
