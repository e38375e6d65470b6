using System;
using System.Globalization;
using System.Collections.Generic;
using System.IO;
using Agilent.Dalvinor.MfgTools.MfgUtils;
using Agilent.Etms.MeasurementDrivers.Interfaces;

namespace Agilent.Dalvinor.MfgTools.MxgUtils
{
    /// <summary>
    /// MxgUtilities provides basic reusable utilities to support common MXG adjustment routines
    /// </summary>
    public class MxgUtilities
    {

        #region Members

        #region Arrays

        public enum BBGenOptionEnum { BBGEN_NONE, BBGEN_651, BBGEN_652, BBGEN_654, BBGEN_655, BBGEN_656, BBGEN_657 };


        public const string FrequencyIndexArrayName = "RF: RF CHAIN INDEX";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string MWFrequencyIndexArrayName = "MW: RF CHAIN INDEX";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string FrequencyIndexDcArrayName = "RF DC CHAIN INDEX";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string MinSpeedupFreqArrayName = "RF: ALC SPEEDUP MIN FREQ";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string SystemValuesArray = "SYSTEM VALUES";
        public const string IqFreqIndexArrayName = "IQ INDEX";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcHighPowerCalArrayName = "";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcModLinArrayName = "RF: ALC MOD LIN";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcModLinMWArrayName = "MW: ALC MOD LIN";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcModLinDigitalArrayName = "RF: ALC MOD LIN DIGITAL";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcModLinAMArrayName = "RF: ALC MOD LIN AM";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcModGainAMArrayName = "RF: ALC MOD GAIN AM";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcModGainArrayName = "RF: ALC MOD GAIN";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcModGainMWArrayName = "MW: ALC MOD GAIN";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcModGainDigitalArrayName = "RF: ALC MOD GAIN DIGITAL";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcModOffsetAnalogArrayName = "RF: ALC MOD OFFSET ANALOG";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcModOffsetMWArrayName = "MW: ALC MOD OFFSET ANALOG";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcModOffsetDigitalArrayName = "RF: ALC MOD OFFSET DIGITAL";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcModOffsetAMArrayName = "RF: ALC MOD OFFSET AM";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string RefDacAtNomVernArrayName = "RF: ALC REF DAC MIDV ANALOG";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string MWRefDacAtNomVernArrayName = "MW: ALC REF DAC MIDV ANALOG";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string RefDacAtNomVernDigitalArrayName = "RF: ALC REF DAC MIDV DIGITAL";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string RefDacAtNomVernAMArrayName = "RF: ALC REF DAC MIDV AM";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string MWRefDacAtNomVernAMArrayName = "MW: ALC REF DAC MIDV AM";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string LogBrkptArrayName = "MW: ALC LOG BREAKPT";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string alcModDriverIndex = "MW: MOD INDEX";
        public const string MidVPowerArrayName = "RF: ALC REF DAC MIDV POWER";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string MWMidVPowerArrayName = "MW: ALC REF DAC MIDV POWER";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string MidVDigitalDeltaArrayName = "RF: ALC DIGITAL MIDV DELTA";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AMMidVDeltaArrayName = "RF: ALC AM MIDV DELTA";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string MWAMMidVDeltaArrayName = "MW: ALC AM MIDV DELTA";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcPowerLimitArrayName = "RF: ALC POWER LIMIT";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcPowerLimit1eaArrayName = "RF: ALC POWER LIMIT 1EA";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string MWAlcPowerLimitArrayName = "MW: ALC POWER LIMIT";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string MWAlcPowerLimit1eaArrayName = "MW: ALC POWER LIMIT 1EA";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcRefUnleveledArrayName = "RF: ALC REF UNLEVEL";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string MWAlcRefUnleveledArrayName = "MW: ALC REF UNLEVEL";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcRefUnleveled1eaArrayName = "RF: ALC REF UNLEVEL 1EA";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string MWAlcRefUnleveled1eaArrayName = "MW: ALC REF UNLEVEL 1EA";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string AlcSelectionArrayName = "RF: ALC SELECTION";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string MWAlcSelectionArrayName = "MW: ALC SELECTION";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string SelectionIndices = "RF: POWER SELECTION INDICES";
        public const string MWSelectionIndices = "MW: POWER SELECTION INDICES";
        public const string VminArrayName = "RF: ALC VMIN";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string MWVminArrayName = "MW: ALC VMIN";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string VmaxArrayName = "RF: ALC VMAX";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string MWVmaxArrayName = "MW: ALC VMAX";  //Source: :DIAG:CAL:ARR:NAME:VAL?
        public const string Atten0dB = "RF: ATTEN 0DB";
        public const string MWAtten0dB = "MW: ATTEN 0DB";
        public const string Atten5dB = "RF: ATTEN 5DB";
        public const string MWAtten5dB = "MW: ATTEN 5DB";
        public const string Atten10dB = "RF: ATTEN 10DB";
        public const string MWAtten10dB = "MW: ATTEN 10DB";
        public const string AttenBypass = "RF: ATTEN BYPASS";
        public const string IqBBAttenFreqCutoffArrayName = "";
        public const string IqMixerBiasArrayName = "";
        public const string IqBoostArrayName = "";
        public const string AlcBreakpointCalArrayName = "";
        public const string AlcDetOffsetCalArrayName = "RF: ALC DET OFFSET";
        public const string MWAlcDetOffsetCalArrayName = "MW: ALC DET OFFSET";
        public const string AlcBulkrCalArrayName = "RF: ALC BULK_R";
        public const string MWAlcBulkrCalArrayName = "MW: ALC BULK_R";
        public const string RFAbusGainCalArrayName = "RF: ADC GAIN";
        public const string RFAbusOffsetCalArrayName = "RF: ADC OFFSET";
		public const string AttenSelectionArrayName = "RF: ATTEN SELECTION";
		public const string MWAttenSelectionArrayName = "MW: ATTEN SELECTION";

        //new for 450 MHz and below cal below -2 dBm
        public const string minNoiseDeltaArrayName = "RF: ALC MIN NOISE MIDV DELTA";  
        public const string minNoiseDelta1eaArrayName = "RF: ALC MIN NOISE MIDV DELTA HI PWR";
        public const string RFBandCross = "RF: RF BANDCROSS";
        public const string SynthBandCross = "RF: SYNTH BANDCROSS FREQ";

