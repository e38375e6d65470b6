using System;
using System.IO;
using System.Reflection;
using Agilent.Dalvinor.MfgTools.MxgUtils;
using Stubs;
using Xunit;

// isMw/isRf cache their first answer and the log goes to the process-wide console: run serially.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MxgUtils.Tests
{
    internal static class Helpers
    {
        /// <summary>
        /// A new simulated generator of the given kind, with the library's cached kind cleared.
        /// </summary>
        public static SimulatedSignalGenerator NewDut(bool mw = false)
        {
            foreach (string field in new[] { "sRfKnown", "sMwKnown" })
                typeof(MxgUtilities).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            var dut = new SimulatedSignalGenerator();
            if (mw)
                dut.CardData["MW"] = "12001,US00000001,1.1.1-1-2-1-0,1,2,,0000,";
            return dut;
        }

        /// <summary>
        /// What the action writes to the console.
        /// </summary>
        public static string Capture(Action action)
        {
            TextWriter original = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(original);
            }
            return writer.ToString();
        }
    }
}
