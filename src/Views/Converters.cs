using System;
using System.Globalization;

namespace EVL.Views
{
    /// <summary>
    /// Short number texts with K, M, B and T and at most two decimals.
    /// </summary>
    public static class Converters
    {
        private static readonly string[] UNITS = { string.Empty, "K", "M", "B", "T" };

        /// <summary>
        /// Rounds: 1999 is "2K", 1234567 is "1.23M".
        /// </summary>
        public static string ShortenNumberText(long number)
        {
            return NumberText(number, x => Math.Round(x, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Cuts off: 1999 is "1.99K".
        /// </summary>
        public static string FloorNumberText(long number)
        {
            return NumberText(number, Math.Floor);
        }

        private static string NumberText(long number, Func<double, double> toWhole)
        {
            int unit = 0;
            double value = number;
            while (Math.Abs(value) >= 1000 && unit < UNITS.Length - 1)
            {
                value /= 1000;
                unit++;
            }
            value = toWhole(value * 100) / 100;
            if (Math.Abs(value) >= 1000 && unit < UNITS.Length - 1)
            {
                value /= 1000;
                unit++;
            }
            return value.ToString("0.##", CultureInfo.InvariantCulture) + UNITS[unit];
        }
    }
}