        public const string BBAbusGainCalArrayName = "BB: ADC GAIN";
        public const string BBAbusOffsetCalArrayName = "BB: ADC OFFSET";
        /// <summary>
        /// BBCalArrayNameIndex and BBRfFreqIndexCalArrayName hold the same string. Renaming only
        /// one of them makes the two names address different arrays. The same holds for each
        /// BBCalArrayName* and BB*CalArrayName pair below.
        /// </summary>
        public const string BBCalArrayNameIndex = "BB: RF FREQ INDEX";
        public const string BBRfFreqIndexCalArrayName = "BB: RF FREQ INDEX";
        public const string BBPrelevelRefCalArrayName = "BB: IQ PRELEVEL REF";
        public const string BBVbloCalArrayName = "BB: IQ VBLO";
        public const string BBQuadCalArrayName = "BB: IQ QUAD";
        public const string BBGainCalArrayName = "BB: IQ GAIN IMB";
        public const string BBIOffCalArrayName = "BB: IQ I OFFSET";
        public const string BBQOffCalArrayName = "BB: IQ Q OFFSET";
        public const string BBIGainDacLinearityCalArrayName = "BB: IQ I GAIN DAC LINEARITY";
        public const string BBQGainDacLinearityCalArrayName = "BB: IQ Q GAIN DAC LINEARITY";
        public const string BBIOffExtInCalArrayName = "BB: IQ I OFFSET EXT IN";
        public const string BBQOffExtInCalArrayName = "BB: IQ Q OFFSET EXT IN";
        public const string BBIOffSumCalArrayName = "BB: IQ I OFFSET SUM";
        public const string BBQOffSumCalArrayName = "BB: IQ Q OFFSET SUM";
        public const string BBGainImbSumCalArrayName = "BB: IQ GAIN IMB SUM";
        public const string BBIOffExtOutCmCalArrayName = "BB: IQ I OFFSET EXT OUT CM";
        public const string BBQOffExtOutCmCalArrayName = "BB: IQ Q OFFSET EXT OUT CM";
        public const string BBGainImbExtOutCalArrayName = "BB: IQ GAIN IMB EXT OUT";
        public const string BBIQAttenMaxRangeCalArrayName = "BB: IQ ATTEN MAX RANGE";
        public const string BBIOffExtOutZeroCalArrayName = "BB: IQ I OFFSET ZERO";
        public const string BBQOffExtOutZeroCalArrayName = "BB: IQ Q OFFSET ZERO";
        public const string BBCalArrayNameImpairmentScaling = "BB: IQ IMPAIRMENT SCALING";
        public const string BBImpairmentScalingCalArrayName = "BB: IQ IMPAIRMENT SCALING";
        public const string BBCalArrayNameIqSkewCorrection = "BB: IQ SKEW CORRECTION";
        public const string BBIqSkewCorrectionCalArrayName = "BB: IQ SKEW CORRECTION";
        public const string BBCalArrayNameIqFlatnessIndex = "BB: IQ FLATNESS INDEX";
        public const string BBIqFlatnessIndexCalArrayName = "BB: IQ FLATNESS INDEX";
        public const string BBCalArrayNameIFlatnessMagnitude = "BB: I FLATNESS MAGNITUDE";
        public const string BBIFlatnessMagnitudeCalArrayName = "BB: I FLATNESS MAGNITUDE";
        public const string BBCalArrayNameIFlatnessPhase = "BB: I FLATNESS PHASE";
        public const string BBIFlatnessPhaseCalArrayName = "BB: I FLATNESS PHASE";
        public const string BBCalArrayNameQFlatnessMagnitude = "BB: Q FLATNESS MAGNITUDE";
        public const string BBQFlatnessMagnitudeCalArrayName = "BB: Q FLATNESS MAGNITUDE";
        public const string BBCalArrayNameQFlatnessPhase = "BB: Q FLATNESS PHASE";
        public const string BBQFlatnessPhaseCalArrayName = "BB: Q FLATNESS PHASE";
        public const string BBCalArrayNameFlatnessBandsFreq = "BB: RF FLATNESS BANDS FREQ KHZ";
        public const string BBFlatnessBandsFreqCalArrayName = "BB: RF FLATNESS BANDS FREQ KHZ";
        public const string BBCalArrayNameRfFlatnessMagnitude = "BB: RF FLATNESS MAGNITUDE";
        public const string BBRfFlatnessMagnitudeCalArrayName = "BB: RF FLATNESS MAGNITUDE";
        public const string BBCalArrayNameRfFlatnessPhase = "BB: RF FLATNESS PHASE";
        public const string BBRfFlatnessPhaseCalArrayName = "BB: RF FLATNESS PHASE";
        public const string BBAsymmetricIFlatnessMagnitudeCalArrayName = "BB: ASYMMETRIC I FLATNESS MAGNITUDE";
        public const string BBAsymmetricIFlatnessPhaseCalArrayName = "BB: ASYMMETRIC I FLATNESS PHASE";
        public const string BBAsymmetricQFlatnessMagnitudeCalArrayName = "BB: ASYMMETRIC Q FLATNESS MAGNITUDE";
        public const string BBAsymmetricQFlatnessPhaseCalArrayName = "BB: ASYMMETRIC Q FLATNESS PHASE";
        public const string BBAsymmetricIqFlatnessIndexCalArrayName = "BB: ASYMMETRIC IQ FLATNESS INDEX";
        public const string BBAsymmetricIqSkewCorrectionCalArrayName = "BB: ASYMMETRIC IQ SKEW CORRECTION";
        public const string BBRfFlatnessConfigCalArrayName = "BB: RF FLATNESS CONFIG";
        public const string BBRfFlatnessBypassMagnitude0CalArrayName = "BB: RF FLATNESS BYPASS MAGNITUDE 0";
        public const string BBRfFlatnessBypassMagnitude1CalArrayName = "BB: RF FLATNESS BYPASS MAGNITUDE 1";
        public const string BBRfFlatnessBypassMagnitude2CalArrayName = "BB: RF FLATNESS BYPASS MAGNITUDE 2";
        public const string BBRfFlatnessBypassMagnitude3CalArrayName = "BB: RF FLATNESS BYPASS MAGNITUDE 3";
        public const string BBRfFlatnessBypassMagnitude4CalArrayName = "BB: RF FLATNESS BYPASS MAGNITUDE 4";
        public const string BBRfFlatnessBypassMagnitude5CalArrayName = "BB: RF FLATNESS BYPASS MAGNITUDE 5";
        public const string BBRfFlatnessBypassMagnitude6CalArrayName = "BB: RF FLATNESS BYPASS MAGNITUDE 6";
        public const string BBRfFlatnessBypassMagnitude7CalArrayName = "BB: RF FLATNESS BYPASS MAGNITUDE 7";
        public const string BBRfFlatnessBypassMagnitude8CalArrayName = "BB: RF FLATNESS BYPASS MAGNITUDE 8";
        public const string BBRfFlatnessBypassMagnitude9CalArrayName = "BB: RF FLATNESS BYPASS MAGNITUDE 9";
        public const string BBRfFlatnessBypassPhase0CalArrayName = "BB: RF FLATNESS BYPASS PHASE 0";
        public const string BBRfFlatnessBypassPhase1CalArrayName = "BB: RF FLATNESS BYPASS PHASE 1";
        public const string BBRfFlatnessBypassPhase2CalArrayName = "BB: RF FLATNESS BYPASS PHASE 2";
        public const string BBRfFlatnessBypassPhase3CalArrayName = "BB: RF FLATNESS BYPASS PHASE 3";
        public const string BBRfFlatnessBypassPhase4CalArrayName = "BB: RF FLATNESS BYPASS PHASE 4";
        public const string BBRfFlatnessBypassPhase5CalArrayName = "BB: RF FLATNESS BYPASS PHASE 5";
        public const string BBRfFlatnessBypassPhase6CalArrayName = "BB: RF FLATNESS BYPASS PHASE 6";
        public const string BBRfFlatnessBypassPhase7CalArrayName = "BB: RF FLATNESS BYPASS PHASE 7";
        public const string BBRfFlatnessBypassPhase8CalArrayName = "BB: RF FLATNESS BYPASS PHASE 8";
        public const string BBRfFlatnessBypassPhase9CalArrayName = "BB: RF FLATNESS BYPASS PHASE 9";
        public const string BBRfFlatness0dbMagnitude0CalArrayName = "BB: RF FLATNESS 0DB MAGNITUDE 0";
        public const string BBRfFlatness0dbMagnitude1CalArrayName = "BB: RF FLATNESS 0DB MAGNITUDE 1";
        public const string BBRfFlatness0dbMagnitude2CalArrayName = "BB: RF FLATNESS 0DB MAGNITUDE 2";
        public const string BBRfFlatness0dbMagnitude3CalArrayName = "BB: RF FLATNESS 0DB MAGNITUDE 3";
        public const string BBRfFlatness0dbMagnitude4CalArrayName = "BB: RF FLATNESS 0DB MAGNITUDE 4";
        public const string BBRfFlatness0dbMagnitude5CalArrayName = "BB: RF FLATNESS 0DB MAGNITUDE 5";
        public const string BBRfFlatness0dbMagnitude6CalArrayName = "BB: RF FLATNESS 0DB MAGNITUDE 6";
        public const string BBRfFlatness0dbMagnitude7CalArrayName = "BB: RF FLATNESS 0DB MAGNITUDE 7";
        public const string BBRfFlatness0dbMagnitude8CalArrayName = "BB: RF FLATNESS 0DB MAGNITUDE 8";
        public const string BBRfFlatness0dbMagnitude9CalArrayName = "BB: RF FLATNESS 0DB MAGNITUDE 9";
        public const string BBRfFlatness0dbPhase0CalArrayName = "BB: RF FLATNESS 0DB PHASE 0";
        public const string BBRfFlatness0dbPhase1CalArrayName = "BB: RF FLATNESS 0DB PHASE 1";
        public const string BBRfFlatness0dbPhase2CalArrayName = "BB: RF FLATNESS 0DB PHASE 2";
        public const string BBRfFlatness0dbPhase3CalArrayName = "BB: RF FLATNESS 0DB PHASE 3";
        public const string BBRfFlatness0dbPhase4CalArrayName = "BB: RF FLATNESS 0DB PHASE 4";
        public const string BBRfFlatness0dbPhase5CalArrayName = "BB: RF FLATNESS 0DB PHASE 5";
        public const string BBRfFlatness0dbPhase6CalArrayName = "BB: RF FLATNESS 0DB PHASE 6";
        public const string BBRfFlatness0dbPhase7CalArrayName = "BB: RF FLATNESS 0DB PHASE 7";
        public const string BBRfFlatness0dbPhase8CalArrayName = "BB: RF FLATNESS 0DB PHASE 8";
        public const string BBRfFlatness0dbPhase9CalArrayName = "BB: RF FLATNESS 0DB PHASE 9";
        public const string BBRfFlatness5dbMagnitude0CalArrayName = "BB: RF FLATNESS 5DB MAGNITUDE 0";
        public const string BBRfFlatness5dbMagnitude1CalArrayName = "BB: RF FLATNESS 5DB MAGNITUDE 1";
        public const string BBRfFlatness5dbMagnitude2CalArrayName = "BB: RF FLATNESS 5DB MAGNITUDE 2";
        public const string BBRfFlatness5dbMagnitude3CalArrayName = "BB: RF FLATNESS 5DB MAGNITUDE 3";
        public const string BBRfFlatness5dbMagnitude4CalArrayName = "BB: RF FLATNESS 5DB MAGNITUDE 4";
        public const string BBRfFlatness5dbMagnitude5CalArrayName = "BB: RF FLATNESS 5DB MAGNITUDE 5";
        public const string BBRfFlatness5dbMagnitude6CalArrayName = "BB: RF FLATNESS 5DB MAGNITUDE 6";
        public const string BBRfFlatness5dbMagnitude7CalArrayName = "BB: RF FLATNESS 5DB MAGNITUDE 7";
        public const string BBRfFlatness5dbMagnitude8CalArrayName = "BB: RF FLATNESS 5DB MAGNITUDE 8";
        public const string BBRfFlatness5dbMagnitude9CalArrayName = "BB: RF FLATNESS 5DB MAGNITUDE 9";
        public const string BBRfFlatness5dbPhase0CalArrayName = "BB: RF FLATNESS 5DB PHASE 0";
        public const string BBRfFlatness5dbPhase1CalArrayName = "BB: RF FLATNESS 5DB PHASE 1";
        public const string BBRfFlatness5dbPhase2CalArrayName = "BB: RF FLATNESS 5DB PHASE 2";
        public const string BBRfFlatness5dbPhase3CalArrayName = "BB: RF FLATNESS 5DB PHASE 3";
        public const string BBRfFlatness5dbPhase4CalArrayName = "BB: RF FLATNESS 5DB PHASE 4";
        public const string BBRfFlatness5dbPhase5CalArrayName = "BB: RF FLATNESS 5DB PHASE 5";
        public const string BBRfFlatness5dbPhase6CalArrayName = "BB: RF FLATNESS 5DB PHASE 6";
        public const string BBRfFlatness5dbPhase7CalArrayName = "BB: RF FLATNESS 5DB PHASE 7";
        public const string BBRfFlatness5dbPhase8CalArrayName = "BB: RF FLATNESS 5DB PHASE 8";
        public const string BBRfFlatness5dbPhase9CalArrayName = "BB: RF FLATNESS 5DB PHASE 9";
        public const string BBRfFlatnessUserConfigCalArrayName = "BB: RF FLATNESS USER CONFIG";
        public const string BBRfFlatnessUserBypassMagnitude0CalArrayName = "BB: RF FLATNESS USER BYPASS MAGNITUDE 0";
        public const string BBRfFlatnessUserBypassMagnitude1CalArrayName = "BB: RF FLATNESS USER BYPASS MAGNITUDE 1";
        public const string BBRfFlatnessUserBypassMagnitude2CalArrayName = "BB: RF FLATNESS USER BYPASS MAGNITUDE 2";
        public const string BBRfFlatnessUserBypassMagnitude3CalArrayName = "BB: RF FLATNESS USER BYPASS MAGNITUDE 3";
        public const string BBRfFlatnessUserBypassMagnitude4CalArrayName = "BB: RF FLATNESS USER BYPASS MAGNITUDE 4";
        public const string BBRfFlatnessUserBypassMagnitude5CalArrayName = "BB: RF FLATNESS USER BYPASS MAGNITUDE 5";
        public const string BBRfFlatnessUserBypassMagnitude6CalArrayName = "BB: RF FLATNESS USER BYPASS MAGNITUDE 6";
        public const string BBRfFlatnessUserBypassMagnitude7CalArrayName = "BB: RF FLATNESS USER BYPASS MAGNITUDE 7";
        public const string BBRfFlatnessUserBypassMagnitude8CalArrayName = "BB: RF FLATNESS USER BYPASS MAGNITUDE 8";
        public const string BBRfFlatnessUserBypassMagnitude9CalArrayName = "BB: RF FLATNESS USER BYPASS MAGNITUDE 9";
        public const string BBRfFlatnessUserBypassPhase0CalArrayName = "BB: RF FLATNESS USER BYPASS PHASE 0";
        public const string BBRfFlatnessUserBypassPhase1CalArrayName = "BB: RF FLATNESS USER BYPASS PHASE 1";
        public const string BBRfFlatnessUserBypassPhase2CalArrayName = "BB: RF FLATNESS USER BYPASS PHASE 2";
        public const string BBRfFlatnessUserBypassPhase3CalArrayName = "BB: RF FLATNESS USER BYPASS PHASE 3";
        public const string BBRfFlatnessUserBypassPhase4CalArrayName = "BB: RF FLATNESS USER BYPASS PHASE 4";
        public const string BBRfFlatnessUserBypassPhase5CalArrayName = "BB: RF FLATNESS USER BYPASS PHASE 5";
        public const string BBRfFlatnessUserBypassPhase6CalArrayName = "BB: RF FLATNESS USER BYPASS PHASE 6";
        public const string BBRfFlatnessUserBypassPhase7CalArrayName = "BB: RF FLATNESS USER BYPASS PHASE 7";
        public const string BBRfFlatnessUserBypassPhase8CalArrayName = "BB: RF FLATNESS USER BYPASS PHASE 8";
        public const string BBRfFlatnessUserBypassPhase9CalArrayName = "BB: RF FLATNESS USER BYPASS PHASE 9";
        public const string BBRfFlatnessUser0dbMagnitude0CalArrayName = "BB: RF FLATNESS USER 0DB MAGNITUDE 0";
        public const string BBRfFlatnessUser0dbMagnitude1CalArrayName = "BB: RF FLATNESS USER 0DB MAGNITUDE 1";
        public const string BBRfFlatnessUser0dbMagnitude2CalArrayName = "BB: RF FLATNESS USER 0DB MAGNITUDE 2";
        public const string BBRfFlatnessUser0dbMagnitude3CalArrayName = "BB: RF FLATNESS USER 0DB MAGNITUDE 3";
        public const string BBRfFlatnessUser0dbMagnitude4CalArrayName = "BB: RF FLATNESS USER 0DB MAGNITUDE 4";
        public const string BBRfFlatnessUser0dbMagnitude5CalArrayName = "BB: RF FLATNESS USER 0DB MAGNITUDE 5";
        public const string BBRfFlatnessUser0dbMagnitude6CalArrayName = "BB: RF FLATNESS USER 0DB MAGNITUDE 6";
        public const string BBRfFlatnessUser0dbMagnitude7CalArrayName = "BB: RF FLATNESS USER 0DB MAGNITUDE 7";
        public const string BBRfFlatnessUser0dbMagnitude8CalArrayName = "BB: RF FLATNESS USER 0DB MAGNITUDE 8";
        public const string BBRfFlatnessUser0dbMagnitude9CalArrayName = "BB: RF FLATNESS USER 0DB MAGNITUDE 9";
        public const string BBRfFlatnessUser0dbPhase0CalArrayName = "BB: RF FLATNESS USER 0DB PHASE 0";
        public const string BBRfFlatnessUser0dbPhase1CalArrayName = "BB: RF FLATNESS USER 0DB PHASE 1";
        public const string BBRfFlatnessUser0dbPhase2CalArrayName = "BB: RF FLATNESS USER 0DB PHASE 2";
        public const string BBRfFlatnessUser0dbPhase3CalArrayName = "BB: RF FLATNESS USER 0DB PHASE 3";
        public const string BBRfFlatnessUser0dbPhase4CalArrayName = "BB: RF FLATNESS USER 0DB PHASE 4";
        public const string BBRfFlatnessUser0dbPhase5CalArrayName = "BB: RF FLATNESS USER 0DB PHASE 5";
        public const string BBRfFlatnessUser0dbPhase6CalArrayName = "BB: RF FLATNESS USER 0DB PHASE 6";
        public const string BBRfFlatnessUser0dbPhase7CalArrayName = "BB: RF FLATNESS USER 0DB PHASE 7";
        public const string BBRfFlatnessUser0dbPhase8CalArrayName = "BB: RF FLATNESS USER 0DB PHASE 8";
        public const string BBRfFlatnessUser0dbPhase9CalArrayName = "BB: RF FLATNESS USER 0DB PHASE 9";
        public const string BBRfFlatnessUser5dbMagnitude0CalArrayName = "BB: RF FLATNESS USER 5DB MAGNITUDE 0";
        public const string BBRfFlatnessUser5dbMagnitude1CalArrayName = "BB: RF FLATNESS USER 5DB MAGNITUDE 1";
        public const string BBRfFlatnessUser5dbMagnitude2CalArrayName = "BB: RF FLATNESS USER 5DB MAGNITUDE 2";
        public const string BBRfFlatnessUser5dbMagnitude3CalArrayName = "BB: RF FLATNESS USER 5DB MAGNITUDE 3";
        public const string BBRfFlatnessUser5dbMagnitude4CalArrayName = "BB: RF FLATNESS USER 5DB MAGNITUDE 4";
        public const string BBRfFlatnessUser5dbMagnitude5CalArrayName = "BB: RF FLATNESS USER 5DB MAGNITUDE 5";
        public const string BBRfFlatnessUser5dbMagnitude6CalArrayName = "BB: RF FLATNESS USER 5DB MAGNITUDE 6";
        public const string BBRfFlatnessUser5dbMagnitude7CalArrayName = "BB: RF FLATNESS USER 5DB MAGNITUDE 7";
        public const string BBRfFlatnessUser5dbMagnitude8CalArrayName = "BB: RF FLATNESS USER 5DB MAGNITUDE 8";
        public const string BBRfFlatnessUser5dbMagnitude9CalArrayName = "BB: RF FLATNESS USER 5DB MAGNITUDE 9";
        public const string BBRfFlatnessUser5dbPhase0CalArrayName = "BB: RF FLATNESS USER 5DB PHASE 0";
        public const string BBRfFlatnessUser5dbPhase1CalArrayName = "BB: RF FLATNESS USER 5DB PHASE 1";
        public const string BBRfFlatnessUser5dbPhase2CalArrayName = "BB: RF FLATNESS USER 5DB PHASE 2";
        public const string BBRfFlatnessUser5dbPhase3CalArrayName = "BB: RF FLATNESS USER 5DB PHASE 3";
        public const string BBRfFlatnessUser5dbPhase4CalArrayName = "BB: RF FLATNESS USER 5DB PHASE 4";
        public const string BBRfFlatnessUser5dbPhase5CalArrayName = "BB: RF FLATNESS USER 5DB PHASE 5";
        public const string BBRfFlatnessUser5dbPhase6CalArrayName = "BB: RF FLATNESS USER 5DB PHASE 6";
        public const string BBRfFlatnessUser5dbPhase7CalArrayName = "BB: RF FLATNESS USER 5DB PHASE 7";
        public const string BBRfFlatnessUser5dbPhase8CalArrayName = "BB: RF FLATNESS USER 5DB PHASE 8";
        public const string BBRfFlatnessUser5dbPhase9CalArrayName = "BB: RF FLATNESS USER 5DB PHASE 9";

