using System;

namespace EvveVex.Executive
{
    /// <summary>
    /// Specifies days of the week, one bit a day, so that several days can be combined.
    /// </summary>
    [Flags]
    public enum WeekdayFlags
    {
        Monday = 1 << 0,
        Tuesday = 1 << 1,
        Wednesday = 1 << 2,
        Thursday = 1 << 3,
        Friday = 1 << 4,
        Saturday = 1 << 5,
        Sunday = 1 << 6
    }
}
