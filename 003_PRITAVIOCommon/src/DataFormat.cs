/*
 * Converts text to numbers and dates, rounds decimals and formats dates as text, and each method
 * stands alone with no shared state. The number parsers return zero when they cannot parse,
 * instead of throwing. The date helpers return null or an empty string for missing or unreadable
 * input. Decimal rounding uses the same fixed format patterns as the text output: it formats the
 * value and then parses it back.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace PritaVio.Common
{
    public static class DataFormat
    {
        public static bool IsMobilePhoneNumber(string input)
        {
            // Only an optional leading plus followed by 8 to 14 digits matches, so spaces, dashes
            // or brackets fail; for example "+60123456789" (11 digits) passes. A null input makes
            // IsMatch throw.
            Regex regex = new Regex(@"^\+?[0-9]{8,14}$");  // international format check
            return regex.IsMatch(input);
        }

        public static byte TextToByte(string value)
        {
            byte tryParseValue = 0;
            // TryParse uses the current culture and fails on out-of-range text, so "300", "abc"
            // and "0" all give 0 and cannot be told apart by the caller.
            if (!byte.TryParse(value, out tryParseValue))
                return 0;
            else
                return tryParseValue;
        }

        public static decimal TextToDecimal(string value)
        {
            // As with the other parsers, any failure, including null, gives zero rather than an
            // exception.
            decimal tryParseValue;
            if (!decimal.TryParse(value, out tryParseValue))
                return decimal.Zero;
            else
                return tryParseValue;
        }

        public static Double TextToDouble(string value)
        {
            Double tryParseValue = 0;
            if (!Double.TryParse(value, out tryParseValue))
                return 0;
            else
                return tryParseValue;
        }

        public static int TextToInt(string value)
        {
            int tryParseValue = 0;
            if (!Int32.TryParse(value, out tryParseValue))
                return 0;
            else
                return tryParseValue;
        }

        /// <summary>
        /// Builds a field of exactly totalLength characters, padding with spaces or cutting. For
        /// example, "ab" with length 5 becomes "ab" plus three spaces, and "abcdefg" with length 3
        /// becomes "abc".
        /// </summary>
        public static string LeftString(string value, int totalLength, bool withTrim)
        {
            if (string.IsNullOrEmpty(value))
            {
                value = "";
            }

            string newValue = "";
            // The length check uses the trimmed text, so text that fits once trimmed is returned
            // trimmed; the padding and cutting below act on the untrimmed value.
            if (value.Trim().Length == totalLength)
            {
                newValue = value.Trim();
            }
            else if (value.Trim().Length < totalLength)
            {
                // Appending totalLength spaces guarantees the Substring below has enough
                // characters, even when leading spaces make the untrimmed text longer than its
                // trimmed length.
                value = value + new string(' ', totalLength);
                newValue = value.Substring(0, totalLength);
            }
            else if (value.Trim().Length > totalLength)
            {
                // The cut starts at the untrimmed start, so leading spaces count toward the width.
                newValue = value.Substring(0, totalLength);
            }

            // Without trimming, the padded or cut fixed-width text is returned as built.
            if (withTrim == false)
            {
                return newValue;
            }

            // With trimming, the padding added above is removed again, so the result can be
            // shorter than totalLength.
            return newValue.Trim();

        }

        public static string DecimalToText(decimal? value, int precision)
        {
            if (value == null)
            {
                return "";
            }

            // Each pattern rounds to that many decimals in the current culture, so 1.234 at
            // precision 2 gives "1.23". Any precision outside 0 to 4 gives an empty string.
            switch (precision)
            {
                case 0:
                    return string.Format("{0:0}", value);
                case 1:
                    return string.Format("{0:0.0}", value);
                case 2:
                    return string.Format("{0:0.00}", value);
                case 3:
                    return string.Format("{0:0.000}", value);
                case 4:
                    return string.Format("{0:0.0000}", value);
                default:
                    return "";
            }
        }

        public static decimal DecimalRound(decimal? value, int precision)
        {
            if (value == null)
            {
                return decimal.Zero;
            }

            // Formatting and parsing both use the current culture, so the decimal separator
            // round-trips. A precision outside 0 to 4 returns zero, not the original value.
            switch (precision)
            {
                case 0:
                    return decimal.Parse(string.Format("{0:0}", value));
                case 1:
                    return decimal.Parse(string.Format("{0:0.0}", value));
                case 2:
                    return decimal.Parse(string.Format("{0:0.00}", value));
                case 3:
                    return decimal.Parse(string.Format("{0:0.000}", value));
                case 4:
                    return decimal.Parse(string.Format("{0:0.0000}", value));
                default:
                    return decimal.Zero;
            }
        }

        public static DateTime? StringToDateFormat(string strDate)
        {
            try
            {
                if (string.IsNullOrEmpty(strDate))
                    return null;

                // Parsing with the French culture reads numeric dates day first. Any parse failure
                // is caught and turned into null.
                return DateTime.Parse(strDate, new CultureInfo("fr-FR"));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static DateTime? StringyyyyMMddToDateTime(string yyyyMMdd)
        {
            // The exact pattern needs a time after a space, so a bare eight-digit date returns
            // null. The null provider means the current culture is used.
            if (DateTime.TryParseExact(yyyyMMdd, "yyyyMMdd HH:mm", null, DateTimeStyles.None, out DateTime result))
            {
                return result;
            }
            else
            {
                return null;
            }
        }

        public static string StringDateToFormatddmmyyyy(string yyyymmdd)
        {
            // The string is cut at fixed positions, from yyyyMMdd into dd/MM/yyyy. Input shorter
            // than eight characters, or null, throws, and the digits are not checked.
            return yyyymmdd.Substring(6, 2) + "/" + yyyymmdd.Substring(4, 2) + "/" + yyyymmdd.Substring(0, 4);
        }

        public static string DateToFormatddMMMyyyy(DateTime date)
        {
            // MMM gives the month's abbreviated name in the current culture.
            return date.ToString("dd/MMM/yyyy");
        }

        public static string DateToFormatddmmyyyy(DateTime date)
        {
            // In a custom format "/" is replaced by the current culture's date separator.
            return date.ToString("dd/MM/yyyy");
        }

        public static string DateToFormatddmmyyyy(DateTime? date)
        {
            if (!date.HasValue)
                return "";

            return date.Value.ToString("dd/MM/yyyy");
        }

        public static string DateToFormatddmmyyyyTimeHHmmss(DateTime date)
        {
            return date.ToString("dd/MM/yyyy HH:mm:ss");
        }

        public static string DateNullToFormatddmmyyyyTimeHHmmss(DateTime? date)
        {
            if (date == null)
            {
                return "";
            }
            else
            {
                return date.Value.ToString("dd/MM/yyyy HH:mm:ss");
            }
        }

        public static string TimeHHmmss(DateTime date)
        {
            // The output has hours and minutes in 24-hour form, with no seconds.
            return date.ToString("HH:mm");
        }
    }
}
