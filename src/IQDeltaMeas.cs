using Agilent.Etms.MeasurementDrivers.Interfaces;
using Agilent.Dalvinor.MfgTools.MfgUtils;

namespace Agilent.Dalvinor.MfgTools.MxgUtils
{
    /// <summary>
    /// Class for measuring differences in measurements
    /// </summary>
    public class IQDeltaMeas : Meas
    {
        /// <summary>
        /// Attributes
        /// </summary>
        private IMxgAdjustment mInstrument;
        /// <summary>
        /// The wrapped measurement whose reading the delta routines work from; the constructor
        /// dereferences it, so it must not be null.
        /// </summary>
        private Meas mMeasObj;
        /// <summary>
        /// Fixed at construction; decides which MxgUtilities routine MakeMeas calls.
        /// </summary>
        private MeasTypeDeltaEnum mDeltaMeasEnum;
        private double mMeasMinLimit;
        private double mMeasMaxLimit;
        private double mScaleFactor;
        private double mMeas;


        /// <summary>
        /// minimum limit to adjive for the measuremnt.
        /// </summary>
        public double MeasMinLimit
        {
            get { return mMeasMinLimit; }
            set { mMeasMinLimit = value; }
        }

        /// <summary>
        /// maximum limit to adjive for the measuremnt
        /// </summary>
        public double MeasMaxLimit
        {
            get { return mMeasMaxLimit; }
            set { mMeasMaxLimit = value; }
        }

        /// <summary>
        /// scale factor to the measuremnt
        /// </summary>
        public double ScaleFactor
        {
            get { return mScaleFactor; }
            set { mScaleFactor = value; }
        }

        /// <summary>
        /// setup measurement value
        /// </summary>
        public double setUpMeas
        {
            get { return mMeas; }
            set { mMeas = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Instrument"> - instrument object</param>
        /// <param name="measName"> - measuremnt name</param>
        /// <param name="measObj"> - Meas object</param>
        /// <param name="deltaMeasEnum"> - enum to determine the delta measurement to ttake</param>
        /// <param name="meas"> - measurement values</param>
        /// <param name="measMinLimit"> - minimum limit for measuremnt</param>
        /// <param name="measMaxLimit"> - maximum limit for measuremnt</param>
        /// <param name="scaleFactor"> - scale factor</param>
        public IQDeltaMeas(
            IMxgAdjustment Instrument,
            string measName,
            Meas measObj,
            MeasTypeDeltaEnum deltaMeasEnum,
            double meas,
            double measMinLimit,
            double measMaxLimit,
            double scaleFactor)
            : base(measName, meas, 0, measObj.MeasNumAverages)
        {
            // The base constructor has already read measObj.MeasNumAverages, so a null measObj
            // throws before this line runs.
            mInstrument = Instrument;
            mMeasObj = measObj;
            mDeltaMeasEnum = deltaMeasEnum;
            // Limits and scale factor are passed through unchanged to the delta routine on each
            // MakeMeas, so changes through the properties apply to the next call.
            mMeasMinLimit = measMinLimit;
            mMeasMaxLimit = measMaxLimit;
            mScaleFactor = scaleFactor;
        }

        /// <summary>
        /// Makes the measurement with the given Meas object
        /// </summary>
        private double mDeltaMeasType(
            IMxgAdjustment Instrument,
            Meas measObj,
            double measMinLimit,
            double measMaxLimit,
            double scaleFactor)
        {
            // Only measObj is used here; the limits and scale factor are accepted but do not
            // affect the result.
            return measObj.MakeMeas();
        }

        /// <summary>
        /// Overrides method from class Meas.  Determines which private method to
        /// call based on mDeltaMeasEnum, which is assigned in the constructor.
        /// </summary>
        public override double MakeMeas()
        {
            double returnVal = 0;

            // An enum value with no case leaves returnVal at 0, and that 0 is still stored in
            // MeasValue and returned as if it were a reading.
            switch (mDeltaMeasEnum)
            {
                case MeasTypeDeltaEnum.MEASTYPEDELTA_IDELTA:

                    // The last argument selects the variant: false here, true for the _BB cases
                    // below, which otherwise share the same call.
                    returnVal = MxgUtilities.iqIOffsetDeltaMeas(mInstrument, mMeasObj,
                        mMeasMinLimit, mMeasMaxLimit, mScaleFactor, false);
                    break;

                case MeasTypeDeltaEnum.MEASTYPEDELTA_QDELTA:

                    returnVal = MxgUtilities.iqQOffsetDeltaMeas(mInstrument, mMeasObj,
                        mMeasMinLimit, mMeasMaxLimit, mScaleFactor, false);
                    break;

                case MeasTypeDeltaEnum.MEASTYPEDELTA_GAINDELTA:

                    // Gain-imbalance and quadrature variants take no true/false flag, so they have
                    // no _BB counterpart in this switch.
                    returnVal = MxgUtilities.IqGainImbDeltaMeas(mInstrument, mMeasObj,
                        mMeasMinLimit, mMeasMaxLimit, mScaleFactor);
                    break;

                case MeasTypeDeltaEnum.MEASTYPEDELTA_QUADDELTA:

                    returnVal = MxgUtilities.IqQuadImbDeltaMeas(mInstrument, mMeasObj,
                        mMeasMinLimit, mMeasMaxLimit, mScaleFactor);
                    break;

                // Same I-offset routine as MEASTYPEDELTA_IDELTA; only the trailing true differs.
                case MeasTypeDeltaEnum.MEASTYPEDELTA_IDELTA_BB:

                    returnVal = MxgUtilities.iqIOffsetDeltaMeas(mInstrument, mMeasObj,
                        mMeasMinLimit, mMeasMaxLimit, mScaleFactor, true);
                    break;

                case MeasTypeDeltaEnum.MEASTYPEDELTA_QDELTA_BB:

                    returnVal = MxgUtilities.iqQOffsetDeltaMeas(mInstrument, mMeasObj,
                        mMeasMinLimit, mMeasMaxLimit, mScaleFactor, true);
                    break;
            }

            // Update class variable
            MeasValue = returnVal;

            // MeasValue is overwritten on every call, so it always holds the result of the latest
            // MakeMeas.
            return returnVal;

        } // public override double MakeMeas()
    } // public class IQDeltaMeas : Meas
}
