/*
 * Supplies the fixed identifier strings that adjustment code uses to address an instrument:
 * calibration array names (the "SRC_" properties), hardware latch and DAC names under the "SRCC"
 * and "CRFS" prefixes, and analog-bus node names. The constructor stores the device and sets both
 * name suffixes, which the SRCC and CRFS getters append on every read, so those names end in "_0".
 * A few analog-bus getters read the device's firmware revision on every call and pick a node name
 * by whether that revision sorts at or before a threshold string. Nothing in the class writes its
 * fields after the constructor.
 */
using System;

using Agilent.Etms.MeasurementDrivers.Interfaces;
using Agilent.CalTest.MeasurementDrivers.SS.Interfaces;

namespace Agilent.Dalvinor.MfgTools.MxgUtils
{
    public class MxgNames
    {
        /// <summary>
        /// Device handle read only by the firmware-dependent analog-bus getters. They cast it to
        /// IInstrument to read FWRev, so a device that does not implement IInstrument throws
        /// InvalidCastException there, and a null device throws NullReferenceException when FWRev
        /// is read.
        /// </summary>
        private IMxgAdjustment mDut;

        /// <summary>
        /// Calibration array names start with "SRC_" and take no suffix, so they are identical for
        /// every instance whatever the constructor sets.
        /// </summary>
        public string FrequencyIndexArrayName
        {
            get { return "SRC_FREQUENCY_INDEX"; }
        }
        public string IQFrequencyIndexArrayName
        {
            get { return "SRC_IQ_FREQUENCY_INDEX"; }
        }
        public string NomVernierPowerArrayName
        {
            get { return "SRC_NOM_VERNIER_POWER"; }
        }
        public string RefDacAtNomVernArrayName
        {
            get { return "SRC_REF_DAC_NOM_VERNIER"; }
        }
        public string AttenFlatnessArrayName
        {
            get { return "SRC_ATTEN_FLATNESS"; }
        }
        public string AttenSelectionArrayName
        {
            get { return "SRC_ATTEN_LATCH"; }
        }
        public string AttenBaseArrayName
        {
            get { return "SRC_ATTEN_BASE"; }
        }
        public string IGainDacCorrArrayName
        {
            get { return "SRC_IQ_I_GAIN_DAC_CORRECTION"; }
        }
        public string QGainDacCorrArrayName
        {
            get { return "SRC_IQ_Q_GAIN_DAC_CORRECTION"; }
        }
        public string IQQuadratureArrayName
        {
            get { return "SRC_IQ_QUAD"; }
        }
        public string IQGainImbalanceArrayName
        {
            get { return "SRC_IQ_GAIN_IMB"; }
        }
        public string IOffsetArrayName
        {
            get { return "SRC_IQ_I_OFFSET"; }
        }
        public string QOffsetArrayName
        {
            get { return "SRC_IQ_Q_OFFSET"; }
        }
        public string IQPrelevelRefArrayName
        {
            get { return "SRC_IQ_PRELEVEL_REF"; }
        }
        public string IQRFRmsTargetArrayName
        {
            get { return "SRC_IQ_RF_RMS_TARGET"; }
        }
        /// <summary>
        /// Each open-loop name below differs from its closed-loop partner only by the "_OPEN_LOOP"
        /// ending. The mod bias and mod offset arrays follow the same pattern.
        /// </summary>
        public string AT3AttenName
        {
            get { return "SRC_AT3_ATTEN"; }
        }
        public string AT3AttenOpenLoopName
        {
            get { return "SRC_AT3_ATTEN_OPEN_LOOP"; }
        }
        public string AT12AttenName
        {
            get { return "SRC_AT12_TOPS_ATTEN"; }
        }
        public string AT12AttenOpenLoopName
        {
            get { return "SRC_AT12_TOPS_ATTEN_OPEN_LOOP"; }
        }
        public string TCArrayName
        {
            get { return "SRC_TEMP_COMP_DAC"; }
        }
        public string RefDacArrayName
        {
            get { return "SRC_REF_DAC"; }
        }
        public string RefDacBaseArrayName
        {
            get { return "SRC_REF_DAC_BASE"; }
        }
        public string DetectorArrayName
        {
            get { return "SRC_DETECTOR_POWER"; }
        }
        public string LowNoiseDeltaArrayName
        {
            get { return "SRC_LOW_NOISE_DELTA"; }
        }
        public string AbusCorrArrayName
        {
            get { return "SRC_ABUS_CORRECTION"; }
        }
        public string LogOffsetDacArrayName
        {
            get { return "SRC_LOG_OFFSET_DAC"; }
        }
        public string ModBiasDacArrayName
        {
            get { return "SRC_MOD_BIAS_DAC"; }
        }
        public string ModOffsetNomArrayName
        {
            get { return "SRC_MOD_OFFSET_NOMINAL"; }
        }
        public string ModBiasDacArrayOpenLoopName
        {
            get { return "SRC_MOD_BIAS_DAC_OPEN_LOOP"; }
        }
        public string ModOffsetNomArrayOpenLoopName
        {
            get { return "SRC_MOD_OFFSET_NOMINAL_OPEN_LOOP"; }
        }
        public string BulkRDacArrayName
        {
            get { return "SRC_BULKR_DAC"; }
        }
        public string DetectorOffsetDacArrayName
        {
            get { return "SRC_DETECTOR_OFFSET_DAC"; }
        }
        /// <summary>
        /// Returns the same string as IQPrelevelRefArrayName, so both properties address one array.
        /// </summary>
        public string IQPrelevelArrayName
        {
            get { return "SRC_IQ_PRELEVEL_REF"; }
        }
        public string AlcBoostArrayName
        {
            get { return "SRC_IQ_BOOST"; }
        }
        public string AT1DefaultArrayName
        {
            get { return "SRC_AT1_DEFAULT"; }
        }
        public string AT2DefaultArrayName
        {
            get { return "SRC_AT2_DEFAULT"; }
        }
        public string AT3DefaultArrayName
        {
            get { return "SRC_AT3_DEFAULT"; }
        }
        public string T1DefaultArrayName
        {
            get { return "SRC_TOPS1_DEFAULT"; }
        }
        public string T2DefaultArrayName
        {
            get { return "SRC_TOPS2_DEFAULT"; }
        }
        public string AT12TopsDefaultArrayName
        {
            get { return "SRC_AT12_TOPS_DEFAULT"; }
        }
        public string VCOIndexArrayName
        {
            get { return "SRC_VCO_INDEX"; }
        }
        public string KVArrayName
        {
            get { return "SRC_SYNTH_KV"; }
        }
        public string ALCDB_VArrayName
        {
            get { return "SRC_ALC_DBPERV"; }
        }
        /// <summary>
        /// Names under the "SRCC" prefix append mCarrierSuffix. With the constructor's value this
        /// yields, for example, "SRCC ARB_I_DATA_0".
        /// </summary>
        public string ArbIDataDacName
        {
            get { return "SRCC ARB_I_DATA" + mCarrierSuffix; }
        }
        public string ArbQDataDacName
        {
            get { return "SRCC ARB_Q_DATA" + mCarrierSuffix; }
        }
        public string IQDacDigitalMux
        {
            get { return "SRCC IQ_DAC_DIGITAL_MUX" + mCarrierSuffix; }
        }
        public string IQFeldsparGainRatio
        {
            get { return "SRCC FELDSPAR_GAIN_RATIO" + mCarrierSuffix; }
        }
        public string IFeldsparGain
        {
            get { return "SRCC FELDSPAR_I_GAIN" + mCarrierSuffix; }
        }
        public string QFeldsparGain
        {
            get { return "SRCC FELDSPAR_Q_GAIN" + mCarrierSuffix; }
        }
        public string IQVirtualGain
        {
            get { return "SRCC VIRTUAL_GAIN" + mCarrierSuffix; }
        }
        /// <summary>
        /// Names under the "CRFS" prefix append mMxgSuffix instead, e.g. "CRFS PRESTO_QUAD_DAC_0".
        /// Both suffixes are "_0", but changing one affects only its own group of names.
        /// </summary>
        public string IQQuadDacName
        {
            get { return "CRFS PRESTO_QUAD_DAC" + mMxgSuffix; }
        }
        public string IQVBLODacName
        {
            get { return "CRFS PRESTO_VBLO_DAC" + mMxgSuffix; }
        }
        public string IGainDacName
        {
            get { return "SRCC IQ_I_GAIN_DAC" + mCarrierSuffix; }
        }
        public string QGainDacName
        {
            get { return "SRCC IQ_Q_GAIN_DAC" + mCarrierSuffix; }
        }
        public string IOffsetDacName
        {
            get { return "SRCC OFFSET_DAC_I" + mCarrierSuffix; }
        }
        public string QOffsetDacName
        {
            get { return "SRCC OFFSET_DAC_Q" + mCarrierSuffix; }
        }
        /// <summary>
        /// Returns an empty string with no suffix, unlike the other latch names around it.
        /// </summary>
        public string FilterSelect
        {
            // N5181 does not use a FilterSelect switch...
            get { return ""; }
        }
        public string SW3Latch
        {
            get { return "CRFS SW3_CTL" + mMxgSuffix; }
        }
        public string SW15Latch
        {
            get { return "CRFS SW15_CTL" + mMxgSuffix; }
        }
        public string PrelevelDacName
        {
            get { return "CRFS PRESTO_LO_LEVEL_DAC" + mMxgSuffix; }
        }
        public string AlcRefDacName
        {
            get { return "CRFS PRESTO_ALC_REF_DAC" + mMxgSuffix; }
        }
        public string BulkRDacNAme
        {
            get { return "CRFS PRESTO_ALC_BULK_R_DAC" + mMxgSuffix; }
        }
        public string DetOffDacName
        {
            get { return "CRFS PRESTO_ALC_DET_OFS_DAC" + mMxgSuffix; }
        }
        public string LogOffDacName
        {
            get { return "CRFS PRESTO_ALC_LOG_OFFSET_DAC" + mMxgSuffix; }
        }
        public string AttenLatchName
        {
            get { return "CRFS OUTPUT_ATTEN" + mMxgSuffix; }
        }
        public string AlcOpenLoopLatchHi
        {
            get { return "CRFS ALC_OPEN_LOOP" + mMxgSuffix; }
        }
        public string AlcRFBlankLatchLo
        {
            get { return "CRFS ALC_BLANK" + mMxgSuffix; }
        }
        public string AlcModOffsetDacName
        {
            get { return "CRFS PRESTO_ALC_MOD_OFFSET_DAC" + mMxgSuffix; }
        }
        public string AlcModBiasDacName
        {
            get { return "CRFS PRESTO_ALC_MOD_BIAS_DAC" + mMxgSuffix; }
        }
        public string AlcIntHoldLatchName
        {
            get { return "CRFS ALC_INT_GATE_HOLD" + mMxgSuffix; }
        }
        public string AlcSpeedupLatchName
        {
            get { return "CRFS ALC_SPEED_CONTROL" + mMxgSuffix; }
        }
        public string TCLatchName
        {
            get { return "CRFS PRESTO_ALC_TC_ADJUST_DAC" + mMxgSuffix; }
        }
        public string AttenRouting
        {
            get { return "CRFS OUTPUT_ATTEN_ROUTING" + mMxgSuffix; }
        }
        public string IPOffsetDacName
        {
            get { return "CRFS PRESTO_I_P_OFFSET_DAC" + mMxgSuffix; }
        }
        public string INOffsetDacName
        {
            get { return "CRFS PRESTO_I_N_OFFSET_DAC" + mMxgSuffix; }
        }
        public string QPOffsetDacName
        {
            get { return "CRFS PRESTO_Q_P_OFFSET_DAC" + mMxgSuffix; }
        }
        public string QNOffsetDacName
        {
            get { return "CRFS PRESTO_Q_N_OFFSET_DAC" + mMxgSuffix; }
        }
        public string HWControlReg1
        {
            get { return "CRFS HW_CONTROL_REG1" + mMxgSuffix; }
        }
        public string HWControlReg2
        {
            get { return "CRFS HW_CONTROL_REG2" + mMxgSuffix; }
        }
        public string HWControlReg3
        {
            get { return "CRFS HW_CONTROL_REG3" + mMxgSuffix; }
        }
        public string HWControlReg4
        {
            get { return "CRFS HW_CONTROL_REG4" + mMxgSuffix; }
        }
        public string HWControlReg5
        {
            get { return "CRFS HW_CONTROL_REG5" + mMxgSuffix; }
        }
        public string LDFreq
        {
            get { return "CRFS PRESTO_LDFREQ" + mMxgSuffix; }
        }
        public string StartFreq
        {
            get { return "CRFS PRESTO_START_FREQ" + mMxgSuffix; }
        }
        public string AT1Name
        {
            get { return "CRFS POST_MOD_ATTEN1" + mMxgSuffix; }
        }
        public string AT2Name
        {
            get { return "CRFS POST_MOD_ATTEN2" + mMxgSuffix; }
        }
        public string AT3Name
        {
            get { return "CRFS POST_MOD_ATTEN3" + mMxgSuffix; }
        }
        public string T1Name
        {
            get { return "CRFS TOPS_ATTEN1" + mMxgSuffix; }
        }
        public string T2Name
        {
            get { return "CRFS TOPS_ATTEN2" + mMxgSuffix; }
        }
        /// <summary>
        /// The four loop gain latch names carry the CRFS prefix but no suffix, so they stay the
        /// same if mMxgSuffix is changed.
        /// </summary>
        public string LoopGain1Latch
        {
            get { return "CRFS LOOP_G1_L"; }
        }
        public string LoopGain2Latch
        {
            get { return "CRFS LOOP_G2_H"; }
        }
        public string LoopGain3Latch
        {
            get { return "CRFS LOOP_G3_L"; }
        }
        public string LoopGain4Latch
        {
            get { return "CRFS LOOP_G4_H"; }
        }
        /// <summary>
        /// Analog-bus node names take neither prefix nor suffix and are returned exactly as
        /// written.
        /// </summary>
        public string AbusI
        {
            get { return "ABUS_I_P"; }
        }
        public string AbusIBar
        {
            get { return "ABUS_I_N"; }
        }
        public string AbusQ
        {
            get { return "ABUS_Q_P"; }
        }
        public string AbusQBar
        {
            get { return "ABUS_Q_N"; }
        }
        public string AbusAlcIntegrator
        {
            get { return "ABUS_ALC_LOOP_INT"; }
        }
        public string AbusALCDet
        {
            get { return "ABUS_ALC_DETECTOR"; }
        }
        public string AbusALCLogger
        {
            get { return "ABUS_ALC_LOG_DET"; }
        }
        /// <summary>
        /// Returns the same "ACOM" string as the ACOM property below.
        /// </summary>
        public string AbusGround
        {
            get { return "ACOM"; }
        }
        public string Abus2_5VRef_Pos
        {
            get { return "ABUS_+2.5V_REF"; }
        }
        public string Abus2_5VRef_Neg
        {
            get { return "ABUS_-2.5V_REF"; }
        }
        public string AbusModulator    // New name for Attenuator Offset...
        {                              // on Leadville products...
            get { return "ABUS_PRE_LEVEL_DET"; }
        }
        public string AbusDetector
        {
            get { return "ABUS_DET_LO"; }
        }
        public string AbusSynthDetector
        {
            get { return "ABUS_DET_SYNTH"; }
        }
        public string AbusVTune
        {
            get { return "ABUS_VCO_VTUNE"; }
        }
        public string AbusP32V
        {
            get { return "ABUS_+32CHK"; }
        }
        /// <summary>
        /// Reads FWRev on every access. String.Compare is culture-sensitive and returns a negative,
        /// zero or positive value, so "&lt; 1" selects the first branch when the revision sorts at
        /// or before "A.05.00_P0038".
        /// </summary>
        public string AbusP12V
        {
            get
            {
                string FWRev_V = ((IInstrument)mDut).FWRev;
                // For "A.04.10" the comparison stops at '4' versus '5' and is negative, giving
                // "ABUS_+11CHK". For "A.05.00_P0040" it stops at '4' versus '3' and is positive,
                // giving "+5VA". A revision equal to the threshold, or a prefix of it such as
                // "A.05.00", also takes the first branch, and so does a null FWRev, which sorts
                // before any string.
                if (String.Compare(FWRev_V, "A.05.00_P0038") < 1)
                {
                    return "ABUS_+11CHK";
                }
                else
                {
                    return "+5VA";
                }
            }
        }
        public string AbusP10VA
        {
            get { return "+10VA"; }
        }
        public string AbusP5VA
        {
            // Uses the same threshold as AbusP12V but with the results swapped: the two properties
            // exchange "+5VA" and "ABUS_+11CHK", so at any one revision they return different
            // nodes.
            get
            {
                string FWRev_V = ((IInstrument)mDut).FWRev;
                if (String.Compare(FWRev_V, "A.05.00_P0038") < 1)
                {
                    return "+5VA";
                }
                else
                {
                    return "ABUS_+11CHK";
                }
            }
        }
        public string AbusP3_3VA
        {
            // Uses the same threshold as AbusP12V. Above it this returns "ABUS_VCO_TUNE", the
            // string AbusVCOTune returns at or before its own threshold. For a revision such as
            // "A.05.00_P0040", both properties therefore name the same node.
            get
            {
                string FWRev_V = ((IInstrument)mDut).FWRev;
                if (String.Compare(FWRev_V, "A.05.00_P0038") < 1)
                {
                    return "+3.3VA";
                }
                else
                {
                    return "ABUS_VCO_TUNE";
                }
            }
        }
        public string ACOM
        {
            get { return "ACOM"; }
        }
        public string AbusN3_3VA
        {
            get { return "-3.3VA"; }
        }
        public string AbusN5VA
        {
            get { return "-5VA"; }
        }
        public string AbusN6_1VA
        {
            get { return "-6.1VA"; }
        }
        public string AbusN10VA
        {
            get { return "-10VA"; }
        }
        public string AbusN10VPALC
        {
            get { return "ABUS_-10VPALC"; }
        }
        public string AbusVCOTune
        {
            get
            {
                string FWRev_V = ((IInstrument)mDut).FWRev;
                // Uses a later threshold, "A.05.00_P0044", than the supply getters. At or before
                // it the node is "ABUS_VCO_TUNE". After it the node is "ABUS_VCO_VTUNE", the same
                // string AbusVTune always returns.
                if (String.Compare(FWRev_V, "A.05.00_P0044") < 1)
                {
                    return "ABUS_VCO_TUNE";
                }
                else
                {
                    return "ABUS_VCO_VTUNE";
                }
            }
        }

        /// <summary>
        /// Fixed lower frequency in MHz; no instance state or firmware revision affects it.
        /// </summary>
        public double MinFreqMhz
        {
            get { return 10.0; }
        }

        /// <summary>
        /// Mxg suffix for produce names.
        /// </summary>
        private string mMxgSuffix = "";
        /// <summary>
        /// Appended to SRCC names. The empty initializers never reach a caller, since the
        /// constructor overwrites both suffixes before any getter can run.
        /// </summary>
        private string mCarrierSuffix = "";

        /// <summary>
        /// Stores the device without checking it: null is accepted here and only fails later,
        /// inside a firmware-dependent getter. Every instance gets "_0" for both suffixes, so the
        /// suffixed names do not vary between instances.
        /// </summary>
        public MxgNames(IMxgAdjustment dut)
        {
            mDut = dut;

            mMxgSuffix = "_0";
            mCarrierSuffix = "_0";
        }

    } // public class MxgNames
} // namespace Agilent.Dalvinor.MfgTools.MxgUtils
