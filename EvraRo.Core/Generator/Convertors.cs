/*
 * Helpers that parse strings into nullable numbers and convert date text between the Gregorian and
 * Persian calendars with the PersianDateTime type. The number parsers and the Gregorian-to-Persian
 * converter return null for empty or unparseable input instead of throwing.
 */
using System;

namespace EvraRo.Core.Generator

{
    using PersianDateTime;
    public static class Convertors
    {
        public static int? TryParseIntNullable(string val)
        {
            int result=0;
            if (!(int.TryParse(val,out result)))
                   return null;
            else
                return result;
        }
        /// <summary>
        /// Parses as a byte, so "300" or "-1" gives null even though the result type is int?.
        /// </summary>
        public static int? TryParseByteNullable(string val)
        {
            byte result = 0;
            return byte.TryParse(val, out result) ? result : (byte?)null;
        }

        public static PersianDateTime MiladiToShamsi(string val)
        {
            try
            {
                // An empty string or text that Convert.ToDateTime rejects, such as "abc", both end
                // in null through this check or the catch below.
                if (string.IsNullOrEmpty(val))
                {
                    return null;
                }

                return new PersianDateTime(Convert.ToDateTime(val));
            }
            catch (Exception)
            {
                return null;
            }
           

        }
        public static DateTime? ShamsiToMiladi(string val)
        {
            // Only null or empty input is handled here; whatever PersianDateTime.Parse does with
            // malformed text is not caught.
            if (string.IsNullOrEmpty(val))
            {
                return null;
            }
            PersianDateTime persianDate = PersianDateTime.Parse(val);
            return persianDate.ToDateTime();
        }
    }
}
