// Plain stand-in for a DAC setting that an adjustment routine hands in: one latch of the
// instrument, in device units.
using Agilent.Dalvinor.MfgTools.MfgUtils;
using Agilent.Etms.MeasurementDrivers.Interfaces;

namespace Stubs
{
    public class LatchSetting : Setting
    {
        private IMxgAdjustment mDut;
        private string mLatchName;

        public LatchSetting(IMxgAdjustment dut, string latchName)
        {
            mDut = dut;
            mLatchName = latchName;
        }

        public override double ReadSetting()
        {
            return mDut.ReadLatch(mLatchName);
        }

        public override void ApplySetting(double setting)
        {
            mDut.WriteLatch(mLatchName, setting);
        }
    }
}
