using System;
using System.Collections.Generic;

namespace EvveVex.Executive
{
    /// <summary>
    ///   Contains properties and methods that can be used to manage properties of classes derived from <typeparamref name="TBasePerf" />.
    /// </summary>
    /// <typeparam name="TBasePerf"> The base type for all properties. </typeparam>
    public abstract class GenericPropertyAccessor<TBasePerf>
    {
        /// <summary>
        ///   Gets the type of the property.
        /// </summary>
        /// <param name="propertyName"> Name of the property. </param>
        /// <returns> </returns>
        public abstract PropertyType GetType(string propertyName);

        /// <summary>
        ///   Gets the order of the performance counter which corresponds to the change map.
        /// </summary>
        /// <param name="propertyName"> Name of the property. </param>
        /// <returns> </returns>
        public abstract byte GetOrder(string propertyName);
        
        /// <summary>
        /// Brings out the value of a property from <typeparamref name="TBasePerf" /> instance.
        /// </summary>
        /// <param name="instance"> The <typeparamref name="TBasePerf" />  instance from which to get the property value. </param>
        /// <param name="propertyName"> Name of the property. </param>
        /// <returns> </returns>
        public abstract ulong GetValue(TBasePerf instance, string propertyName, out byte order);

        /// <summary>
        /// Brings out the value of a property from <typeparamref name="TBasePerf" />  instance.
        /// </summary>
        /// <param name="instance"> The <typeparamref name="TBasePerf" />  instance from which to get the property value. </param>
        /// <param name="propertyName"> Name of the property. </param>
        /// <returns> </returns>
        public abstract ulong GetValue(TBasePerf instance, string propertyName);

        /// <summary>
        ///   Gets value of the specified <paramref name="counter" />  of performance data.
        /// </summary>
        /// <param name="instance"> The <typeparamref name="TBasePerf" />  instance from which to get the performance value. </param>
        /// <param name="counter"> The name of the counter. </param>
        /// <param name="value"> The value of the counter. </param>
        /// <returns> </returns>
        public abstract bool TryGetPerformanceValue(TBasePerf instance, string counter, out ulong value);

        /// <summary>
        /// Sets the value of a property in the <typeparamref name="TBasePerf" /> instance.
        /// </summary>
        /// <param name="instance"> The <typeparamref name="TBasePerf" />  in which the property value must be set. </param>
        /// <param name="propertyName"> Name of the property. </param>
        /// <param name="value"> The value to set. </param>
        public abstract void SetValue(TBasePerf instance, string propertyName, ulong value);

        /// <summary>
        /// Updates the value in the <paramref name="baseInstance" />  if the <paramref name="newInstance" /> has greater value for the same property.
        /// </summary>
        /// <param name="baseInstance"> The base instance. </param>
        /// <param name="newInstance"> The new instance. </param>
        /// <param name="properties"> The properties. </param>
        /// <param name="changeMap"> The change map. </param>
        public abstract void UpdateIfGreater(TBasePerf baseInstance, TBasePerf newInstance, IAccessorProperties properties, ref ulong changeMap);

        /// <summary>
        /// Resets the specified properties of the <paramref name="instance" />  to zero.
        /// </summary>
        /// <param name="instance"> The <typeparamref name="TBasePerf" />  instance to reset. </param>
        /// <param name="properties"> The properties to reset. </param>
        public abstract void ResetProperties(TBasePerf instance, IAccessorProperties properties);

        public abstract void MergeAllAddDeltas(TBasePerf baseInstance, TBasePerf newInstance, IAccessorProperties properties);
        public abstract TBasePerf MergeAllSubtractDeltas(TBasePerf currentInstance, TBasePerf previousInstance, IAccessorProperties properties, out ulong changeMap);
        public abstract TBasePerf MergeAllSubtractDeltas(TBasePerf currentInstance, TBasePerf previousInstance, ICollection<string> properties, out ulong changeMap);

        public abstract TBasePerf CreateNew(TBasePerf instance, ICollection<string> propertyNames, PropertyType counterType, out ulong changeMap);
        public abstract TBasePerf CreateNew(Tuple<string, ulong>[] propertyValues, out ulong changeMap);

        /// <summary>
        ///   Gets the names of delta properties.
        /// </summary>
        public abstract ICollection<string> DeltaProperties { get; }

        /// <summary>
        ///   Gets the name of absolute/instantaneous properties.
        /// </summary>
        public abstract ICollection<string> AbsoluteProperties { get; }

        /// <summary>
        ///   Gets the name of all properties.
        /// </summary>
        public abstract ICollection<string> PropertyStrings { get; }

        /// <summary>
        ///   Compiles the property getters and setters such that actions may be performed faster on the <paramref name="properties" />.
        /// </summary>
        /// <param name="properties"> The properties. </param>
        /// <returns> </returns>
        public abstract IAccessorProperties Compile(ICollection<string> properties);

        /// <summary>
        ///   Interface defining accessor properties.
        /// </summary>
        public interface IAccessorProperties
        {
            IReadOnlyCollection<string> Properties { get; }
        }

        /// <summary>
        ///   Property types.
        /// </summary>
        [Flags]
        public enum PropertyType
        {
            /// <summary>
            ///   Property that has composite value of a performance counter.
            /// </summary>
            Composite = 0,
            /// <summary>
            ///   Property that has incremental value / aggregated value of a performance counter.
            /// </summary>
            Delta = 1,
            /// <summary>
            ///   Property that has instantaneous value of a performance counter.
            /// </summary>
            Absolute = 2
        }
    }
}
