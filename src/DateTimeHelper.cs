using System;
using System.Globalization;

namespace EvveVex.Executive
{
    /// <summary>
    /// Helpers for <see cref="DateTime"/> structures.
    /// </summary>
    public static class DateTimeHelper
    {
        /// <summary>
        /// Precomputed Utc time value that used to save on time resolution calls during usage.
        /// </summary>
        public static readonly DateTime MinValueUtc = DateTime.SpecifyKind(DateTime.MinValue, DateTimeKind.Utc);

        /// <summary>
        /// Maximum legal Utc time value (used to save on time resolution calls during usage).
        /// </summary>
        public static readonly DateTime MaxValueUtc = DateTime.SpecifyKind(DateTime.MaxValue, DateTimeKind.Utc);

        /// <summary>
        /// Converts milliseconds into a UTC date time.
        /// </summary>
        /// <param name="milliseconds">Total milliseconds.</param>
        /// <returns>Date time instance.</returns>
        public static DateTime UtcFromMilliseconds(long milliseconds)
        {
            return DateTime.SpecifyKind(DateTime.MinValue, DateTimeKind.Utc).AddMilliseconds(milliseconds);
        }
        /// <summary>
        /// Time into milliseconds.
        /// </summary>
        /// <param name="time">Date time instance.</param>
        /// <returns>Milliseconds.</returns>
        public static long MillisecondsFromDateTime(DateTime time)
        {
            var postEpochTime = time.ToUniversalTime() - DateTime.SpecifyKind(DateTime.MinValue, DateTimeKind.Utc);
            return (long)(postEpochTime).TotalMilliseconds;
        }
        /// <summary>
        /// Formats the date to <see cref="DateTimeFormatInfo.InvariantInfo"/> display string.
        /// </summary>
        /// <param name="time">The time to format, expected to be in UTC.</param>
        /// <returns>The formatted time.</returns>
        public static string FormatDisplayValue(this DateTime time)
        {
            return FormatDisplayValue(time, null);
        }
        /// <summary>
        /// Formats the date to <see cref="DateTimeFormatInfo.InvariantInfo"/> display string.
        /// </summary>
        /// <param name="time">The time to format, expected to be in UTC.</param>
        /// <param name="tzi">The TimeZoneInfo instance to use for display, the default is local time.</param>
        /// <returns>The formatted time.</returns>
        public static string FormatDisplayValue(this DateTime time, TimeZoneInfo tzi)
        {
            return tzi == null
                ? time.ToLocalTime().ToString(CultureInfo.InvariantCulture)
                : TimeZoneInfo.ConvertTime(time, tzi).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Converts date time into minutes.
        /// </summary>
        /// <returns>Date time as minutes.</returns>
        public static double TotalMinutes(this DateTime date)
        {
            return (date - DateTime.SpecifyKind(DateTime.MinValue, date.Kind)).TotalMinutes;
        }
        /// <summary>
        /// Converts date time into milliseconds.
        /// </summary>
        /// <returns>Date time as milliseconds.</returns>
        public static double TotalMilliseconds(this DateTime date)
        {
            return (date - DateTime.SpecifyKind(DateTime.MinValue, date.Kind)).TotalMilliseconds;
        }
        /// <summary>
        /// Rounds down date time to the nearest resolution.
        /// </summary>
        /// <param name="dateTime">DateTime value.</param>
        /// <param name="minuteResolution">Resolution in minutes.</param>
        /// <returns>Rounded value.</returns>
        public static DateTime RoundToNearestResolution(this DateTime dateTime, int minuteResolution)
        {
            long roundedMinutes = (((long)dateTime.TotalMinutes()) / minuteResolution) * minuteResolution;
            return DateTime.SpecifyKind(DateTime.MinValue, dateTime.Kind).AddMinutes(roundedMinutes);
        }

        /// <summary>
        /// Converts a performance library time value to <see cref="DateTime"/> assuming the supplied value is in UTC.
        /// </summary>
        /// <param name="time">The time, expected to be in UTC.</param>
        /// <returns>The converted time.</returns>
        public static DateTime PerformanceValueToDateTime(this double time)
        {
            return DateTime.SpecifyKind(DateTime.MinValue, DateTimeKind.Utc).AddMilliseconds((ulong)time);
        }
        /// <summary>
        /// Converts a performance library time value to <see cref="DateTime"/> assuming the supplied value is in UTC.
        /// </summary>
        /// <param name="time">The time, expected to be in UTC.</param>
        /// <returns>The converted time.</returns>
        public static DateTime PerformanceValueToDateTime(this ulong time)
        {
            return DateTime.SpecifyKind(DateTime.MinValue, DateTimeKind.Utc).AddMilliseconds(time);
        }
        /// <summary>
        /// Converts a <see cref="DateTime"/> into performance value usually expressed in total milliseconds.
        /// </summary>
        /// <param name="time">The DateTime.</param>
        /// <returns>The total milliseconds.</returns>
        public static ulong ConvertToPerformanceValue(this DateTime time)
        {
            return (ulong)time.TotalMilliseconds();
        }
        /// <summary>
        /// Cuts milliseconds off the <see cref="DateTime"/>, does not perform rounding.
        /// </summary>
        /// <param name="time">A <see cref="DateTime"/>.</param>
        /// <returns>A DateTime with no milliseconds for the time component.</returns>
        public static DateTime CutMilliseconds(this DateTime time)
        {
            return new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second, 0, time.Kind);
        }
        /// <summary>
        /// Cuts seconds and milliseconds off the <see cref="DateTime"/>, does not perform rounding.
        /// </summary>
        /// <param name="time">A <see cref="DateTime"/>.</param>
        /// <returns>A DateTime with no seconds or milliseconds for the time component.</returns>
        public static DateTime CutSeconds(this DateTime time)
        {
            return new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0, 0, time.Kind);
        }

        /// <summary>
        /// Utility function to help retrieve the system's local LongTimePattern string and update it
        /// so the display includes milliseconds using the '.fff' specifier.
        /// </summary>
        private static string GetLongTimeWithMillisecondsPattern()
        {
            //Standard pattern: HH:mm:ss.fff
            string pattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            int locationOfLastSecondItem = pattern.LastIndexOf("s");
            if (locationOfLastSecondItem >= 0)
            {
                pattern = pattern.Insert(locationOfLastSecondItem + 1, ".fff");
            }
            return pattern;
        }
        /// <summary>
        /// Converts the DateTime value into a string, using the system's culture-specific LongTimePattern and includes milliseconds even if doesn't normally include milliseconds, e.g. 14:23:43.566.
        /// </summary>
        public static string ToLongTimeWithMilliseconds(this DateTime time)
        {
            return time.ToString(GetLongTimeWithMillisecondsPattern());
        }
        /// <summary>
        /// Converts the DateTime value into a string, using the system's culture-specific ShortDatePattern and includes milliseconds, e.g. 2013-02-28 14:23:43.566.
        /// </summary>
        public static string ToLongDateTimeWithMilliseconds(this DateTime time)
        {
            return time.ToString(string.Format("{0} {1}", CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, GetLongTimeWithMillisecondsPattern()));
        }

        
    }

}