        public const string DacPredisLow1 = "RF: ALC_PREDISTORT_LOW1_DAC";
        public const string DacPredisLow2 = "RF: ALC_PREDISTORT_LOW2_DAC";
        public const string DacPredisHigh = "RF: ALC_PREDISTORT_HIGH_DAC";
        public const string DacAlcModOffset = "RF: ALC_MOD_OFFSET_DAC";
        public const string DacAlcModOffsetMW = "MW: ALC_MOD_OFFSET_DAC";
        public const string DacSpare = "RF: ALC_SPARE_DAC";
        public const string DacLin = "RF: ALC_MOD_LIN_DAC";
        public const string DacLinMW = "MW: ALC_MOD_LIN_DAC";
        public const string DacAlcModBias = "RF: ALC_MOD_GAIN_DAC";
        public const string DacAlcModBiasMW = "MW: ALC_MODGAIN";
        public const string DacAlcHighPower = "RF: ALC_BULK_R_DAC";
        public const string DacAlcLevel = "RF: ALC_REF_DAC";
        public const string MWDacAlcLevel = "MW: ALC_LVL_DAC";
        public const string MWDetOffset = "MW: DET_OFFSET_DAC";
        public const string MWBulkRDac = "MW: ALC_BULK_R_DAC";
        public const string DacAlcDetOffset = "RF: ALC_DETECTOR_OFFSET_DAC";
        public const string LogBkptDAC = "MW: LOG_BREAKPT_DAC";
        public const string MWDacAlcPwrLimit = "MW: POWER_LIMIT_DAC";
        public const string DacAlcPwrLimit = "RF: ALC_POWER_LIMIT_DAC";
        public const string DacTC = "RF: ALC_TC_ADJ_DAC";
        /// <summary>
        /// LatchSpeedUp and LatchIntBwCTL name the same latch, so a write through either one
        /// changes both.
        /// </summary>
        public const string LatchSpeedUp = "RF: ALC_INT_BW_CTL";
        public const string MWLatchSpeedUp = "MW: ALC_SPEEDUP_L";
        public const string LatchBandSel = "RF: RF_BAND_SEL";
        public const string LatchALCOpenLoop = "RF: ALC_OPEN_LOOP_H";
        public const string MWLatchALCOpenLoop = "MW: ALC_OPEN_LOOP_H";
        public const string StatusLatch = "RF: INT_CONDITION";
        public const string AttenLatch = "RF: ATTEN";
        public const string MWAttenLatch = "MW: ATTEN";
        public const string LatchIntBwCTL = "RF: ALC_INT_BW_CTL";
        public const string LatchModDrvCtl = "RF: ALC_MOD_DRV_CTL";
        public const string SynthIntCond = "RF: INT_CONDITION";
        public const string SynthSumOpenLoopL = "RF: SYNTH_SUM_OPEN_LOOP_L";
        public const string SynthOffsetCtl = "RF: SYNTH_OFFSET_CTL";
        public const string SynthOffsetDac = "RF: SYNTH_OFFSET_DAC";
        public const string SynthOffsetPtIntBypassH = "RF: SYNTH_OFFSET_PT_INT_BYPASS_H";
        public const string SynthOffsetPtWideBwH = "RF: SYNTH_OFFSET_PT_WIDE_BW_H";
        public const string SynthSumPretuneDac = "RF: SYNTH_SUM_PRETUNE_DAC";
        public const string DacPreLevelRef = "BB: PRELEVEL_REF_DAC";
        public const string BBPrelevelRefDac = "BB: PRE_LEVEL_REF_DAC";
        public const string BBPrelevelDetector = "BB: ABUS_PRE_LEVEL_DET";
        public const string BBVbloDac = "BB: VBLO_DAC";
        public const string BBIqIGainDac = "BB: IQ_I_GAIN_DAC";
        public const string BBIqQGainDac = "BB: IQ_Q_GAIN_DAC";
        public const string BBSpitIOffsetDac = "BB: SPIT_I_OFFSET_DAC";
        public const string BBSpitQOffsetDac = "BB: SPIT_Q_OFFSET_DAC";
        public const string BBIqExtICmDac = "BB: IQ_EXT_I_CM_DAC";
        public const string BBIqExtQCmDac = "BB: IQ_EXT_Q_CM_DAC";
        public const string BBIqExtIBarCmDac = "BB: IQ_EXT_I_BAR_CM_DAC";
        public const string BBIqExtQBarCmDac = "BB: IQ_EXT_Q_BAR_CM_DAC";
        public const string BBQuadDac = "BB: QUAD_DAC";

        /// <summary>
        /// Picks the synthesizer bandcross default table by instrument type. The choice rests on
        /// the cached isMw answer, so the first instrument queried decides it for every later call.
        /// </summary>
        public static double[] GetCalDefaults_SynthBandcrossFreq(IMxgAdjustment dut)
        {
            if(isMw( dut ) )
                return sCalDefaults_SynthBandcrossFreqUw;
            else
                return sCalDefaults_SynthBandcrossFreq;
        }

        /// <summary>
        /// These four flags cache the RF and MW answers for the life of the process. Once a Known
        /// flag is set, no later call queries an instrument again, even a different one.
        /// </summary>
        private static bool sRfKnown = false;
        private static bool sRf = false;
        private static bool sMwKnown = false;
        private static bool sMw = false;


        /// <summary>
        /// Both default tables hold 14 ascending entries. The RF and MW tables differ only in their
        /// 12th and 14th entries, so edits to one table do not carry over to the other.
        /// </summary>
        private static double[] sCalDefaults_SynthBandcrossFreq = new double[14] { 250000.0, 300000.0, 375000.0, 475000.0, 600000.0, 750000.0, 950000.0,
            1200000.0, 1500000.0, 1900000.0, 2400000.0, 3000001.0, 3700000.0, 4800000.0,};
        private static double[] sCalDefaults_SynthBandcrossFreqUw = new double[14] { 250000.0, 300000.0, 375000.0, 475000.0, 600000.0, 750000.0, 950000.0,
            1200000.0, 1500000.0, 1900000.0, 2400000.0, 3000000.0, 3700000.0, 4700000.0,};

