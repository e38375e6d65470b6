/*
 * Checks the library's name lookups and instrument queries: MxgNames strings and how they depend
 * on the firmware revision, the RF or MW kind and its process-wide caching, the bandcross default
 * and baseband option, and the board fields parsed from card data replies.
 */
using Agilent.Dalvinor.MfgTools.MxgUtils;
using Xunit;
using static MxgUtils.Tests.Helpers;

namespace MxgUtils.Tests
{
    public class InstrumentTests
    {
        [Fact]
        public void NamesCarryTheUnitSuffixAndTheAbusNamesFollowTheFirmware()
        {
            var dut = NewDut();
            var names = new MxgNames(dut);
            // FWRev is set after MxgNames is built and the Abus names still follow it, so they
            // read the revision on each access.
            dut.FWRev = "A.05.00_P0038";

            Assert.Equal("CRFS OUTPUT_ATTEN_0", names.AttenLatchName);
            Assert.Equal("SRCC ARB_I_DATA_0", names.ArbIDataDacName);
            Assert.Equal("CRFS LOOP_G1_L", names.LoopGain1Latch);
            Assert.Equal("SRC_TEMP_COMP_DAC", names.TCArrayName);
            Assert.Equal(new[] { "ABUS_+11CHK", "+5VA", "+3.3VA", "ABUS_VCO_TUNE" },
                new[] { names.AbusP12V, names.AbusP5VA, names.AbusP3_3VA, names.AbusVCOTune });
        }

        [Fact]
        public void SupplyNamesSplitAfterP0038AndTheVcoTuneNameAfterP0044()
        {
            var dut = NewDut();
            var names = new MxgNames(dut);

            // At P0044 AbusP12V and AbusP5VA swap their P0038 strings and AbusP3_3VA takes
            // AbusVCOTune's; AbusVCOTune itself changes only at P0045.
            dut.FWRev = "A.05.00_P0044";
            Assert.Equal(new[] { "+5VA", "ABUS_+11CHK", "ABUS_VCO_TUNE", "ABUS_VCO_TUNE" },
                new[] { names.AbusP12V, names.AbusP5VA, names.AbusP3_3VA, names.AbusVCOTune });
            dut.FWRev = "A.05.00_P0045";
            Assert.Equal("ABUS_VCO_VTUNE", names.AbusVCOTune);
        }

        [Fact]
        public void KindOptionAndBandcrossTableComeFromTheInstrument()
        {
            var mw = NewDut(mw: true);
            Assert.True(MxgUtilities.isMw(mw));
            Assert.False(MxgUtilities.isRf(mw));
            // Element 13 of the bandcross defaults differs by kind: 4700000 for MW, 4800000 for
            // RF.
            Assert.Equal(4700000.0, MxgUtilities.GetCalDefaults_SynthBandcrossFreq(mw)[13]);

            var rf = NewDut();
            Assert.True(MxgUtilities.isRf(rf));
            Assert.Equal(4800000.0, MxgUtilities.GetCalDefaults_SynthBandcrossFreq(rf)[13]);

            Assert.Equal(MxgUtilities.BBGenOptionEnum.BBGEN_NONE, MxgUtilities.getBBGenOption(rf));
            rf.Options.Add("651");
            rf.Options.Add("656");
            // With both 651 and 656 present the answer is BBGEN_656.
            Assert.Equal(MxgUtilities.BBGenOptionEnum.BBGEN_656, MxgUtilities.getBBGenOption(rf));
        }

        [Fact]
        public void KindIsCachedForTheProcess()
        {
            Assert.False(MxgUtilities.isMw(NewDut()));

            // This generator is built without NewDut, so the answer cached by the line above
            // stays: despite its MW card data it is reported RF, and no command reaches it.
            var mw = new Stubs.SimulatedSignalGenerator();
            mw.CardData["MW"] = "12001";
            Assert.False(MxgUtilities.isMw(mw));
            Assert.True(MxgUtilities.isRf(mw));
            Assert.Empty(mw.Commands);
        }

        [Fact]
        public void BoardDataComesFromAnEightFieldReplyAndNoneFromAnother()
        {
            var dut = NewDut();
            // Split at commas this reply has eight fields with the fifth empty; ATTN's fifth field
            // is 3, which getOfRev returns, while SUM's empty one gives -1.
            dut.CardData["SUM"] = "11008,6043A00199,1.1.1-1-2-1-0,1,,,0000,";
            dut.CardData["ATTN"] = "11009,6043A00200,1.1.1-1-2-1-0,1,3,,0000,";
            dut.CardData["BBG"] = "11008,6043A00199";

            Assert.Equal(11008, MxgUtilities.getHwId(dut, "SUM"));
            Assert.Equal("6043A00199", MxgUtilities.getBoardSerialNumber(dut, "SUM"));
            Assert.Equal(3, MxgUtilities.getOfRev(dut, "ATTN"));
            Assert.Equal(-1, MxgUtilities.getOfRev(dut, "SUM"));
            // The two-field BBG reply yields -1 for the numbers and an empty serial.
            Assert.Equal(-1, MxgUtilities.getHwId(dut, "BBG"));
            Assert.Equal(-1, MxgUtilities.getOfRev(dut, "BBG"));
            Assert.Equal("", MxgUtilities.getBoardSerialNumber(dut, "BBG"));
        }
    }
}
