/*
 * Sets up a simulated generator with a firmware revision, a SUM card reply, option 656 and a 20 dB
 * TC cal array. It attaches a simulated sensor that computes power from the generator's latches.
 * It then runs the library's name lookups and its attenuator, TC DAC, board data, I/Q delta and
 * error queue calls in turn, printing each result.
 */
using System;
using System.Collections.Generic;
using Agilent.Dalvinor.MfgTools.MxgUtils;
using Stubs;

namespace Example
{
    /// <summary>
    /// Drives the library against the simulated signal generator and power sensor.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            var dut = new SimulatedSignalGenerator();
            dut.FWRev = "A.05.00_P0040";
            dut.CardData["SUM"] = "11008,6043A00199,1.1.1-1-2-1-0,1,,,0000,";
            dut.Options.Add("656");
            dut.CalArrays["RF: ATTEN 20DB TC"] = new List<double> { 1.25, 1.5, 1.75 };
            var sensor = new SimulatedPowerSensor(dut);

            var names = new MxgNames(dut);
            Console.WriteLine("Atten latch: " + names.AttenLatchName + ", TC array: " + names.TCArrayName);
            Console.WriteLine("ABUS +12V at " + dut.FWRev + ": " + names.AbusP12V);

            Console.WriteLine("attenControl(30): " + MxgUtilities.attenControl(dut, 30));
            // From 0 dBm this ends at -10 dBm with the attenuator held at 20 dB: unheld, floor((10
            // − (−10)) / 5) × 5 = 20.
            MxgUtilities.SetAttenHold(dut, 20);
            Console.WriteLine("SetAttenHold(20): " + dut.Amplitude_dBm + " dBm, attenuator " + dut.AttenLevel_dB + " dB");
            Console.WriteLine("SetTCDac: " + MxgUtilities.SetTCDac(dut, 1, 20));
            Console.WriteLine("Serial number of SUM: " + MxgUtilities.getBoardSerialNumber(dut, "SUM"));

            dut.WriteLatch(MxgUtilities.BBSpitIOffsetDac, 300);
            foreach (MeasTypeDeltaEnum type in Enum.GetValues(typeof(MeasTypeDeltaEnum)))
            {
                var meas = new IQDeltaMeas(dut, type.ToString(), sensor, type, 0, -50, 20, 0.5);
                Console.WriteLine(type + ": " + meas.MakeMeas().ToString("F4"));
            }

            dut.ErrorQueue.Enqueue("-222,\"Data out of range\"");
            Console.WriteLine("checkInstErrors: " + MxgUtilities.checkInstErrors(dut));
        }
    }
}
