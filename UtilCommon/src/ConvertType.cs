using System;
using System.Globalization;

namespace UtilCommon
{
    /// <summary>
    /// Converts wire text to numbers and flags. Text is read with the invariant culture, as the
    /// server writes it. Null or empty text gives 0 (false), or the given default value.
    /// </summary>
    public static class ConvertType
    {
        /// <summary>
        /// Null or empty text gives 0; any other text that is not a whole number gives -1, which
        /// callers test for (the page number boxes).
        /// </summary>
        public static long StrToLong(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return 0;
            }
            long result;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return -1;
        }

        public static long StrToLong(this string value, long defaultValue)
        {
            long result;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        public static short StrToShort(this string value)
        {
            short result;
            if (short.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return 0;
        }

        public static int StrToInt(this string value)
        {
            return StrToInt(value, 0);
        }

        public static int StrToInt(this string value, int defaultValue)
        {
            int result;
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        public static double StrToDouble(this string value)
        {
            return StrToDouble(value, 0);
        }

        public static double StrToDouble(this string value, double defaultValue)
        {
            double result;
            if (double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        public static decimal StrToDecimal(this string value)
        {
            decimal result;
            if (decimal.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return 0;
        }

        public static bool StrToBool(this string value)
        {
            return StrToBool(value, false);
        }

        /// <summary>
        /// Accepts "True"/"False" in any case (as bool.ToString writes them) and "1"/"0".
        /// </summary>
        public static bool StrToBool(this string value, bool defaultValue)
        {
            if (value == null)
            {
                return defaultValue;
            }
            string text = value.Trim();
            bool result;
            if (bool.TryParse(text, out result))
            {
                return result;
            }
            if (text == "1")
            {
                return true;
            }
            if (text == "0")
            {
                return false;
            }
            return defaultValue;
        }
    }
}
