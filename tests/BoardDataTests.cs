using Agilent.Dalvinor.MfgTools.MxgUtils;
using Stubs;
using Xunit;

namespace MxgUtils.Tests
{
    public class BoardDataTests
    {
        [Fact]
        public void BoardSerialNumberIsTheSecondFieldOfAnEightFieldReply()
        {
            var dut = new SimulatedSignalGenerator();
            dut.CardData["SUM"] = "11008,6043A00199,1.1.1-1-2-1-0,1,,,0000,";
            dut.CardData["BBG"] = "11008,6043A00199";

            Assert.Equal("6043A00199", MxgUtilities.getBoardSerialNumber(dut, "SUM"));
            Assert.Equal("", MxgUtilities.getBoardSerialNumber(dut, "BBG"));
        }
    }
}
