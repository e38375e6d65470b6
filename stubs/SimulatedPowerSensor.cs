// Plain stand-in for a power sensor on the simulated signal generator's output: no sensor is
// here. It computes the output power from the generator's I/Q latches.
using System;
using Agilent.Dalvinor.MfgTools.MfgUtils;

namespace Stubs
{
    /// <summary>
    /// A simulated power measurement of the generator's output.
    /// </summary>
    public class SimulatedPowerSensor : Meas
    {
        private const double FullScale = 32767.0;
        private SimulatedSignalGenerator mGenerator;

        public SimulatedPowerSensor(SimulatedSignalGenerator generator)
            : base("Output power", 0.0, 0, 1)
        {
            mGenerator = generator;
        }

        /// <summary>
        /// The output power in dBm: the ARB I/Q data (16-bit form, negative values offset by 65535)
        /// plus the offset DAC values, in counts of full scale, through the modulator's gain
        /// imbalance and quadrature skew, at the generator's amplitude for full scale.
        /// </summary>
        public override double MakeMeas()
        {
            double iDrive = (Decode(mGenerator.ReadLatch("BB: ARB_I_DATA")) + mGenerator.ReadLatch("BB: SPIT_I_OFFSET_DAC")) / FullScale;
            double qDrive = (Decode(mGenerator.ReadLatch("BB: ARB_Q_DATA")) + mGenerator.ReadLatch("BB: SPIT_Q_OFFSET_DAC")) / FullScale;
            double gain = Math.Pow(10.0, mGenerator.GainImbalance_dB / 40.0);
            double skew = mGenerator.QuadratureSkew_deg * Math.PI / 180.0;
            double i = iDrive * gain;
            double q = qDrive / gain;
            double power = i * i + q * q - 2.0 * i * q * Math.Sin(skew);

            MeasValue = mGenerator.Amplitude_dBm + 10.0 * Math.Log10(Math.Max(power, 1e-12));
            return MeasValue;
        }

        private static double Decode(double value)
        {
            return (value > FullScale) ? value - 65535.0 : value;
        }
    }
}
