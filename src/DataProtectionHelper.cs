namespace EvveVex.Executive
{
    /// <summary>
    /// Helpers for data protection.
    /// </summary>
    public static class DataProtectionHelper
    {

        /// <summary>
        /// 8 gigabytes - the minimum allowed size of the historical log file for a data protection service instance.
        /// </summary>
        public static readonly DataSize MIN_HISTORY_LOG_SIZE = new DataSize("8GB");
        /// <summary>
        /// 4 petabytes - the maximum allowed size of the historical log file for a data protection service instance.
        /// </summary>
        public static readonly DataSize MAX_HISTORY_LOG_SIZE = new DataSize("4PB");
        /// <summary>
        /// 10TB - the default size of the historical log file for a data protection service instance.
        /// </summary>
        public static readonly DataSize DEFAULT_HISTORY_LOG_SIZE = new DataSize("10TB");

        /// <summary>
        /// 5% of the size of the disk where the history logs will be stored is the maximum size of those logs
        /// (that size is adjusted to a whole numbers of gigabytes).
        /// </summary>
        private const ulong DEFAULT_HISTORY_LOG_PERCENT = 5;
        /// <summary>
        /// The scale to which the history log size should be adjusted.
        /// </summary>
        private const DataSize.Scale HISTORY_LOG_SCALE = DataSize.Scale.GB;

        /// <summary>
        /// The number of bytes in 1 gigabyte.
        /// </summary>
        public const ulong ONE_GB = 1024uL * 1024uL * 1024uL;
        /// <summary>
        /// A constant representing a <see cref="DataSize"/> scale step.
        /// </summary>
        private const ulong SCALE_STEP = 1024ul;

        /// <summary>
        /// Calculates the maximum allowed size of the cdp historical log.
        /// The size calculations take into account a) the size of the server disk the logs are expected to reside on,
        /// and b) the max size that should apply to the corporate edition of the software.
        /// </summary>
        /// <param name="diskSize">The size of the disk where historical cdp logs will reside.</param>
        /// <param name="serverMaxSize">The maximum allowed size for the corporate edition of the software.</param>
        /// <returns>The maximum historical log file size according to minimum, maximum and default values defined for various operating modes.</returns>
        public static DataSize CalculateMaxCdpHistorySize(DataSize diskSize, DataSize serverMaxSize)
        {
            var maxAllowed = (diskSize*DEFAULT_HISTORY_LOG_PERCENT)/100;
            maxAllowed = RoundSize(maxAllowed, HISTORY_LOG_SCALE);

            if (maxAllowed < MIN_HISTORY_LOG_SIZE)
            {
                return MIN_HISTORY_LOG_SIZE;
            }
            if (maxAllowed > serverMaxSize)
            {
                return serverMaxSize;
            }
            return maxAllowed;
        }

        private static DataSize RoundSize(DataSize s, DataSize.Scale precision)
        {
            var f = 1ul;
            for (var i=0; i < (int)precision; i++)
            {
                f *= SCALE_STEP;
            }
            return new DataSize(s.Value - (s.Value%f));
        }
    }

}
