/*
 * xUnit tests for GroundPackage. One test runs the program's entry point with console output
 * captured and checks the package headers, an origin zip and seven shipping cost lines in order.
 * The others check zone distance, cost arithmetic, fallback values from the constructor and
 * setters, and the ToString layout, with AssertFallbacks holding the expected defaults.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Program_4;
using Xunit;

namespace Program_4.Tests
{
    public class GroundPackageTests
    {
        [Fact]
        public void Main_PrintsFivePackagesThenTheTwoEdited()
        {
            var output = new StringWriter();
            TextWriter original = Console.Out;
            Console.SetOut(output);
            try
            {
                // The empty array is passed as Main's string[] argument.
                typeof(GroundPackage).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // Restoring in finally keeps Console.Out from staying redirected for later tests
                // if the entry point throws.
                Console.SetOut(original);
            }
            string text = output.ToString();

            for (int i = 1; i <= 5; i++)
                Assert.Contains($"Package: {i}{Environment.NewLine}", text);
            Assert.Contains($"Origin Zip Code: 46756{Environment.NewLine}", text);
            // Expected costs in print order, five packages then the two edited ones; "63" and "50"
            // show that whole costs print without decimals.
            string[] costs = { "20.35", "54.25", "116.75", "16.05", "63", "20.975", "50" };
            // The \r? lets lines ending in Windows newlines match, because in Multiline mode $
            // matches only before \n.
            MatchCollection lines = Regex.Matches(text, @"^Shipping Cost {7}: \$(\S+)\r?$", RegexOptions.Multiline);
            Assert.Equal(costs.Length, lines.Count);
            for (int i = 0; i < costs.Length; i++)
                Assert.Equal(costs[i], lines[i].Groups[1].Value);
        }

        [Fact]
        public void CalcCost_AddsDimensionsAndWeightByZone()
        {
            // Zone |6 - 2| = 4: 0.25 * (10 + 2 + 3) + 0.45 * 5 * 4 = 3.75 + 9 = 12.75.
            var package = new GroundPackage(61677, 23420, 10, 2, 3, 4);
            Assert.Equal(4, package.ZoneDistance);
            // Ten decimal places of precision absorb floating-point error in the sum.
            Assert.Equal(12.75, package.CalcCost(), 10);
        }

        [Fact]
        public void CalcCost_SameZoneStillPaysForWeight()
        {
            var package = new GroundPackage(40202, 49999, 1, 1, 2, 10);
            Assert.Equal(0, package.ZoneDistance);
            // Zips 40202 and 49999 share a first digit, so the zone is 0. Matching the 5 = zone +
            // 1 factor above, weight still counts once: 1 + 4.5 = 5.5.
            Assert.Equal(0.25 * 4 + 0.45 * 10, package.CalcCost(), 10);
        }

        [Fact]
        public void Constructor_ReplacesBadValuesWithDefaults()
        {
            // 9999 and 100000 lie just outside the five-digit range, and zero, negative and NaN
            // dimensions must all fall back.
            var package = new GroundPackage(9999, 100000, 0, -3, double.NaN, -0.5);
            AssertFallbacks(package);
        }

        [Fact]
        public void Setters_KeepZipRangeEdgesAndReplaceBadValues()
        {
            var package = new GroundPackage(50000, 50000, 5, 5, 5, 5);
            package.OriginZip = 10000;
            package.DestinationZip = 99999;
            // 10000 and 99999 are the inclusive range edges and are kept.
            Assert.Equal(10000, package.OriginZip);
            Assert.Equal(99999, package.DestinationZip);

            package.OriginZip = 100000;
            package.DestinationZip = 9999;
            package.Length = double.NaN;
            package.Width = 0;
            package.Height = -1;
            package.Weight = double.NaN;
            AssertFallbacks(package);
        }

        private static void AssertFallbacks(GroundPackage package)
        {
            Assert.Equal(40202, package.OriginZip);
            Assert.Equal(90210, package.DestinationZip);
            Assert.Equal(GroundPackage.DIM_DEFAULT, package.Length);
            Assert.Equal(GroundPackage.DIM_DEFAULT, package.Width);
            Assert.Equal(GroundPackage.DIM_DEFAULT, package.Height);
            Assert.Equal(GroundPackage.DIM_DEFAULT, package.Weight);
        }

        [Fact]
        public void ToString_DescribesSixFields()
        {
            var package = new GroundPackage(41208, 27450, 24.5, 12, 12.5, 6);
            // Lines are joined without a trailing newline, and 12 prints as "12", not "12.0".
            string expected = string.Join(Environment.NewLine,
                "Origin Zip Code: 41208",
                "Destination Zip Code: 27450",
                "Package Length: 24.5",
                "Package Width: 12",
                "Package Height: 12.5",
                "Package Weight: 6");
            Assert.Equal(expected, package.ToString());
        }
    }
}
