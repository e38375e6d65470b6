// Stand-in for the test framework's measurement base class (outside code, not served by any
// registry): only the members that the library calls.
namespace Agilent.Dalvinor.MfgTools.MfgUtils
{
    /// <summary>
    /// Abstract base of a measurement; callers hand in subclasses.
    /// </summary>
    public abstract class Meas
    {
        private double mMeasValue;
        private int mMeasNumAverages;

        protected Meas(string measName, double measValue, int measDelayMs, int measNumAverages)
        {
            mMeasValue = measValue;
            mMeasNumAverages = measNumAverages;
        }

        /// <summary>
        /// The latest reading.
        /// </summary>
        public double MeasValue
        {
            get { return mMeasValue; }
            set { mMeasValue = value; }
        }

        public int MeasNumAverages
        {
            get { return mMeasNumAverages; }
        }

        /// <summary>
        /// Takes a reading and returns it.
        /// </summary>
        public abstract double MakeMeas();
    }
}