		public const string AbusAlcDetLvl = "RF: ALC_DET";				// was analog ALC DET
        public const string AbusAlcInt = "RF: ALC_LOOP_INT";			// was analog ALC INTEGRATOR
        public const string AbusModI = "RF: ALC_MOD_I";					// was analog MOD I
        public const string AbusModDrive = "RF: ALC_MOD_DRIVE";			// was analog MOD DRV
        public const string AbusRfAcom = "RF: ATTEN_ACOM";				// was GROUND
        public const string AbusRfP10VF = "RF: POS_10VF";
        public const string MWAbusAlcInt = "MW: INT_OUT";
        public const string MWAbusAlcDetLvl = "MW: DET_LVL";
        public const string MWAbusModI = "MW: MOD_CURRENT";
        public const string AbusRefPlusAM = "RF: ALC_REF_PLUS_AM";
        public const string AbusDetHeater = "RF: ALC_DET_HEATER";
        public const string AbusPtat = "RF: ALC_TC";					// was analog ALC TEMP
        public const string AbusLogDet = "RF: ALC_LOG_DET";				// was 2.56 Vref
        public const string AbusSynthGnd = "RF: SYNTH_GND";				// was AGND
        public const string AbusSynthN5VaOffsetPdReg = "RF: NEG_5VA_OFFSET_PD_REG";
        public const string AbusSynthDetMixSumLoop = "RF: DET_LO_MIXER_SUM_LOOP";
        public const string AbusSynthMixOffsetLoop = "RF: MIXER_OFFSET_LOOP";
        public const string AbusSynthOffsetVcoTune = "RF: OFFSET_VCO_TUNE";
        public const string AbusSynthIntSum = "RF: INT_SUM";
        public const string AbusSynthIntSum2 = "RF: INT_SUM2";
        public const string AbusRefGnd = "RF: REF_GND";					// was AGND
        public const string AbusRefP8V2Reg = "RF: POS_8V2_VREG";		// There really is not "5VREF".  It is +8V with a zener-controlled series pass transistor.

        public const string AbusBBAcom = "BB: ACOM";					// was GND
        public const string AbusBBAcomIQ = "BB: ACOM_IQ";				// was GND
        public const string AbusBBAcomPS = "BB: ACOM_PS";				// was GND
        public const string AbusBBAcomRF = "BB: ACOM_RF";				// was GND
        public const string AbusBB2V5R = "BB: +2V5R";

        #endregion Arrays

        public const double MINRFFREQ_MHZ = 0.1;
        public const double MINOPAMPBANDFREQ_MHZ = 0.009;  //was 0.010 but lowered to handle BBG3
        public const double MAXOPAMPBANDFREQ_MHZ = 20.0;

        //This corresponds to a 400 mV change in ALC V(ref) that will be seen as a ~2 dB power change
        //Might see this change as slightly optimistc since the FIVS must be in-class and the total ALC loop gain
        //must be high enough so this small change in leval has minimal die-off, etc.   However, this value is
        //only used when an initial setting of 2V is out of range.  Then it is also ideally a little bit smaller.
        // 800 DAC for DIGITAL_FM, Linear Freq = 40MHz - 2 GHz
        // was 400 when BBIQ output wa nominally at 2 Vpp that generated DIGITAL_FM 
        //        Linear Freq = 40 MHz - 2 GHz
        public const double NOMREFDAC_PER_DB = 800.0;
        //UWAVE other side.  4 ratio = 6 dB
        public const double MWNOMREFDAC_PER_DB = 910.0;  //   4/0.440 => 0.11 =>  9.1 * NOMREFDAC_DB
                                                            //   4/0.475  => .084 => 11.9 * NOMREFDAC_DB

        //use to prevent MODGAIN and OFFSET from busting without limit if the relationship is off by too much
        public const double NON1EASOFTCLAMP = 19.0;

        public const double RFCHAINDRIFTMARGIN = 200.0;
        public const double MWRFCHAINDRIFTMARGIN = 800.0;
        #endregion Members

        #region Methods


        /// <summary>
        /// checkLimits is a generic routine to verfiy that a specified value lies between a lower and an upper limit
        /// </summary>
        /// <returns>A bool value that is true if the specified value lies within the lower and upper limit,
        /// and that is false otherwise </returns>
        public static bool checkLimits(double value, double lowerLimit, double upperLimit)
        {
            // Both limits are inclusive. With lowerLimit greater than upperLimit, every value
            // fails.
            if ((value >= lowerLimit) && (value <= upperLimit))
                return true;
            else
                return false;
        }


        /// <summary>
        /// Each line must hold at least two comma-separated fields, and only the second field is
        /// kept, parsed with the invariant culture. Because the loop is do-while, the first
        /// ReadLine runs before any end-of-stream check, so the file needs at least one line.
        /// </summary>
        public static void DownloadDefaultArray(IMxgAdjustment dut, string readFileLocation, out List<double> calArray)
        {
            // Create the arrays that will hold the data
            FileStream readFile = new FileStream(readFileLocation, FileMode.Open, FileAccess.Read);
            using StreamReader reader = new StreamReader(readFile);
            calArray = new List<double>();

            do
            {
                string line = reader.ReadLine();
                // A line with no comma has no element [1], so Split alone cannot supply the value
                // and the call throws.
                calArray.Add(Convert.ToDouble(line.Split(',')[1], CultureInfo.InvariantCulture));
            } while (!reader.EndOfStream);

            reader.Close();
            return;

        }

        /// <summary>
        /// Writes one bare value per line, formatted with the current culture and with no leading
        /// field. The file is overwritten, not appended to.
        /// </summary>
        public static void WriteCalArrayToFile(IMxgAdjustment dut, string writeFileLocation, List<double> calArray)
        {
            StreamWriter writeFile = new StreamWriter(writeFileLocation);

            for (int index = 0; index < calArray.Count; index++)             
            {
                writeFile.WriteLine(calArray[index]);
            }

            writeFile.Close();
            return;


        }



        /// <summary>
        /// setTCDac is a utility function that sets the analog temperature compensation based on
        /// the current attenuator setting and index the specified frequency
        /// </summary>
        /// <returns>A double value representing the actual voltage setting applied to the VEXT_IN pin</returns>
        public static double SetTCDac(IMxgAdjustment dut, int freqIndex, int attenStep_dB)
        {
            // This takes a dB value, not a step index: 5 selects "RF: ATTEN 5DB TC". The value
            // read from the cal array is written unchanged to the TC DAC and returned.
            double tcVolts = dut.ReadCal(getTCAttenArrayName(attenStep_dB), freqIndex);
            dut.WriteLatch(DacTC, tcVolts);

            return tcVolts;
        }

        /// <summary>
        /// getAttenArrayName is a utility
        /// that returns a string prepresenting the attenutator array to use depending on the ttenuator setting
        /// </summary>
        /// <returns>A string that represents the attenuator array name to use based on the attenuator setting</returns>
        public static string getAttenArrayName(IMxgAdjustment dut, int AttenStep)
        {

            string attenArray;

            // AttenStep is a step index, not dB, and the name is built as 5 * AttenStep. For
            // example, a step of 2 gives "RF: ATTEN 10DB". Any negative step selects bypass on RF
            // but the 0 dB array on MW.
            if (AttenStep < 0)
                attenArray = (isRf(dut) ? AttenBypass : MWAtten0dB);
            else
                attenArray = (isRf(dut) ? String.Format("RF: ATTEN {0}DB",5*AttenStep) : String.Format("MW: ATTEN {0}DB",5*AttenStep));

            return attenArray;

        }

		/// <summary>
		/// getOpAmpAttenArrayName is a convenience function for finding opamp array names
		/// </summary>
		/// <returns>A string value that represents the name of an opamp attenuator array</returns>
		public static string getOpAmpAttenArrayName(int AttenStep_dB)
		{
			// This overload uses the value as dB directly. The dut overload below multiplies a
			// step index by 5, so passing 3 here gives "3DB" while passing 3 there gives "15DB".
			if (AttenStep_dB < 0)
				throw new ArgumentException("Op amp band attenuation step can not be less than 0!");

			return String.Format("RF: OPAMP ATTEN {0}DB", AttenStep_dB);
		}

        /// <summary>
        /// getOpAmpAttenArrayName is a convenience function for finding opamp array names
        /// </summary>
        /// <param name="dut">Instrument to talk to, used to determine RF or MW attenuator</param>
        /// <param name="AttenStep_dB">Attenuator step size -- 0, 1, 2, 3 (NOT 0, 5, 10, 15 or Bypass, 0 dB, 10 dB, 15 dB)</param>
        /// <returns>A string value that represents the name of an opamp attenuator array</returns>
        public static string getOpAmpAttenArrayName(IMxgAdjustment dut, int AttenStep_dB)
        {
            if (AttenStep_dB < 0)
                throw new ArgumentException("Op amp band attenuation step can not be less than 0!");

            // The name always carries the "RF:" prefix, whether the instrument is RF or MW.
            string arrName = String.Format("RF: OPAMP ATTEN {0}DB", (5 * AttenStep_dB)); 
            return arrName;
        }

        /// <summary>
        /// getTCAttenArrayName is utility function that given an attenStep_dB, will return a string 
        /// to be used in FIVS attenuation hold calibration
        /// </summary>
        /// <returns>A string specifying the name of the temperature compensation voltage array based on the attenuator</returns>
        public static string getTCAttenArrayName(int AttenStep_dB)
        {
            // A step of 0 maps to an "ANALOG" array name. Every other non-negative value maps to
            // the plain "TC" form, and every negative value maps to bypass.
            if(AttenStep_dB < 0)
                return "RF: ATTEN BYPASS TC";
            else
                { 
                    if(AttenStep_dB == 0)
                        return "RF: ATTEN 0DB ANALOG TC";

                    else
                        return String.Format("RF: ATTEN {0}DB TC",AttenStep_dB);
            }

        }

        /// <summary>
        /// setAttenHold is a utility command that uses the ATTEN HOLD command to set an attenuator value
        /// If for some reason the attenuator is already in attenuation hold mode, the current setting is manipulated until
        /// the actual attenuator setting is as specified.  Post-conditions: AttenHoldState is true and Amplitude = 0 dB
        /// </summary>
        public static void SetAttenHold(IMxgAdjustment dut, int atten_dB)
        {

            // Hold is turned off first so the instrument is free to choose its attenuator while
            // the amplitude is being stepped.
            dut.AttenHoldState = false;
            // For a negative target, the level is set to 10 dBm and hold is left off, so the
            // caller gets no attenuator hold in this case.
            if(atten_dB < 0)
                dut.Amplitude_dBm = 10.0;
            else
            {
                int a;
                double level = dut.Amplitude_dBm;
                // The loop walks the amplitude in 2 dB steps until the attenuator the instrument
                // reports equals the target. A higher attenuator raises the level and a lower one
                // drops it. Starting at 0 dBm with a target of 10 dB, the level moves up while the
                // reported value is above 10.
                do
                {
                    a = (int) dut.AttenLevel_dB;
                    
                    if( a > atten_dB)
                        dut.Amplitude_dBm = level += 2.0;

                    if(a < atten_dB)
                        dut.Amplitude_dBm = level -= 2.0;

                    // The -30 to 10 dBm window bounds the search. If the target is never reported,
                    // an exception is thrown instead of looping forever, and the level is already
                    // applied when it throws.
                    if((level > 10.0) || (level < -30.0))
                        throw new Exception("Could not set power in MxgUtilities.SetAttenHold");


                } while( a != atten_dB);
                //at this point the attenuator should be setting exactly where we want it

                dut.AttenHoldState = true;
            }
        }

