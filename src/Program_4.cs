/*
 * Models a ground shipment and prices it, then prints a fixed set of sample packages.
 * GroundPackage's setters coerce every input: zip codes outside five digits fall back to a preset
 * value, and non-positive measurements become DIM_DEFAULT, so the constructor never rejects data.
 * CalcCost combines the summed dimensions with a weight term scaled by ZoneDistance, which comes
 * from the first digit of each zip. Main builds five packages and prints them through
 * DisplayPackages, then changes two of them and reprints each with display.
 */
using System;

namespace Program_4
{
    public class GroundPackage
    {
        private int _orgZip;
        private int _destZip;
        private double _length;
        private double _width;
        private double _height;
        private double _weight;

        /// <summary>
        /// Replaces any length, width, height or weight that is zero, negative or NaN, since value
        /// &gt; 0 is false for all of these.
        /// </summary>
        public const double DIM_DEFAULT = 1.0;

        public GroundPackage(int originZip, int destinationZip, double length, double width, double height, double weight)
        {
            // Assigns through the properties rather than the fields, so constructor arguments get
            // the same range checks as later sets.
            OriginZip = originZip;
            DestinationZip = destinationZip;
            Length = length;
            Width = width;
            Height = height;
            Weight = weight;
        }

        public int OriginZip
        {
            get
            {
                return _orgZip;
            }
            set
            {
                // Accepts only five-digit values; anything else, including negatives, is replaced
                // by 40202 rather than rejected.
                if (value >= 10000 && value <= 99999) _orgZip = value;
                else _orgZip = 40202;
            }
        }

        public int DestinationZip
        {
            get
            {
                return _destZip;
            }
            set
            {
                if (value >= 10000 && value <= 99999) _destZip = value;
                else _destZip = 90210;
            }
        }

        public double Length
        {
            get
            {
                return _length;
            }
            set
            {
                if (value > 0) _length = value;
                else _length = DIM_DEFAULT;
            }
        }

        public double Width
        {
            get
            {
                return _width;
            }
            set
            {
                if (value > 0) _width = value;
                else _width = DIM_DEFAULT;
            }
        }

        public double Height
        {
            get
            {
                return _height;
            }
            set
            {
                if (value > 0) _height = value;
                else _height = DIM_DEFAULT;
            }
        }

        public double Weight
        {
            get
            {
                return _weight;
            }
            set
            {
                if (value > 0) _weight = value;
                else _weight = DIM_DEFAULT;
            }
        }

        public int ZoneDistance
        {
            get
            {
                // Integer division keeps the first digit of each zip, so 41208 to 27450 gives |4 -
                // 2| = 2; because the setters keep zips to five digits, the result ranges from 0
                // to 8.
                return Math.Abs((OriginZip / 10000) - (DestinationZip / 10000));
            }
        }

        /// <summary>
        /// Dimensions cost 0.25 per unit, and weight costs 0.45 per unit times (zone + 1), so a
        /// same-zone shipment still pays for weight; for p1 that is 0.25 × 49 = 12.25 plus 0.45 × 3
        /// × 6 = 8.1, about 20.35.
        /// </summary>
        public double CalcCost()
        {
            return 0.25 * (Length + Width + Height) + 0.45 * (ZoneDistance + 1) * Weight;
        }

        public override string ToString()
        {
            return $"Origin Zip Code: {OriginZip}{Environment.NewLine}" +
                $"Destination Zip Code: {DestinationZip}{Environment.NewLine}" +
                $"Package Length: {Length}{Environment.NewLine}" +
                $"Package Width: {Width}{Environment.NewLine}" +
                $"Package Height: {Height}{Environment.NewLine}" +
                $"Package Weight: {Weight}";
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            GroundPackage p1 = new GroundPackage(41208, 27450, 24.5, 12.0, 12.5, 6.0);
            GroundPackage p2 = new GroundPackage(61677, 23420, 21.0, 9.0, 7.0, 20.0);
            GroundPackage p3 = new GroundPackage(41236, 27422, 48, 61, 61, 55);
            GroundPackage p4 = new GroundPackage(15551, 87502, 7, 7, 7, 3);
            GroundPackage p5 = new GroundPackage(40122, 11136, 24, 24, 24, 25);

            GroundPackage[] packages = { p1, p2, p3, p4, p5 };

            DisplayPackages(packages);

            // These changes run after the array listing, so only the later display calls show
            // them; moving the origin to 46756 keeps the zone at 2, so only the new length changes
            // p1's cost.
            p1.OriginZip = 46756;
            p1.Length = 27;
            display(p1);

            p2.Length = 4;
            display(p2);
        }

        static void DisplayPackages(GroundPackage[] packages)
        {
            for (int i = 0; i < packages.Length; i++)
            {
                Console.WriteLine($"Package: {i + 1}");
                Console.WriteLine(packages[i]);
                // The label is left-aligned in a 20-character field, the $ is literal text, and
                // the cost prints with default double formatting and no rounding.
                Console.WriteLine($"{"Shipping Cost",-20}: ${packages[i].CalcCost()}");
                Console.WriteLine();
            }
        }

        /// <summary>
        /// Prints the same output as one DisplayPackages entry but without the "Package: n" header.
        /// </summary>
        static void display(GroundPackage package)
        {
            Console.WriteLine(package);
            Console.WriteLine($"{"Shipping Cost",-20}: ${package.CalcCost()}");
            Console.WriteLine();
        }
    }
}
