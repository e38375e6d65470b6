// Plain stand-in for the signal generator under adjustment and its driver connection: no device
// is here. It keeps latches, cal arrays and SCPI replies in memory and computes from what it is
// given.
using System;
using System.Collections.Generic;
using System.Globalization;
using Agilent.CalTest.MeasurementDrivers.SS.Interfaces;
using Agilent.Etms.MeasurementDrivers.Interfaces;

namespace Stubs
{
    /// <summary>
    /// A simulated signal generator implementing the driver interfaces that the library calls.
    /// </summary>
    public class SimulatedSignalGenerator : IMxgAdjustment, IInstrument
    {
        private Dictionary<string, double> mLatches = new Dictionary<string, double>();
        private string mReply = "";
        private bool mAttenHold = false;
        private double mHeldAtten = 0.0;

        /// <summary>
        /// Every latch write in order, as (name, value).
        /// </summary>
        public List<KeyValuePair<string, double>> LatchWrites { get; } = new List<KeyValuePair<string, double>>();
        /// <summary>
        /// Every SCPI command written, in order.
        /// </summary>
        public List<string> Commands { get; } = new List<string>();
        public Dictionary<string, List<double>> CalArrays { get; } = new Dictionary<string, List<double>>();
        /// <summary>
        /// The card data reply of each board, by board name.
        /// </summary>
        public Dictionary<string, string> CardData { get; } = new Dictionary<string, string>();
        public Queue<string> ErrorQueue { get; } = new Queue<string>();
        public HashSet<string> Options { get; } = new HashSet<string>();
        public HashSet<string> Waveforms { get; } = new HashSet<string>();
        public double MaxFrequency_Hz { get; set; }
        public string FWRev { get; set; }
        public double ArbRunTimeScalingPercent { get; set; }
        public MxgRfSrcArbState DualArbState { get; set; }
        /// <summary>
        /// I to Q gain imbalance of the modulator in dB, read by the simulated power sensor.
        /// </summary>
        public double GainImbalance_dB { get; set; }
        /// <summary>
        /// Quadrature skew of the modulator in degrees, read by the simulated power sensor.
        /// </summary>
        public double QuadratureSkew_deg { get; set; }
        public double Amplitude_dBm { get; set; }

        /// <summary>
        /// With hold off the attenuator follows the amplitude in 5 dB steps from 0 to 130 dB, so that
        /// the level behind it comes nearest to +10 dBm without passing it; with hold on it stays.
        /// </summary>
        public double AttenLevel_dB
        {
            get { return mAttenHold ? mHeldAtten : Math.Clamp(Math.Floor((10.0 - Amplitude_dBm) / 5.0) * 5.0, 0.0, 130.0); }
        }

        public bool AttenHoldState
        {
            get { return mAttenHold; }
            set
            {
                if (value && !mAttenHold)
                    mHeldAtten = AttenLevel_dB;
                mAttenHold = value;
            }
        }

        public double ReadCal(string arrayName, int index)
        {
            return CalArrays[arrayName][index];
        }

        public void WriteLatch(string latchName, double value)
        {
            mLatches[latchName] = value;
            LatchWrites.Add(new KeyValuePair<string, double>(latchName, value));
        }

        public double ReadLatch(string latchName)
        {
            double value;
            return mLatches.TryGetValue(latchName, out value) ? value : 0.0;
        }

        /// <summary>
        /// Records the command; a query sets the reply that ReadDevice returns next.
        /// </summary>
        public void WriteDevice(string command)
        {
            string cardQuery = ":SERV:CARD:DATA? ";
            string cardData;

            Commands.Add(command);
            if (command == "FREQ:CENT? MAX")
                mReply = MaxFrequency_Hz.ToString(CultureInfo.InvariantCulture);
            else if (command.StartsWith(cardQuery))
                mReply = CardData.TryGetValue(command.Substring(cardQuery.Length).Trim('"').Replace("\"\"", "\""), out cardData) ? cardData : "";
            else if (command == "SYST:ERR?")
                mReply = ErrorQueue.Count > 0 ? ErrorQueue.Dequeue() : "+0,\"No error\"";
            else if (command == "SYST:ERR:COUN?")
                mReply = ErrorQueue.Count.ToString(CultureInfo.InvariantCulture);
            else if (command == ":RAD:ARB:GEN:TEST:WAV")
                Waveforms.Add("WFM1:SINE_TEST_WFM");
        }

        public string ReadDevice()
        {
            string reply = mReply;
            mReply = "";
            return reply;
        }

        public void QueryDevice(string query, out int value)
        {
            WriteDevice(query);
            value = Convert.ToInt32(ReadDevice(), CultureInfo.InvariantCulture);
        }

        public bool IsWaveformInMemory(string waveformName)
        {
            return Waveforms.Contains(waveformName);
        }

        public bool OptionPresent(string option)
        {
            return Options.Contains(option);
        }
    }
}