        /// <summary>
        /// getMaxFreq is a method that returns a double representing the maximum synthesizer frequency in Hz
        /// </summary>
        public static double getMaxFreq(IMxgAdjustment dut)
        {
            dut.WriteDevice("FREQ:CENT? MAX");
            return Convert.ToDouble(dut.ReadDevice(),CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// this method reports the contents of the lock indicators in the FIVS
        /// </summary>
        public static void ReportSynthLockState(IMxgAdjustment dut)
        {
            // Only the low 16 bits of the status latch are used. SUM occupies bits 4-5, OFFSET
            // bits 6-7, and FRACTION-N bit 3. For example, 0x38 gives SUM=L, OFS=O, FRN=L.
            int indicators = (Convert.ToInt32(dut.ReadLatch(StatusLatch))& 0xFFFF);
            // IndicatorToString looks only at the two lowest bits, so higher bits left after the
            // shift do not affect the result.
            string sum = (IndicatorToString(indicators >> 4));
            string offset = (IndicatorToString(indicators >> 6));
            string fraction = (((indicators >> 3) & 0x1) == 1 ? "L" : "U");

            LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_MED_DETAIL,
                "SUM=" + sum + " OFS=" + offset + " FRN=" + fraction);
        }

        /// <summary>
        /// this method reads the contents of SUM lock indicator in the FIVS
        /// </summary>
        public static int GetSumIndicatorValue(IMxgAdjustment dut)
        {
            int indicators = (Convert.ToInt32(dut.ReadLatch(StatusLatch)) & 0xFFFF);
            // Returns 0-3: bit 0 set means not "O", and both bits set means locked.
            return ((indicators >> 4) & 0x3);
        }

        /// <summary>
        /// this method reads the contents of OFFSET lock indicator in the FIVS
        /// </summary>
        public static int GetOffsetIndicatorValue(IMxgAdjustment dut)
        {
            int indicators = (Convert.ToInt32(dut.ReadLatch(StatusLatch)) & 0xFFFF);
            return((indicators >> 6) & 0x3);
        }

        /// <summary>
        /// this method reads the contents of FRACTION-N lock indicator in the FIVS
        /// </summary>
        public static int GetFracnIndicatorValue(IMxgAdjustment dut)
        {
            int indicators = (Convert.ToInt32(dut.ReadLatch(StatusLatch)) & 0xFFFF);
            return((indicators >> 3) & 0x1);
        }

        /// <summary>
        /// this method converts a lock indicator value (OFFSET or SUM) into a meaningful string
        /// </summary>
        public static string IndicatorToString(int indicator)
        {
            string ind = "";
            
            // The checks run in order. Bit 0 clear gives "O" regardless of bit 1. Bit 0 set with
            // bit 1 clear gives "U". Both bits set gives "L". Every 2-bit value therefore maps to
            // one of the three letters.
            if( (indicator & 0x1) == 0 )
                ind = "O";
            else if( (indicator & 0x2) == 0 )
                ind = "U";
            else if( (indicator & 0x3) == 3)
                ind = "L";
            return ind;
        }

        /// <summary>
        /// this method cleans out any instrument SCPI errors and reports the errors to the console
        /// </summary>
        public static bool checkInstErrors(IMxgAdjustment dut)
        {
            bool retVal = false;
            int errorCount = 0;

            // The count is re-queried after each read, so the loop ends only when the instrument
            // reports zero errors, not after a fixed number of reads.
            dut.QueryDevice("SYST:ERR:COUN?", out errorCount);
            
            if (errorCount > 0)
            {
                retVal = true;
                while (errorCount > 0)
                {
                    dut.WriteDevice("SYST:ERR?");
                    string error = dut.ReadDevice();
                    LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_NONE, error);
                    dut.QueryDevice("SYST:ERR:COUN?", out errorCount);
                }
            }
            else
            {
                LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_NONE, "No Instrument Errors Found");
            }
            // True means at least one error was present at entry, and each one was logged and
            // drained from the queue.
            return retVal;
        }

        /// <summary>
        /// a helper method to determine if the instrument managed by the IMxgAdjustment interface 
        /// is an RF MXG
        /// </summary>
        public static bool isRf(IMxgAdjustment dut)
        {
            // This derives from isMw and then caches its own copy. After the first call, it keeps
            // returning the first instrument's answer.
            if (!sRfKnown)
            {
                sRf = (isMw(dut) == false);
                sRfKnown = true;
            }

            return sRf;
        }

        /// <summary>
        /// a helper method to determine if the instrument managed by the IMxgAdjustment interface 
        /// is an MW MXG
        /// </summary>
        public static bool isMw(IMxgAdjustment dut)
        {
            if(!sMwKnown)
            {
                // Only an empty reply for the "MW" card counts as not-MW. Any non-empty reply,
                // including an error text, makes the instrument MW.
                dut.WriteDevice(":SERV:CARD:DATA? \"MW\"");
                string returnValue = dut.ReadDevice();

                if(returnValue == "")
                    sMw = false;
                else
                    sMw = true;

                sMwKnown = true;
            }

            return sMw;
        }

        /// <summary>
        /// getHwId is a helper method to query the MXG SCPI interface to determine the hardware
        /// ID of the specified board
        /// </summary>
        public static int getHwId(IMxgAdjustment dut, string boardName)
        {
            //PROTOTYPE:    :SERV:CARD:DATA? <block>
            //BLOCKS: "SUM","IVS","LDR","LDR_MW","BBG","BBG_LOFSI","ATTN","ATTN_MW","OPT1","OPT2","RF/IQ","MW","UW","BBG3","OCXO"

            //RESPONSE: "HW ID,SERIAL NUM,PART NUM,OPTIONS,OF REV,OF BOM,MAT CAT,ECA"
            //EXAMPLE:  "11008,6043A00199,1.1.1-1-2-1-0,1,,,0000,"
            dut.WriteDevice(":SERV:CARD:DATA? \"" + (boardName ?? "").Replace("\"", "\"\"") + "\"");
            string retVal = dut.ReadDevice();
            string[] vals = retVal.Split(',');

            // Only a reply with exactly eight comma fields is parsed, and the layout above ends in
            // a trailing comma that supplies the eighth. Any other shape returns -1.
            if(vals.Length == 8)
                return Convert.ToInt32(vals[0]);
            else
                return -1;
        }

        /// <summary>
        /// getOfRev is a helper method to query the MXG SCPI interface to determine the order fulfillment 
        /// revision of the specified board
        /// </summary>
        public static int getOfRev(IMxgAdjustment dut, string boardName)
        {
            //PROTOTYPE:    :SERV:CARD:DATA? <block>
            //BLOCKS: "SUM","IVS","LDR","LDR_MW","BBG","BBG_LOFSI","ATTN","ATTN_MW","OPT1","OPT2","RF/IQ","MW","UW","BBG3","OCXO"

            //RESPONSE: "HW ID,SERIAL NUM,PART NUM,OPTIONS,OF REV,OF BOM,MAT CAT,ECA"
            //EXAMPLE:  "11008,6043A00199,1.1.1-1-2-1-0,1,,,0000,"
            dut.WriteDevice(":SERV:CARD:DATA? \"" + (boardName ?? "").Replace("\"", "\"\"") + "\"");
            string retVal = dut.ReadDevice();
            string[] vals = retVal.Split(',');

            // Field 4 is the OF REV position in the layout above. An empty field, as in the
            // example, gives -1.
            if(vals.Length == 8 && vals[4] != "")
                return Convert.ToInt32(vals[4]);
            else
                return -1;
        }

        /// <summary>
        /// getBoardSerialNumber is a helper method to query the MXG SCPI interface to determine the serial number
        /// of the specified board
        /// </summary>
        public static string getBoardSerialNumber(IMxgAdjustment dut, string boardName)
        {
            //PROTOTYPE:    :SERV:CARD:DATA? <block>
            //BLOCKS: "SUM","IVS","LDR","LDR_MW","BBG","BBG_LOFSI","ATTN","ATTN_MW","OPT1","OPT2","RF/IQ","MW","UW","BBG3","OCXO"

            //RESPONSE: "HW ID,SERIAL NUM,PART NUM,OPTIONS,OF REV,OF BOM,MAT CAT,ECA"
            //EXAMPLE:  "11008,6043A00199,1.1.1-1-2-1-0,1,,,0000,"
            dut.WriteDevice(":SERV:CARD:DATA? \"" + (boardName ?? "").Replace("\"", "\"\"") + "\"");
            string retVal = dut.ReadDevice();
            string[] vals = retVal.Split(',');

            // Returns field 1 of the eight, the SERIAL NUM. Any other reply shape gives an empty string.
            if (vals.Length == 8)
                return vals[1];
            else
                return "";
        }


        /// <summary>
        /// attenControl is a convenience function that sets the attenuator to match the value passed in dB
        /// This function queriesthe instrument to determine whether it is an RF or microwave instrument 
        /// and calls the appropriate driver setting function.  
        /// <para> true is returned if the attenuator action was successful, and false returned on error. </para>
        /// </summary>
        public static bool attenControl(IMxgAdjustment dut, int attenuation)
        {
            // The RF or MW path is chosen from the cached isMw answer. Each path accepts a
            // different set of dB values.
            if (isMw(dut))
            {
                return mwAttenControl(dut, attenuation);
            }
            else
            {
                return rfAttenControl(dut, attenuation);
            }
        }   /* End attenControl */


        /// <summary>
        /// rfAttenControl is a convenience function that sets the attenuator to match the value passed in dB.
        /// True is returned if the attenuator action was successful, and false returned on error.
        /// </summary>
        public static bool rfAttenControl(IMxgAdjustment dut, int attenuation)
        {
            string methodName = "MxgUtilities.rfAttenControl";
            string attenLatchName = AttenLatch;
            string message = "";
            bool valid = true;
            bool success = false;
            int tempAttenValue = -1;

            // Accepted values are -1, meaning bypass, and multiples of 5 from 0 to 130. Each value
            // maps to a fixed latch code, and the codes are not monotonic in dB, so only this
            // table can map between them.
            switch (attenuation)
            {
                case -1:    tempAttenValue = 254;
                            break;
                case 0:     tempAttenValue = 255;
                            break;
                case 5:     tempAttenValue = 253;
                            break;
                case 10:    tempAttenValue = 125;
                            break;
                case 15:    tempAttenValue = 249;
                            break;
                case 20:    tempAttenValue = 121;
                            break;
                case 25:    tempAttenValue = 185;
                            break;
                case 30:    tempAttenValue = 57;
                            break;
                case 35:    tempAttenValue = 233;
                            break;
                case 40:    tempAttenValue = 105;
                            break;
                case 45:    tempAttenValue = 169;
                            break;
                case 50:    tempAttenValue = 41;
                            break;
                case 55:    tempAttenValue = 217;
                            break;
                case 60:    tempAttenValue = 89;
                            break;
                case 65:    tempAttenValue = 153;
                            break;
                case 70:    tempAttenValue = 25;
                            break;
                case 75:    tempAttenValue = 201;
                            break;
                case 80:    tempAttenValue = 73;
                            break;
                case 85:    tempAttenValue = 137;
                            break;
                case 90:    tempAttenValue = 9;
                            break;
                case 95:    tempAttenValue = 209;
                            break;
                case 100:   tempAttenValue = 81;
                            break;
                case 105:   tempAttenValue = 145;
                            break;
                case 110:   tempAttenValue = 17;
                            break;
                case 115:   tempAttenValue = 193;
                            break;
                case 120:   tempAttenValue = 65;
                            break;
                case 125:   tempAttenValue = 129;
                            break;
                case 130:   tempAttenValue = 1;
                            break;

                default:    valid = false;
                            message = String.Format("Invalid Attenuator value: {0,5:d}", attenuation);
                            LoggingUtils.logErrorMessage(methodName, message);
                            break;
            }

            // An unsupported value logs two error messages, writes nothing, and returns false. A
            // supported value returns true as soon as the latch write returns.
            if (valid)
            {
                dut.WriteLatch(attenLatchName, tempAttenValue);
                success = true;
            }
            else
            {
                message = String.Format("Communication problem setting Attenuator: {0,5:d}", attenuation);
                LoggingUtils.logErrorMessage(methodName, message);
            }
            return success;
        }   /* End rfAttenControl */


