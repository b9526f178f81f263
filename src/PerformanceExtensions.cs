/*
 * Turns performance enums, counter names and raw UInt64 or Double samples into display text.
 * Labels and descriptions come from three resource tables (PerformanceCategories,
 * PerformanceCounters, PerformanceCounterDescriptions). Each lookup falls back to a broader key or
 * to a marked placeholder when a string is absent. The two FormatValue overloads pick a format
 * from PerfValueType, the same enum the counter attributes on the performance contracts name.
 * SafeCounterSubtraction clamps unsigned differences at zero, and apart from the fixed resolution
 * list the members keep no state.
 */
using System;
using System.Linq.Expressions;
using System.Resources;


namespace EvveVex.Executive
{
    public static class PerformanceExtensions
    {
        public static string Format (this PerformanceType type)
        {
            // The enum's member name is the resource key. When no string exists the result is that
            // name plus " [MISSING]", and branding replacement runs on either outcome.
            return ( PerformanceCategories.ResourceManager.GetString( type.ToString() ) ?? type + " [MISSING]" ).ReplaceBranding();
        }

        public static string GetPerfCounterName ( Type perfType, string counter )
        {
            // Three lookups run in order: "TypeName_counter" (skipped when perfType is null), then
            // the bare counter key, then counter plus " [MISSING]". For ServerMachinePerformance
            // and "CacheSize" the first key is "ServerMachinePerformance_CacheSize", so one
            // contract can have its own label for a counter name that other contracts share.
            return ( perfType != null ? PerformanceCounters.ResourceManager.GetString( perfType.Name + "_" + counter ) : null ) ?? PerformanceCounters.ResourceManager.GetString( counter ) ?? counter + " [MISSING]";
        }

        public static string GetPerfCounterMemberName<TPerfData> ( Expression<Func<TPerfData, UInt64>> expression ) where TPerfData : PerformanceData
        {
            // Works only for a lambda whose body is a direct member access, such as p =>
            // p.CacheSize, which gives "CacheSize". Any other body shape makes this cast throw
            // InvalidCastException.
            return ( (MemberExpression) expression.Body ).Member.Name;
        }

        public static string GetCounterDescription ( Type perfType, string counter )
        {
            string desc = null;

            // finds the description by digging up the inheritance chain until it finds the counter desc.
            while ( perfType != null && String.IsNullOrEmpty( desc ) )
            {
                // The key joins type name and counter with no separator, unlike the underscore in
                // GetPerfCounterName. For ServerMachinePerformance and "CacheSize" it tries
                // "ServerMachinePerformanceCacheSize", then "PerformanceDataCacheSize", and so on
                // up the BaseType chain.
                desc = PerformanceCounterDescriptions.ResourceManager.GetString( String.Format( "{0}{1}", perfType.Name, counter ) ).ReplaceBranding();
                perfType = perfType.BaseType;
            }

            // Null when perfType was null on entry. Otherwise it is the first non-empty result, or
            // whatever the lookup on the last type in the chain produced.
            return desc;
        }

        public static string FormatValue ( UInt64 val, PerfValueType perfValueType )
        {
            switch ( perfValueType )
            {
                // The position of default does not matter: C# takes it only when no listed case
                // matches.
                default:
                    return val.ToString( "n" ); // use normal format for unknown data types

                case PerfValueType.DataSize:
                    return DataSize.Format( val, false );

                case PerfValueType.DataTransfer:
                    return val.ToString( "n" );

                case PerfValueType.Percent:
                    // The d format needs an integral value, so 42 renders as "42%".
                    return String.Format( "{0:d}%", val );

                case PerfValueType.TimeSpan:
                    // The raw counter is converted by TimeSpanHelper and shown abbreviated to Hour
                    // precision.
                    return TimeSpanHelper.PerformanceValueToTimeSpan( val ).FormatDisplayValue( ExtensionMethods.TimeSpanFormat.Abbreviated, ExtensionMethods.TimeSpanPrecision.Hour );

                case PerfValueType.Count:
                    // Unlike n, g adds no grouping or decimals: 1234 gives "1234", where the
                    // default gives "1,234.00" under en-US culture.
                    return val.ToString( "g" );
            }
        }

        public static string FormatValue ( Double val, PerfValueType perfValueType )
        {
            switch ( perfValueType )
            {
                default:
                    return val.ToString( "n" ); // use normal format for unknown data types

                case PerfValueType.DataSize:
                    // The cast to UInt64 drops any fraction before DataSize.Format sees the value.
                    return DataSize.Format( (UInt64)val, false );

                case PerfValueType.DataTransfer:
                    return val.ToString( "n" );

                case PerfValueType.Percent:
                    // The cast is required because d throws FormatException on a Double. It
                    // truncates, so 42.9 shows as "42%".
                    return String.Format( "{0:d}%", (UInt64)val );

                case PerfValueType.TimeSpan:
                    return TimeSpanHelper.PerformanceValueToTimeSpan( val ).FormatDisplayValue( ExtensionMethods.TimeSpanFormat.Abbreviated, ExtensionMethods.TimeSpanPrecision.Hour );

                case PerfValueType.Count:
                    return val.ToString( "g" ); // note that count is not nessisarily an integer
            }
        }



        public static UInt64 SafeCounterSubtraction( UInt64 minuend, UInt64 subtrahend )
        {
            // Clamps at zero instead of letting unsigned subtraction wrap: 5 minus 8 gives 0, not
            // 18446744073709551613.
            return ( subtrahend <= minuend )
                ? minuend - subtrahend
                : (UInt64)0;
        }

        /// <summary>
        /// The set of supported performance reporting resolutions, defined using <see cref="TimeSpan"/>s.
        /// </summary>
        public static readonly TimeSpan[] SupportedResolutions = new[]
            {
                                                                    TimeSpan.FromSeconds( 30 ),
                                                                    TimeSpan.FromMinutes( 1 ),
                                                                    TimeSpan.FromMinutes( 2 ),
                                                                    TimeSpan.FromMinutes( 5 ),
                                                                    TimeSpan.FromMinutes( 10 ),
                                                                    TimeSpan.FromMinutes( 15 ),
                                                                    TimeSpan.FromMinutes( 20 ),
                                                                    TimeSpan.FromMinutes( 30 ),
                                                                    TimeSpan.FromHours( 1 ),
                                                                    TimeSpan.FromHours( 2 ),
                                                                    TimeSpan.FromHours( 3 ),
                                                                    TimeSpan.FromHours( 6 ),
                                                                    TimeSpan.FromHours( 12 ),
                                                                    TimeSpan.FromHours( 24 )
                                                                };
    }
}
