/*
 * Tests the calibration-array file round trip, the list fill and limit helpers, table
 * interpolation, stepped latch writes, and the text layouts for logged arrays. Each test builds
 * its own data or temporary file and checks the result or the captured output, so no test depends
 * on another.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Agilent.Dalvinor.MfgTools.MxgUtils;
using Xunit;
using static MxgUtils.Tests.Helpers;

namespace MxgUtils.Tests
{
    public class ListAndFileTests
    {
        public ListAndFileTests()
        {
            // Number formatting is fixed to the invariant culture so that expected strings such as
            // "1.5" do not change with the machine's locale.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void CalArrayFilesAreReadFromTheSecondFieldAndWrittenOneValueALine()
        {
            string path = Path.GetTempFileName();
            // Only the field after the first comma is parsed, so the extra "x" on the second line
            // is ignored and "1e3" is read as 1000.
            File.WriteAllText(path, "0,1.5\n1,-2.25,x\n2,1e3\n");

            MxgUtilities.DownloadDefaultArray(NewDut(), path, out List<double> array);
            Assert.Equal(new[] { 1.5, -2.25, 1000.0 }, array);

            // This overwrites the file just read, and the line check shows the old index column is
            // not written back.
            MxgUtilities.WriteCalArrayToFile(NewDut(), path, new List<double> { 0.5, 7 });
            Assert.Equal(new[] { "0.5", "7" }, File.ReadAllLines(path));
            File.Delete(path);
        }

        [Fact]
        public void CalArrayLineWithoutASecondFieldThrows()
        {
            string path = Path.GetTempFileName();
            // The second line has no comma, so taking its second field indexes past the end of the
            // split result.
            File.WriteAllText(path, "0,1.5\n2.5\n");

            Assert.Throws<System.IndexOutOfRangeException>(() => MxgUtilities.DownloadDefaultArray(NewDut(), path, out List<double> array));
            File.Delete(path);
        }

        [Fact]
        public void ListHelpersFillAndCheckInclusively()
        {
            // Both bounds are inclusive, and reversed bounds (low 2, high 1) accept nothing.
            Assert.True(MxgUtilities.checkLimits(1.0, 1.0, 2.0));
            Assert.True(MxgUtilities.checkLimits(2.0, 1.0, 2.0));
            Assert.False(MxgUtilities.checkLimits(2.5, 1.0, 2.0));
            Assert.False(MxgUtilities.checkLimits(1.5, 2.0, 1.0));

            var list = new List<double> { 1, 2, 3, 4 };
            // Only the first two elements are set, and the rest keep their values.
            MxgUtilities.initList(list, 2, 9);
            Assert.Equal(new double[] { 9, 9, 3, 4 }, list);
            // A count larger than the list grows it, so four elements become five zeros.
            MxgUtilities.initList(list, 5, 0);
            Assert.Equal(new double[] { 0, 0, 0, 0, 0 }, list);
            // On a list, initArray resizes it to the count. On the fixed array below, it only
            // overwrites the leading elements.
            MxgUtilities.initArray(list, 2, 7);
            Assert.Equal(new double[] { 7, 7 }, list);

            var array = new double[] { 1, 2, 3 };
            MxgUtilities.initArray(array, 2, 5);
            Assert.Equal(new double[] { 5, 5, 3 }, array);
        }

        [Fact]
        public void InterpolateArrayIsLinearBetweenPointsAndHeldAtTheEnds()
        {
            var freqs = new List<double> { 100, 200, 400, 800 };
            var values = new List<double> { 2.0, 4.0, 0.0, 9.0 };

            // Halfway between 100 and 200 gives (2+4)/2 = 3. At 350, three quarters of the way
            // from 200 to 400 gives 4 + 0.75·(0−4) = 1.
            Assert.Equal(3.0, MxgUtilities.interpolateArray(150, freqs, values, 3), 9);
            Assert.Equal(1.0, MxgUtilities.interpolateArray(350, freqs, values, 3), 9);
            Assert.Equal(4.0, MxgUtilities.interpolateArray(200, freqs, values, 3), 9);
            // The count of 3 limits the table to 100–400, so 500 is held at the value at 400, and
            // 50 is held at the value at 100.
            Assert.Equal(2.0, MxgUtilities.interpolateArray(50, freqs, values, 3));
            Assert.Equal(0.0, MxgUtilities.interpolateArray(500, freqs, values, 3));
        }

        [Fact]
        public void SlewLatchWritesEachStepAndEndsOnStop()
        {
            var dut = NewDut();

            MxgUtilities.SlewLatch(dut, "RF: SYNTH_OFFSET_DAC", 0, 10, 4, 0);
            MxgUtilities.SlewLatch(dut, "RF: SYNTH_OFFSET_DAC", 10, 0, -5, 0);

            // Stepping by 4 from 0 writes 0, 4 and 8, then the stop value 10 is written even
            // though it is not a whole step. The downward slew by −5 lands exactly on 0.
            Assert.Equal(new double[] { 0, 4, 8, 10, 10, 5, 0 }, dut.LatchWrites.ConvertAll(w => w.Value));
        }

        [Fact]
        public void ArraysAreLoggedOneElementALine()
        {
            var a = new List<double> { 1.5, 2 };
            var b = new List<double> { 3, 4.25 };

            Assert.Equal("\nArray: A\nElement   0:       1.5\nElement   1:         2\n",
                Capture(() => MxgUtilities.writeArrayToFile("A", a)));
            Assert.Equal("\nArray Element; A; B; \nElement   0:       1.5 ;      3\nElement   1:         2 ;   4.25\n",
                Capture(() => MxgUtilities.writeArrayToFile("A", "B", a, b, false)));
            // Each column is padded to a fixed width after a header row, and the output ends with
            // blank lines.
            Assert.Equal(" \nT\n #,  A,  B,  C,  D,  E\n  0       , 1.5           , 3             , 1.5           , 3             , 1.5           \n\n\n\n",
                Capture(() => MxgUtilities.writeArrayToFile("A", "B", "C", "D", "E", a, b, a, b, a, 1, "T")));
        }

        [Fact]
        public void LargeArraysAreLoggedInExponentFormAndDelimitedRowsWithSemicolons()
        {
            var a = new List<double> { 1234567, 2 };
            var b = new List<double> { 3, 4 };

            // Large values switch all elements of that array to exponent form, so even 2 appears
            // as 2.000000e+000.
            Assert.Contains("Element   1:    2.000000e+000\n", Capture(() => MxgUtilities.writeArrayToFile("A", a)));
            // With the delimited flag set, the element label is followed by a semicolon instead of
            // a colon.
            Assert.Contains("Element   0;    1.234567e+006 ;      3\n", Capture(() => MxgUtilities.writeArrayToFile("A", "B", a, b, true)));
        }
    }
}