        /// <summary>
        /// mwAttenControl is a convenience function that sets the attenuator to match the value passed in dB.
        /// True is returned if the attenuator action was successful, and false returned on error.
        /// </summary>
        public static bool mwAttenControl(IMxgAdjustment dut, int attenuation)
        {
            string methodName = "MxgUtilities.mwAttenControl";
            string attenLatchName = MWAttenLatch;
            string message = "";
            bool valid = true;
            bool success = false;
            int tempAttenValue = -1;

            // Accepted values are multiples of 5 from 0 to 115. Bypass (-1) is not accepted on MW.
            switch (attenuation)
            {
                case 0:     tempAttenValue = 0;
                            break;
                case 5:     tempAttenValue = 1;
                            break;
                case 10:    tempAttenValue = 2;
                            break;
                case 15:    tempAttenValue = 3;
                            break;
                case 20:    tempAttenValue = 4;
                            break;
                case 25:    tempAttenValue = 5;
                            break;
                case 30:    tempAttenValue = 6;
                            break;
                case 35:    tempAttenValue = 7;
                            break;
                case 40:    tempAttenValue = 16;
                            break;
                case 45:    tempAttenValue = 17;
                            break;
                case 50:    tempAttenValue = 18;
                            break;
                case 55:    tempAttenValue = 19;
                            break;
                case 60:    tempAttenValue = 20;
                            break;
                case 65:    tempAttenValue = 21;
                            break;
                case 70:    tempAttenValue = 22;
                            break;
                case 75:    tempAttenValue = 23;
                            break;
                case 80:    tempAttenValue = 24;
                            break;
                case 85:    tempAttenValue = 25;
                            break;
                case 90:    tempAttenValue = 26;
                            break;
                case 95:    tempAttenValue = 27;
                            break;
                case 100:   tempAttenValue = 28;
                            break;
                case 105:   tempAttenValue = 29;
                            break;
                case 110:   tempAttenValue = 30;
                            break;
                case 115:   tempAttenValue = 31;
                            break;

                default:    valid = false;
                            message = String.Format("Invalid Attenuator value: {0,5:d}", attenuation);
                            LoggingUtils.logErrorMessage(methodName, message);
                            break;
            }

            if (valid)
            {
                dut.WriteLatch(attenLatchName, tempAttenValue);
                success = true;
            }
            else
            {
                message = String.Format("Communication problem setting Attenuator: {0,5:d}", attenuation);
                LoggingUtils.logErrorMessage(methodName, message);
            }
            return success;
        }   /* End mwAttenControl */

        /// <summary>
        /// setSynthFreq is a convenience function that sets the synthesizer of the dut to match the frequency passed in device specific
        /// units, which happen to be Hz for the MXG.  True is returned if the frequency setting was 
        /// successful, and false is returned on error. NOTE: This is a fairly brute-force method since you can
        /// poke the actual FREQ:CW command through the device proxy.   Beware side-effects.
        /// </summary>
        public static bool setSynthFreq(IMxgAdjustment instrument, double freq_Hz, bool hetband)
        {
            bool success = false;
            string queryCommand;
            string freqVal = "";

            // The het band adds 1 GHz before the range check. For example, 2.5e9 becomes 3.5e9 and
            // must still fall below the maximum.
            if (hetband)
                freq_Hz += 1e9;

            // The frequency must be strictly below the queried maximum. A value at or above it
            // writes nothing and returns false.
            if (freq_Hz < getMaxFreq(instrument))
            {
                freqVal = freq_Hz.ToString(CultureInfo.InvariantCulture);
                queryCommand = "DIAG:SYNT:FREQ " + freqVal;
                instrument.WriteDevice(queryCommand);

                success = true;
            }
            return success;
        }

        // The folllowing are generic little functions to fill language gaps

        /// <summary>
        /// initList initializes a generic list with a specified value
        /// </summary>
        public static void initList(List<double> array, int numberOfElements, double value)
        {
            int i = 0, cnt = 0;
            
            // The first numberOfElements entries are overwritten and any shortfall is appended.
            // Entries beyond numberOfElements in a longer list are kept unchanged.
            cnt = array.Count;
            for (i = 0; i < numberOfElements; i++)
            {
                if(i < cnt)
                    array[i] = value;
                else
                    array.Add(value);
            }
        }

        /// <summary>
        /// initArray initializes an array of doubles with a specified value
        /// NOTE: This function does NOT perform any bounds checking
        /// </summary>
        public static void initArray(List<double> array, int numberOfElements, double value)
        {
            int i = 0;

            // Clearing first leaves the list holding exactly numberOfElements entries.
            array.Clear();
            for (i = 0; i < numberOfElements; i++)
            {
                array.Add(value);
            }
        }

        /// <summary>
        /// initArray initializes an array of doubles with a specified value
        /// NOTE: This function does NOT perform any bounds checking
        /// </summary>
        public static void initArray(double[] array, int numberOfElements, double value)
        {
            int i = 0;

            // numberOfElements must not exceed array.Length, or the indexer throws.
            for (i = 0; i < numberOfElements; i++)
            {
                array[i] = value;
            }
        }
        
        /// <summary>
        /// interpolateArray performs a linear interpolation anywhere within the specified array.  
        /// If the specified frequency falls outisde the array, the interpolation value returned will be the 
        /// value at the boundary, with no extrapolation performed.
        /// </summary>
       public static double interpolateArray(double indexFreq, List<double> indexArray, List<double> valueArray, int numArrayElements)
        {
         int index;
         double value = 0.0;

         // indexArray must be ascending and hold at least numArrayElements entries. Elements past
         // that count are ignored.
         if (indexFreq <= indexArray[0])
         {
            return valueArray[0];
         }
         else if (indexFreq >= indexArray[numArrayElements - 1])
         {
            return valueArray[numArrayElements - 1];
         }
         else
         {
            // The result is interpolated between the bracketing points. For example, 150 between
            // (100, 2.0) and (200, 4.0) gives 3.0.
            index = MiscUtils.findIndexLowerBound(indexArray, indexFreq);
            value = MiscUtils.linearInterpolate(indexFreq, indexArray[index], valueArray[index],indexArray[index+1], valueArray[index+1]);
            return value;
        }

      }

       /// <summary>
       /// slewLatch will set a latch to a thresold value before stepping it in increments and dwelling for the 
       /// amount of time specified.   If this function times out before reaching stopValue, stopValue is set as 
       /// the last latch write.
       /// <para> step is signed --> step > 0 sets startValue -> stopValue and step < 0 sets startValue -> stopValue. </para> 
       /// <para> If the slew window did not find stopValue, stopValue is written last </para> 
       /// </summary>
        public static void SlewLatch(IMxgAdjustment dut, string latch, int startValue, int stopValue, int step, int dwellMs)
        {
            bool done = false;
            int currentValue = startValue;


            // The start value is written and dwelled on before the first step, so startValue is
            // always applied once.
            dut.WriteLatch(latch, currentValue);
            MiscUtils.sleep(dwellMs);

            // The loop ends only when a step reaches or passes stopValue. step must therefore be
            // non-zero and point toward stopValue.
            while (!done)
            {
                currentValue += step;

                //detect end conditions based on sign of step
                if( ((step > 0) && (currentValue >= stopValue))  ||
                    ((step < 0) && (currentValue <= stopValue)))
                {
                    // Any overshoot is replaced by stopValue. For example, start 0, stop 10, step
                    // 4 writes 0, 4, 8, 10.
                    currentValue = stopValue;
                    done = true;
                }

                dut.WriteLatch(latch, currentValue);
                MiscUtils.sleep(dwellMs);
            }
        }

        public static void IqCirclePoint(IMxgAdjustment instrument,
                                              int iqPosition, 
                                              int delayTimeMsec,
                                              double scaleFactor)
        {
            string methodName = "MxgUtils.IqCirclePoint";
            string iLatch = "BB: ARB_I_DATA";
            string qLatch = "BB: ARB_Q_DATA";
            int iValue = 0;
            int qValue = 0;
            double iDbl = 0;
            double qDbl = 0;
            double halfAmpl = 0;
            double fullAmpl = 0;
            // This holds sqrt(2)/2, about 0.7071, so the diagonal points keep the same radius as
            // the axis points.
            double halfSqrt2 = Math.Sqrt(2.0)/2.0;
            int positiveMax = 32767;
            int negativeMax = 65535;
            double ampScaleFactor = 1.0;
            double scaleFactorLowerLimit = .01;
            double scaleFactorUpperLimit = 1;
			double temp = 0.0;
            bool latchOrder = true;
            bool formatOrder = true;

            ampScaleFactor *= scaleFactor;
            // An out-of-range scale factor is logged and clipped to [0.01, 1] instead of throwing.
            if (ampScaleFactor < scaleFactorLowerLimit || ampScaleFactor > scaleFactorUpperLimit) 
			{
                LoggingUtils.logErrorMessage(methodName, "IQ circle scale factor out of range.");
                ampScaleFactor = MiscUtils.clip(ampScaleFactor, scaleFactorLowerLimit, scaleFactorUpperLimit);
            }
            // halfAmpl stays 0, so the circle is centered at 0. With scale 0.5, fullAmpl = 32767 *
            // 0.5 = 16383.5.
            fullAmpl = (positiveMax - halfAmpl)*ampScaleFactor;

            switch (iqPosition)
            {
                //positive corner first
                case 0: 
                    iDbl = halfAmpl + fullAmpl;
                    qDbl = halfAmpl;
                    latchOrder = false;
                    break;
                case 1: 
                    iDbl = halfAmpl + fullAmpl*halfSqrt2;
                    qDbl = iDbl;
                    break;
                case 2:
                    iDbl = halfAmpl;
                    qDbl = halfAmpl + fullAmpl;
                    break;
                case 3: 
                    iDbl = halfAmpl - fullAmpl*halfSqrt2;
                    qDbl = halfAmpl + fullAmpl*halfSqrt2;
                    latchOrder = false;
                    break;
                //negative corner first
                case 4: 
                    iDbl = halfAmpl - fullAmpl;
                    qDbl = halfAmpl;
                    latchOrder = false;
                    break;
                case 5: 
                    iDbl = halfAmpl - fullAmpl*halfSqrt2;
                    qDbl = iDbl;
                    break;
                case 6:
                    iDbl = halfAmpl;
                    qDbl = halfAmpl - fullAmpl;
                    break;
                case 7: 
                    iDbl = halfAmpl + fullAmpl*halfSqrt2;
                    qDbl = halfAmpl - fullAmpl*halfSqrt2;
                    latchOrder = false;
                    break;

                case 8:
                    iDbl = halfAmpl;
                    qDbl = halfAmpl;
                    break;
                case 9:
                    iDbl = halfAmpl + fullAmpl*0.3162;
                    qDbl = halfAmpl;
                    break;
                default:
                    throw new Exception("Invalid point passed into MxgUtilities.IqCirclePoint Algorithm");
            }
            
            //round
            temp = Math.Round(iDbl, 0);
            iValue = Convert.ToInt32(temp);
            temp = Math.Round(qDbl, 0);
            qValue = Convert.ToInt32(temp);


            if (formatOrder == true)
            {
                if (iValue < 0)
                {
	                // Negative values are offset by 65535 into the unsigned range. For example,
	                // -16384 becomes 49151, and the result is then clipped to 0..65535.
	                iValue = iValue + negativeMax;
	            }
                if (qValue < 0)
                {
	                qValue = qValue + negativeMax;
	            }
                iValue = MiscUtils.clip(iValue, 0 , negativeMax);
                qValue = MiscUtils.clip(qValue, 0 , negativeMax);
            }
            else
            {
                iValue = iValue + positiveMax;
                qValue = qValue + positiveMax;
                iValue = MiscUtils.clip(iValue, -positiveMax, positiveMax);
                qValue = MiscUtils.clip(qValue, -positiveMax, positiveMax);
            }
                

            if (latchOrder == true)
            {
                instrument.WriteLatch(iLatch, iValue);
                instrument.WriteLatch(qLatch, qValue);
            }
            else
            {
                instrument.WriteLatch(qLatch, qValue);
                instrument.WriteLatch(iLatch, iValue);
            }

            if (delayTimeMsec > 0) 
			{
                MiscUtils.sleep(delayTimeMsec);
            }
        }   /* End IqCirclePoint */


