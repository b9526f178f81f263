using System;

namespace EvveVex.Executive
{
    /// <summary>
    /// Helpers for <see cref="TimeInterval"/> structures.
    /// </summary>
    public static class TimeIntervalHelper
    {
        /// <summary>
        /// Converts interval to a <see cref="TimeSpan"/> object.
        /// </summary>
        /// <param name="interval">Interval.</param>
        /// <returns>The duration between <b>StartTime</b> and <b>EndTime</b>.</returns>
        public static TimeSpan ToTimeSpan(this TimeInterval interval)
        {
            return interval.EndTime - interval.StartTime;
        }
        /// <summary>
        /// Indicates whether the interval is valid, StarTime is not greater than EndTime and they both have same DateTimeKind.
        /// </summary>
        /// <param name="interval">Interval.</param>
        /// <returns>True when valid, false otherwise.</returns>
        public static bool IsValid(this TimeInterval interval)
        {
            return (interval.StartTime.Kind == interval.EndTime.Kind)
                && (interval.StartTime <= interval.EndTime);
        }
        /// <summary>
        /// Determines whether the interval contains the specified value.
        /// </summary>
        /// <param name="interval">Interval.</param>
        /// <param name="value">Value.</param>
        /// <param name="proper">When true the comparison is for greater than (&gt;), otherwise it's greater than or equal (&gt;=).</param>
        /// <returns>True if the interval contains the value, otherwise false.</returns>
        public static bool Contains(this TimeInterval interval, DateTime value, bool proper = false)
        {
            return (interval.StartTime <= value) && (proper ? interval.EndTime > value : interval.EndTime >= value);
        }
        /// <summary>
        /// Determines whether the <paramref name="interval"/> contains the specified interval.
        /// </summary>
        /// <param name="interval">Interval.</param>
        /// <param name="comparand">Comparand.</param>
        /// <param name="proper">When true the comparison is for greater than (&gt;), otherwise it's greater than or equal (&gt;=).</param>
        /// <returns>True if the interval contains the specified interval, otherwise false.</returns>
        public static bool Contains(this TimeInterval interval, TimeInterval comparand, bool proper = false)
        {
            if (!IsValid(interval) || IsEmpty(interval)) 
            { 
                return false; 
            }
            return (interval.StartTime <= comparand.StartTime) 
                && (proper ? interval.EndTime > comparand.EndTime : interval.EndTime >= comparand.EndTime);
        }
        /// <summary>
        /// Intersects interval with another interval.
        /// </summary>
        /// <param name="interval">Interval.</param>
        /// <param name="with">Right hand side operand.</param>
        /// <returns>An empty interval when the operands are disjoint or the resulting interval.</returns>
        public static TimeInterval IntersectWith(this TimeInterval interval, TimeInterval with)
        {
            var start = interval.StartTime > with.StartTime 
                ? interval.StartTime 
                : with.StartTime;
            var end = interval.EndTime < with.EndTime 
                ? interval.EndTime 
                : with.EndTime;
            return start < end 
                ? new TimeInterval { StartTime = start, EndTime = end } 
                : new TimeInterval();
        }
        /// <summary>
        /// Sums up the total milliseconds across the interval (<b>EndTime</b> - <b>StartTime</b>).
        /// </summary>
        /// <param name="interval">Interval.</param>
        /// <returns>Number of milliseconds.</returns>
        public static double TotalMilliseconds(this TimeInterval interval)
        {
            return (interval.EndTime - interval.StartTime).TotalMilliseconds;
        }
        /// <summary>
        /// Aligns interval to another interval and the specified frequency.
        /// </summary>
        /// <param name="interval">Interval.</param>
        /// <param name="range">Range.</param>
        /// <param name="frequency">Frequency.</param>
        /// <returns>False when <paramref name="interval"/> is invalid or aligned interval is outside of <paramref name="range"/>, 
        /// otherwise true.</returns>
        public static bool Align(this ref TimeInterval interval, TimeInterval range, TimeSpan frequency)
        {
            return Align(
                ref interval,
                range.StartTime,
                range.EndTime,
                frequency);
        }
        /// <summary>
        /// Aligns interval to the specified time range and frequency.
        /// </summary>
        /// <param name="interval">Interval.</param>
        /// <param name="start">Range start.</param>
        /// <param name="end">Range end.</param>
        /// <param name="frequency">Frequency.</param>
        /// <returns>False when <paramref name="interval"/> is invalid or aligned interval is outside of the time range, 
        /// otherwise true.</returns>
        public static bool Align(this ref TimeInterval interval, DateTime start, DateTime end, TimeSpan frequency)
        {
            if (!IsValid(interval)) 
            { 
                return false; 
            }
            if (interval.StartTime < start) 
            { 
                interval.StartTime = start; 
            }
            if (interval.EndTime > end) 
            { 
                interval.EndTime = end; 
            }
            var alignedStart = start;
            for (; alignedStart <= interval.StartTime - frequency; alignedStart += frequency) ;
            var alignedEnd = alignedStart;
            for (; alignedEnd < interval.EndTime; alignedEnd += frequency) ;
            if (alignedEnd > end) 
            { 
                return false; 
            }
            interval.StartTime = alignedStart;
            interval.EndTime = alignedEnd;
            return true;
        }
        /// <summary>
        /// Performs union with the other interval.
        /// </summary>
        /// <param name="interval">Interval.</param>
        /// <param name="comparand">Right hand side operand.</param>
        /// <returns>Union of the intervals.</returns>
        public static TimeInterval Union(this TimeInterval interval, TimeInterval comparand)
        {
            var intersect = IntersectWith(interval, comparand);
            if ((intersect.StartTime == default(TimeInterval).StartTime) && (intersect.EndTime == default(TimeInterval).EndTime)) 
            { 
                return interval; 
            }
            return Expand(interval, comparand);
        }
        /// <summary>
        /// Expands the interval with another interval.
        /// </summary>
        /// <param name="interval">Interval.</param>
        /// <param name="comparand">Right hand side operand.</param>
        /// <returns>Expanded interval.</returns>
        public static TimeInterval Expand(this TimeInterval interval, TimeInterval comparand)
        {
            return IsEmpty(interval)
                ? comparand
                : new TimeInterval 
                    {
                        StartTime = interval.StartTime < comparand.StartTime ? interval.StartTime : comparand.StartTime,
                        EndTime = interval.EndTime > comparand.EndTime ? interval.EndTime : comparand.EndTime
                    };
        }
        /// <summary>
        /// Converts time interval to UTC.
        /// </summary>
        /// <param name="interval">Interval.</param>
        /// <returns>Interval in UTC/GMT.</returns>
        public static TimeInterval ToUniversalTime(this TimeInterval interval)
        {
            return new TimeInterval 
                {
                    StartTime = interval.StartTime.ToUniversalTime(),
                    EndTime = interval.EndTime.ToUniversalTime()
                };
        }
        /// <summary>
        /// Converts time interval to local time.
        /// </summary>
        /// <param name="interval">Interval.</param>
        /// <returns>Interval in local time.</returns>
        public static TimeInterval ToLocalTime(this TimeInterval interval)
        {
            return new TimeInterval 
                {
                    StartTime = interval.StartTime.ToLocalTime(),
                    EndTime = interval.EndTime.ToLocalTime()
                };
        }
        /// <summary>
        /// Updates interval's DateTimeKind (only the indicator, it does not convert actual value).
        /// </summary>
        /// <param name="interval">Interval.</param>
        /// <param name="kind">Kind.</param>
        /// <returns>Updated interval.</returns>
        public static TimeInterval SpecifyKind(this TimeInterval interval, DateTimeKind kind)
        {
            var update = interval;
            update.StartTime = DateTime.SpecifyKind(interval.StartTime, kind);
            update.EndTime = DateTime.SpecifyKind(interval.EndTime, kind);
            return update;
        }
        /// <summary>
        /// Indicates whether the interval is empty where the <b>StartTime</b> equals <b>EndTime</b>.
        /// </summary>
        /// <param name="interval">Interval.</param>
        /// <returns>True when interval is empty, otherwise false.</returns>
        public static bool IsEmpty(this TimeInterval interval)
        {
            return interval.StartTime == interval.EndTime;
        }
    }

}
