using System;

namespace EvveVex.Executive
{
    /// <summary>
    /// Helpers for <see cref="TimeSpan"/> instances.
    /// </summary>
    public static class TimeSpanHelper
    {

        /// <summary>
        /// Converts a performance library time span value to a TimeSpan.
        /// </summary>
        /// <param name="timeSpan">The Expiry time returned by the data store in milliseconds.</param>
        /// <returns>The converted time span.</returns>
        public static TimeSpan PerformanceValueToTimeSpan(this ulong timeSpan)
        {
            return TimeSpan.FromMilliseconds(timeSpan);
        }
        /// <summary>
        /// Converts a performance library time span value to a TimeSpan.
        /// </summary>
        /// <param name="timeSpan">The Expiry time returned by the data store in milliseconds.</param>
        /// <returns>The converted time span.</returns>
        public static TimeSpan PerformanceValueToTimeSpan(this double timeSpan)
        {
            TimeSpan returnValue = TimeSpan.Zero;
            if (timeSpan == Double.MaxValue) 
            { 
                return returnValue; 
            }
            try
            {
                returnValue = TimeSpan.FromTicks((long)(timeSpan * TimeSpan.TicksPerMillisecond));
            }
            catch { }
            return returnValue;
        }
        /// <summary>
        /// Converts a <see cref="TimeSpan"/> into performance value (total milliseconds).
        /// </summary>
        /// <param name="timeSpan">The time span.</param>
        /// <returns>The performance value.</returns>
        public static ulong ConvertToPerformanceValue(this TimeSpan timeSpan)
        {
            return (ulong)timeSpan.TotalMilliseconds;
        }
    }

}