        /// <summary>
        /// iqGainImbDeltaMeas makes a differential measurement based on a series of IQ levels applied to the dut as defined
        /// in the test plan spec a measD(Q_c/I_c) - measA(I_c/Q_c).
        /// <para> the measurement object returns the measurement made.  the current instrument must be locked. </para>
        /// <para> the measObj object encapsulates the measurement made. </para> 
        /// <para> the measMinLimit and measMaxLimit values are the minimum and maximum values that the measurement result</para>
        /// <para> is compared to (meaning sensor-based power/other mx+b type measurements work most straightforwardly)</para>
        /// <para> the scaleFactor parameter is a value that defines the scaling of the IQ measurement for moduation perturbation loss </para>
        /// <para> of ability to differentiate the quadrature signals in noise. </para> 
        /// </summary>
        public static double IqGainImbDeltaMeas(IMxgAdjustment instrument, Meas measObj, double measMinLimit, double measMaxLimit, double scaleFactor)
        {
            double iPos = 0.0;    //I_DC no mod ;   aka   'a' meas    aka   'Min Lin'
            double qPos = 0.0;    //Q_DC fully modulateed ;   aka   'c' meas    aka  'Mod Lin'
            double qNeg = 0.0;    //Q_DC no modulation    ;   aka   'b' meas    aka   'Min Lin'
            double iNeg = 0.0;    //I_DC fully modulated  ;   aka   'd' meas    aka  'Mod Lin'
            double returnDelta = 0.0;

            // Each measurement follows the same pattern: the gate-hold latch is written 0 before
            // the drive moves and 1 before the reading is taken.
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 0.0);
   
