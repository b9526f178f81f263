/*
 * Reduces a performance sample to a filtered copy: a first sample keeps only its absolute
 * counters, later samples also get deltas against the previous one, and NullCounterMap marks the
 * counters left unfilled.
 */
using System.Linq;

namespace EvveVex.Executive
{
    public static class CountersFilter
    {
        /// <summary>
        /// Accessors are cached per concrete type and shared by every call.
        /// </summary>
        private static readonly PropertyAccessorFactory<PerformanceData> sAccessor = 
            new PropertyAccessorFactory<PerformanceData>(PerformanceMetadataReader.IsDeltaCounter, PerformanceMetadataReader.IsAbsoluteCounter);

        /// <summary>
        /// Filters the values from <paramref name="current" />  if <paramref name="previous" />  is <code>null</code> , else delta values.
        /// </summary>
        /// <param name="current">The current.</param>
        /// <param name="previous">The previous.</param>
        /// <param name="counters">The counters.</param>
        /// <returns></returns>
        public static PerformanceData FilterValues(PerformanceData current, PerformanceData previous, string[] counters = null)
        {
            var counterType = current.GetType();
            ulong changeMap;
            PerformanceData filterResult;
            if (previous == null)
            {
                // Without a previous sample only absolute counters are copied, and a null counter
                // list reports every bit as filled.
                filterResult = sAccessor[counterType].CreateNew(current, counters, GenericPropertyAccessor<PerformanceData>.PropertyType.Absolute, out changeMap);
            }
            else
            {
                filterResult = sAccessor[counterType].MergeAllSubtractDeltas(current, previous, counters, out changeMap);
            }
            filterResult.CollectionTime = current.CollectionTime;
            // Inverting the change map sets a bit for each counter the result did not fill.
            filterResult.NullCounterMap = ~changeMap;
            return filterResult;
        }
    }
}
