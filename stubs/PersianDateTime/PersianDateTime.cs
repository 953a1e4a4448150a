/*
 * Stand-in for the PersianDateTime library, which no package registry here serves: a Solar Hijri
 * (Shamsi) date built on System.Globalization.PersianCalendar, with only the members the project
 * calls (construct from a DateTime, Parse, ToDateTime, ToString with a format).
 */
using System;
using System.Globalization;

namespace PersianDateTime
{
    public class PersianDateTime
    {
        private static readonly PersianCalendar Calendar = new PersianCalendar();
        private readonly DateTime _dateTime;

        public PersianDateTime(DateTime dateTime)
        {
            _dateTime = dateTime;
        }

        /// <summary>
        /// Reads a Shamsi date such as 1399/05/12, 1399-5-12 or 1399/05/12 14:30[:15].
        /// </summary>
        public static PersianDateTime Parse(string value)
        {
            var parts = value.Trim().Split(new[] { ' ', 'T' }, 2, StringSplitOptions.RemoveEmptyEntries);
            var date = parts[0].Split('/', '-');
            var time = parts.Length > 1 ? parts[1].Split(':') : new string[0];
            int Part(string[] p, int i) => p.Length > i ? int.Parse(p[i], CultureInfo.InvariantCulture) : 0;
            return new PersianDateTime(Calendar.ToDateTime(Part(date, 0), Part(date, 1), Part(date, 2),
                Part(time, 0), Part(time, 1), Part(time, 2), 0));
        }

        public DateTime ToDateTime()
        {
            return _dateTime;
        }

        /// <summary>
        /// Formats with the tokens yyyy, MM, dd, HH, mm and ss; other characters are kept.
        /// </summary>
        public string ToString(string format)
        {
            return format.Replace("yyyy", Calendar.GetYear(_dateTime).ToString("0000"))
                .Replace("MM", Calendar.GetMonth(_dateTime).ToString("00"))
                .Replace("dd", Calendar.GetDayOfMonth(_dateTime).ToString("00"))
                .Replace("HH", _dateTime.Hour.ToString("00"))
                .Replace("mm", _dateTime.Minute.ToString("00"))
                .Replace("ss", _dateTime.Second.ToString("00"));
        }

        public override string ToString()
        {
            return ToString("yyyy/MM/dd");
        }
    }
}