            IqCirclePoint(instrument, 0, 0, scaleFactor);
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 1.0);
            iPos = measObj.MakeMeas();
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 0.0);
            
            // Between measurements, the drive is stepped through the intermediate circle points,
            // so it moves one 45-degree step at a time.
            IqCirclePoint(instrument, 1, 0, scaleFactor);
            IqCirclePoint(instrument, 2, 0, scaleFactor);
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 1.0);
            qPos = measObj.MakeMeas();
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 0.0);
            
            IqCirclePoint(instrument, 3, 0, scaleFactor);
            IqCirclePoint(instrument, 4, 0, scaleFactor);   
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 1.0);
            qNeg = measObj.MakeMeas();
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 0.0);
            
            IqCirclePoint(instrument, 5, 0, scaleFactor);
            IqCirclePoint(instrument, 6, 0, scaleFactor);
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 1.0);
            iNeg = measObj.MakeMeas();
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 0.0);
            
            // The routine ends at point 7 with the gate-hold latch at 1, and the caller inherits
            // that state.
            IqCirclePoint(instrument, 7, 0, scaleFactor);  
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 1.0);
            
            // An out-of-range reading is only logged. The delta is still computed and returned.
            if (!checkLimits(iPos, measMinLimit, measMaxLimit) || 
                !checkLimits(qPos, measMinLimit, measMaxLimit) ||
                !checkLimits(qNeg, measMinLimit, measMaxLimit) ||
                !checkLimits(iNeg, measMinLimit, measMaxLimit))
            {
                LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_NONE, "Measurement range violation.");
            }
            
            // Readings taken at points 2 and 6 are added, and readings taken at points 0 and 4 are
            // subtracted.
            returnDelta = qPos + iNeg - (iPos + qNeg);
            return returnDelta;
        }

        /// <summary>
        /// iqQuadImbDeltaMeas makes a differential measurement based on the principles defined in the test plan though this
        /// function is more algorithmic than the test plan spec where measD/measA is not used
        /// <para> the measurement object returns the measurement made.  the current instrument must be locked. </para>
        /// <para> the measObj object encapsulates the measurement made. </para> 
        /// <para> the measMinLimit and measMaxLimit values are the minimum and maximum values that the measurement result</para>
        /// <para> is compared to (meaning sensor-based power/other mx+b type measurements work most straightforwardly)</para>
        /// <para> the scaleFactor parameter is a value that defines the scaling of the IQ measurement for moduation perturbation loss </para>
        /// <para> of ability to differentiate the quadrature signals in noise. </para> 
        /// </summary>
        public static double IqQuadImbDeltaMeas(IMxgAdjustment instrument, Meas measObj, double measMinLimit, double measMaxLimit, double scaleFactor)
        {
            double i0 = 0.0;    //I_DC no mod
            double q1 = 0.0;    //Q_DC fully modulateed
            double q3 = 0.0;    //Q_DC no modulation
            double i2 = 0.0;    //I_DC fully modulated
            double returnDelta;
            
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 0.0);
            // Only the diagonal points 1, 3, 5 and 7 are measured.
            IqCirclePoint(instrument, 1, 0, scaleFactor);
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 1.0);
            i0 = measObj.MakeMeas();
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 0.0);
            
            IqCirclePoint(instrument, 3, 0, scaleFactor);
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 1.0);
            q1 = measObj.MakeMeas();
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 0.0);
            
            
            IqCirclePoint(instrument, 5, 0, scaleFactor);
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 1.0);
            i2 = measObj.MakeMeas();
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 0.0);
            
            IqCirclePoint(instrument, 7, 0, scaleFactor);  
            instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 1.0);
            q3 = measObj.MakeMeas();
            
            if (!checkLimits(i0, measMinLimit, measMaxLimit) || 
                !checkLimits(q1, measMinLimit, measMaxLimit) ||
                !checkLimits(q3, measMinLimit, measMaxLimit) ||
                !checkLimits(i2, measMinLimit, measMaxLimit))
            {
                LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_NONE, "Measurement range violation.");
            }
            
            // This is the sum at points 1 and 5 minus the sum at points 3 and 7. It ends at point
            // 7 with gate hold at 1.
            returnDelta = i0 + i2 - (q1 + q3);
            return returnDelta;
        }

        /// <summary>
        /// iqIOffsetDeltaMeas makes a differential measurement based on the principles defined in the test plan 
        /// where a relatively modest limit range of differential power is tolerated in the determination of I_DC 
        /// <para> the measurement object returns the measurement made.  the current instrument must be locked. </para>
        /// <para> the measObj object encapsulates the measurement made. </para> 
        /// <para> the measMinLimit and measMaxLimit values are the minimum and maximum values that the measurement result</para>
        /// <para> is compared to (meaning sensor-based power/other mx+b type measurements work most straightforwardly)</para>
        /// <para> the scaleFactor parameter is a value that defines the scaling of the IQ measurement for moduation perturbation loss </para>
        /// <para> of ability to differentiate the quadrature signals in noise. </para> 
        /// <para> the boolean parameter base band determines whether to use the pure BB: drive at DC or RF: Drive at DC  </para> 
        /// </summary>
        public static double iqIOffsetDeltaMeas(IMxgAdjustment instrument, Meas measObj, double measMinLimit, double measMaxLimit, double scaleFactor, bool baseband)
        {
            double posPi = 0.0;  //I_DC no mod    'a'
            double negPi = 0.0;  //I_DC fully modulated    'c' with negation
            double delta;

            if (baseband)
            {
                // The baseband path measures points 0 and 4 directly, without writing the
                // gate-hold latch.
                IqCirclePoint(instrument, 0, 0, scaleFactor);   //I_Cnom(full scale relative to that circle), Q_C nom
                posPi = measObj.MakeMeas();
                IqCirclePoint(instrument, 4, 0, scaleFactor);
                negPi = measObj.MakeMeas();
            }
            else
            {
                instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 0.0);
                IqCirclePoint(instrument, 0, 0, scaleFactor);
                instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 1.0);
                posPi = measObj.MakeMeas();
                instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 0.0);
                // The drive steps 0, 1, 3, 4 between the two readings, then moves on to 5 and 7
                // and ends with gate hold at 1.
                IqCirclePoint(instrument, 1, 0, scaleFactor);
                IqCirclePoint(instrument, 3, 0, scaleFactor);
                IqCirclePoint(instrument, 4, 0, scaleFactor);
                instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 1.0);
                negPi = measObj.MakeMeas();
                instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 0.0);
                IqCirclePoint(instrument, 5, 0, scaleFactor);
                IqCirclePoint(instrument, 7, 0, scaleFactor);
                instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 1.0);
            }
            
            if (!checkLimits(posPi, measMinLimit, measMaxLimit) || 
                !checkLimits(negPi, measMinLimit, measMaxLimit))
            {
                LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_NONE, "Measurement range violation.");
            }
            
            //700G_bb_gain_fix
            if (baseband)
            {
                // Only on the baseband path is the second reading negated, so the delta there is
                // pos + neg. On the RF path it is pos - neg.
                negPi = -negPi;
            }
            
            delta = posPi - negPi;
            return delta;
        }

        /// <summary>
        /// iqQOffsetDeltaMeas makes a differential measurement based on the principles defined in the test plan 
        /// where a relatively modest limit range of differential power is tolerated in the determination of Q_DC 
        /// <para> the measurement object returns the measurement made.  the current instrument must be locked. </para>
        /// <para> the measObj object encapsulates the measurement made. </para> 
        /// <para> the measMinLimit and measMaxLimit values are the minimum and maximum values that the measurement result</para>
        /// <para> is compared to (meaning sensor-based power/other mx+b type measurements work most straightforwardly)</para>
        /// <para> the scaleFactor parameter is a value that defines the scaling of the IQ measurement for moduation perturbation loss </para>
        /// <para> of ability to differentiate the quadrature signals in noise. </para> 
        /// <para> the boolean parameter base band determines whether to use the pure BB: drive at DC or RF: Drive at DC  </para> 
        /// </summary>
        public static double iqQOffsetDeltaMeas(IMxgAdjustment instrument, Meas measObj, double measMinLimit, double measMaxLimit, double scaleFactor, bool baseband)
        {
            double posQi = 0.0;  //Q_DC nomimal drive  (Q_C with 90 phase shift)
            double negQi = 0.0;  //Q_DC fully modulated  (Q_C with 270 phase shift)
            double delta;
            if (baseband)
            {
                IqCirclePoint(instrument, 2, 0, scaleFactor);
                posQi = measObj.MakeMeas();
                IqCirclePoint(instrument, 6, 0, scaleFactor);
                negQi = measObj.MakeMeas();
            }
            else
            {
                instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 0.0);
                IqCirclePoint(instrument, 2, 0, scaleFactor);
                instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 1.0);
                posQi = measObj.MakeMeas();
                instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 0.0);
                IqCirclePoint(instrument, 3, 0, scaleFactor);
                IqCirclePoint(instrument, 5, 0, scaleFactor);
                IqCirclePoint(instrument, 6, 0, scaleFactor);
                instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 1.0);
                negQi = measObj.MakeMeas();
                instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 0.0);
                IqCirclePoint(instrument, 7, 0, scaleFactor);
                instrument.WriteLatch("RF: ALC_INT_GATE_HOLD_L", 1.0);
            }
            
            if (!checkLimits(posQi, measMinLimit, measMaxLimit) || 
                !checkLimits(negQi, measMinLimit, measMaxLimit))
            {
                LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_NONE, "Measurement range violation.");
            }
            
            //700G_bb_gain_fix
            if (baseband)
            {
                negQi = -negQi;
            }
            delta = posQi - negQi;
            return delta;
        }

        /// <summary>
        /// The return value is true only when a BBG is fitted and the test waveform was already in
        /// memory. It is false with no BBG, with turnIqOn false, and when the waveform had to be
        /// generated.
        /// </summary>
        public static bool iqDcBiasSetup(IMxgAdjustment instrument, bool turnIqOn, double runtimeScaling)
        {
            bool success = false;
            string cmd = "";

            //protect iq state
            if (turnIqOn)
            {
                BBGenOptionEnum bbGenOption = getBBGenOption(instrument);
                if (bbGenOption == BBGenOptionEnum.BBGEN_NONE)
                {
                    cmd = "DM:STATE ON";
                    instrument.WriteDevice(cmd);
                    instrument.WriteLatch("BB: IQ_EXT_IN_MOD_DISABLE", 1);
                    instrument.WriteLatch("BB: IQ_ARB_MOD_DISABLE", 0);
                }
                else
                {
                    // If the test waveform is absent it is generated, then selected, its phase is
                    // reset, runtime scaling is applied, and the dual ARB is turned on.
                    success = instrument.IsWaveformInMemory("WFM1:SINE_TEST_WFM");
                    
                    if(!success)
                    {
                        instrument.WriteDevice(":RAD:ARB:GEN:TEST:WAV");
                    }
                    instrument.WriteDevice("RAD:ARB:WAV 'WFM1:SINE_TEST_WFM'");
                    instrument.WriteDevice(":RAD:ARB:BAS:FREQ:OFFS:PHASE:RES");
                    instrument.ArbRunTimeScalingPercent = runtimeScaling; 
                    instrument.DualArbState = MxgRfSrcArbState.ON;
                }
                cmd = "DIAG:POW:ALC:SEARCH:BIAS ON";
                instrument.WriteDevice(cmd);
            }
            else    //BBG3 case
            {
                // With turnIqOn false, only the bias search is turned on and the IQ state is left
                // unchanged.
                cmd = "DIAG:POW:ALC:SEARCH:BIAS ON";
                instrument.WriteDevice(cmd);
            }
            return success;
        }

        /// <summary>
        /// Undoes iqDcBiasSetup for the same BBG option and flag. The return value is always false.
        /// </summary>
        public static bool iqDcBiasCleanup(IMxgAdjustment instrument, bool turnIqOff)
        {
            bool success = false;
            
            string cmd = "";

            //protect iq state
            if (turnIqOff)
            {
                BBGenOptionEnum bbGenOption = getBBGenOption(instrument);
                if (bbGenOption == BBGenOptionEnum.BBGEN_NONE)
                {
                    cmd = "DM:STATE OFF";
                    instrument.WriteDevice(cmd);
                    instrument.WriteLatch("BB: IQ_EXT_IN_MOD_DISABLE", 0);
                    instrument.WriteLatch("BB: IQ_ARB_MOD_DISABLE", 1);
                }
                else
                {
                    instrument.DualArbState = MxgRfSrcArbState.OFF;
                }
                cmd = "DIAG:POW:ALC:SEARCH:BIAS OFF";
                instrument.WriteDevice(cmd);
            }
            else    //BBG3 case
            {
                cmd = "DIAG:POW:ALC:SEARCH:BIAS OFF";
                instrument.WriteDevice(cmd);
            }                                          
            return success;
        }

        ///<summary>
        ///DacSettingDeltaMeas calculates a slope using setting objects that are defined in device units, units
        ///that will be returned by ReadSetting(), and set by the ApplySetting() methods of the Setting Interface class
        ///This function essentially yields the slope of the measured result with respect to the setting.
        ///
        ///In this version of the function the setting is described in device corrected units so that you can pass both
        ///a running setting and a settingdelta in the way you think in terms of hardware settings.  Some functions support 
        ///units like dBm instead of DAC, and others work by modifying DAC directly.  To define the delta in whatever units the 
        ///setting function uses, in addition to needing to modify DAC values, the function would also need to be aware of power at 
        ///the measurement time:  for example, such a function is  xyzMeas(setting, 0.05, -10) is very different than xyzMeas(200000,0.05,940)
        ///where in the first case a dBm power measurement yields a 4 dB power change (which can only be done via stepping, model fitting, or step
        ///slewing), and the other setting is directly analogous to a setting of DAC - 800 DACs * 0.05 = 40 DAC 
        ///(where 800 is the eqv. DAC delta for - 1 dB and 0.05 is the inverse of - 1 dB).
        /// 
        /// THIS FUNCTION IS SENSITIVE TO THE UNITS of settnigDelta, and will not make sense if the setting with a "deltaized" Setting 
        /// are in different units.   This function was created to support modules that were not re-factored to work with SI units, which is 
        /// why this is important.  It means that taking out a setting, add or subtract the specified setting delta s.t. you stay within the units.
        ///</summary>
        public static double SettingDeltaMeas(Meas measObj, Setting settingObj, double settingDelta)
        {   
            // measA is taken at the current setting before anything changes.
            double setting = settingObj.ReadSetting();
            double measA = measObj.MakeMeas();
            double measB;
            double settingB;
           
            // The second reading is taken at setting - settingDelta, and the original setting is
            // then restored. For example, setting 2000 with delta 40 measures at 2000 and at 1960.
            // The result is the raw difference measA - measB, not divided by the delta.
            settingB = setting - settingDelta;
            settingObj.ApplySetting(settingB);
            measB = measObj.MakeMeas();
            settingObj.ApplySetting(setting);
            return (measA - measB);
        }


        /// <summary>
        /// this method simply returns the installed BBG option
        /// </summary>
        public static BBGenOptionEnum getBBGenOption(IMxgAdjustment instrument)
        {
            bool newBBG = false;
            BBGenOptionEnum option = BBGenOptionEnum.BBGEN_NONE;

            // The check runs on every call. Options are probed from the highest number down, and
            // the first one present wins.
            if (newBBG == false)
            {
                
                //opt657DSP enables state = :DIAGnostic:POWer:ALC:ALC:OPTion:ENABle?
                if (instrument.OptionPresent("657"))
                    option = BBGenOptionEnum.BBGEN_657;
                else if (instrument.OptionPresent("656"))
                    option = BBGenOptionEnum.BBGEN_656;
                else if (instrument.OptionPresent("655"))
                    option = BBGenOptionEnum.BBGEN_655;
                else if (instrument.OptionPresent("654"))
                    option = BBGenOptionEnum.BBGEN_654;
                else if (instrument.OptionPresent("652"))
                    option = BBGenOptionEnum.BBGEN_652;
                else if (instrument.OptionPresent("651"))
                    option = BBGenOptionEnum.BBGEN_651;
                else
                    option = BBGenOptionEnum.BBGEN_NONE;
                
            
                
                newBBG = true;
            }

            return option;
        }

        /// <summary>
        /// writeArrayToFile(String arrayName, double[] array) provides a utility to write the contents of an array
        /// of real values (double) with appropriate units. 
        /// An optional string parameter 'tags' may be added to identify the contents of the array, but can be set to ""
        /// if no identification is required.
        /// The return value is true if successful, and false otherwise.
        /// </summary>
        public static bool writeArrayToFile(string arrayName, List<double> array)
        {
            string logStr;
            bool success = false;
            // The largest element decides the format. Above 999999, every element is printed in e6
            // form, otherwise in g6. An empty list prints only the header.
            double highestValue = -999999.0;
            
            logStr = String.Format("\nArray: {0}", arrayName);
            LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_NONE, logStr);

            for (int k = 0; k < array.Count; k++)
            {
                if (array[k] > highestValue)
                    highestValue = array[k];
            }

            for (int k = 0; k < array.Count; k++)
            {
                if (highestValue <= 999999.0)
                {
                    logStr = String.Format("{0}{1,3:d}{2}{3,6:g6}", "Element ", k, ":    ", array[k]);
                }
                else
                {
                    logStr = String.Format("{0}{1,3:d}{2}{3,6:e6}", "Element ", k, ":    ", array[k]);
                }
                LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_NONE, logStr);
            }
            success = true;
            return success;

        }   /* end writeArrayToFileStd */

        /// <summary>
        /// writeArrayToFile(array1,array2) provides a utility to write the contents of two arrays
        /// of real values (double) with appropriate units. An optional string parameter tags can be added to 
        /// identify the contents of the array, but can be set to "" with no effect if not required.
        /// <para> The logfile will contain array headers tags in order and array indexed values preceeded by their
        /// array index, one array row per line </para>
        /// The return value is true if successful, and false otherwise.
        /// </summary>
        public static bool writeArrayToFile(string arrayName1, string arrayName2, List<double> array1, List<double> array2, bool delimited)
        {
            string logStr = "";
            bool success = false;
            double highestValue = -999999.0;

            //Print Out the Column Header Titles
            logStr = String.Format("\n{0}{1}{2}{3}{4}", "Array Element; ", arrayName1, "; ", arrayName2, "; ");
            LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_NONE, logStr);

            // array2 must hold at least as many elements as array1. Only array1's maximum selects
            // the e6 form, and array2 is always printed as g6.
            for (int k = 0; k < array1.Count; k++)
            {
                if (array1[k] > highestValue)
                {
                    highestValue = array1[k];
                }
            }

            for (int k = 0; k < array1.Count; k++)
            {
                if (highestValue <= 999999.0)
                {
                    if (delimited)
                        logStr = String.Format("{0}{1,3:d}{2}{3,6:g6}{4}{5,6:g6}", "Element ", k, ";    ", array1[k], " ; ", array2[k]);
                    else
                        logStr = String.Format("{0}{1,3:d}{2}{3,6:g6}{4}{5,6:g6}", "Element ", k, ":    ", array1[k], " ; ", array2[k]);
                }
                else
                {
                    if (delimited)
                        logStr = String.Format("{0}{1,3:d}{2}{3,6:e6}{4}{5,6:g6}", "Element ", k, ";    ", array1[k], " ; ", array2[k]);
                    else
                        logStr = String.Format("{0}{1,3:d}{2}{3,6:e6}{4}{5,6:g6}", "Element ", k, ":    ", array1[k], " ; ", array2[k]);
                }
                LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_NONE, logStr);
            }
            success = true;
            return success;

        }   /* end writeArrayToFileStd */

        /// <summary>
        /// writeArrayToFile5 provides a utility to write the contents of five arrays
        /// of real values (double) with appropriate units. An optional string parameter titleLine can be added to 
        /// identify the contents of the array, but can be set to "" with no effect if not required.
        /// <para> The logfile will contain array headers tags in order and array indexed values preceeded by their
        /// array index, one array row per line </para>
        /// The return value is true if successful, and false otherwise.
        /// </summary>

        public static bool writeArrayToFile(string arrayName1, string arrayName2, string arrayName3, string arrayName4, string arrayName5,
                                            List<double> array1, List<double> array2, List<double> array3, List<double> array4, List<double> array5,
                                            int numerOfElements, string titleLine)
        {
            string logStr;
            bool success = false;

            //This entire sequence is just to format records with the array name exposed in the header record
            logStr = (" ");
            LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_MED_DETAIL, logStr);
            logStr = (titleLine);
            LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_MED_DETAIL, logStr);
            logStr = (" #,  " + arrayName1 + ",  " + arrayName2 + ",  " + arrayName3 + ",  " + arrayName4 + ",  " + arrayName5);
            LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_MED_DETAIL, logStr);

            // numerOfElements must not exceed the count of any of the five lists. The first column
            // is the index k, and the other columns are the list values.
            for (int k = 0; k < numerOfElements; k++)
            {

                // the k below starts as an indentifier, and then in subsequent channels, 
                //live values are written

               
                logStr = String.Format("  {0,-8:g4}, {1,-14:g7}, {2,-14:g7}, {3,-14:g7}, {4,-14:g7}, {5,-14:g7}",
                    k,
                    array1[k],
                    array2[k],
                    array3[k],
                    array4[k],
                    array5[k]
                    );
                    
                LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_MED_DETAIL, logStr);
            }
            LoggingUtils.WriteTextBasedOnVerbosity(LogVerbosityEnum.VERBOSITY_MED_DETAIL, "\n\n");
            success = true;
            return success;
        }   /* end writeArrayToFile */
        
        #endregion Methods
    }
}
