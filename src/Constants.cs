/*
 * Shared limits and defaults: alias, tag and pool name lengths, tier reservation, sector sizes,
 * stale data weights, cache size bounds, alias formatting strings and default identifiers.
 */
using System;

namespace EvveVex.Executive
{
    public class Constants
    {
        public const int MAX_ALIAS_CHARS = 63;
        public const int MAX_TAG_CHARS = 63;
        
        public const int MAX_POOL_NAME_LENGTH = 31;
        public const int MAX_TIER_RESERVED_PERCENTAGE = 95;

        public const int UNKNOWN_SECTOR_SIZE = 0; ///< Can be used to revert to legacy sector sizes (always 512-bytes).
        public const int DEFAULT_LEGACY_SECTOR_SIZE = 512;

        /// <summary>
        /// The default weight of 64 equals STALE_DATA_WEIGHT_NORMAL, and the three named options
        /// are one step of 32 apart.
        /// </summary>
        public const uint DEFAULT_STALE_DATA_WEIGHT_STEP = 32;
        public const uint STALE_DATA_WEIGHT_MAX_ALLOWED_RANGE = 128;
        public const uint DEFAULT_STALE_DATA_WEIGHT = 64;

        /// <summary>
        /// The three predefined options to simplify AFD consumption.
        /// </summary>
        public const uint STALE_DATA_WEIGHT_LAZY = 32;
        public const uint STALE_DATA_WEIGHT_NORMAL = 64;
        public const uint STALE_DATA_WEIGHT_AGGRESSIVE = 96;

        public const int AFD_SECTOR_SIZE = 4096;

        public const int MAX_CACHE_SIZE_MB = 8388608;
        /// <summary>
        /// The cast to UInt64 comes before the multiplication because the product, 8388608 MiB or
        /// 2^43 bytes, would not fit in int arithmetic.
        /// </summary>
        public const UInt64 MAX_CACHE_SIZE_B = (UInt64) MAX_CACHE_SIZE_MB * 1024 * 1024;

        public const string ALIAS_TIME_STAMP_DELIMITER = " @ ";
        public const string ALIAS_TRIM_STR = "...";

        public const string DEFAULT_STORAGE_PROFILE_ID = "100469DF-0BE1-40DA-874E-9F1DA5A259E3";
        public const ClientMachineType DefaultClientType = ClientMachineType.WindowsServer2012;
         
        public const int WITNESS_ALLOWED_NO_LICENSE_MIN_SERVERS_COUNT = 3;
    }
}
