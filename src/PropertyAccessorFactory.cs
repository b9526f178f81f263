/*
 * Builds and caches, per performance-data type, an accessor that reads and writes that type's
 * non-obsolete ulong properties through compiled getter and setter delegates instead of reflection
 * calls. Two optional filters given at construction class each property as Delta, Absolute or
 * Composite. Each property also gets an order byte, its index in the reflected list, which serves
 * as a bit position in a 64-bit change map. Delta computation, max-update, cloning and creation
 * from name/value pairs set those bits for the properties they write. Callers can pre-resolve a
 * name list once with Compile and pass the result back on later calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace EvveVex.Executive
{
    /// <summary>
    ///   Thread safe factory for accessing delegates of performance counters.
    /// </summary>
    /// <typeparam name="TBasePerf"> The base type of performance data. </typeparam>
    public class PropertyAccessorFactory<TBasePerf> where TBasePerf : class, new()
    {
        /// <summary>
        ///   Static factory instance.
        /// </summary>
        public static PropertyAccessorFactory<TBasePerf> SingleInstance = new PropertyAccessorFactory<TBasePerf>();
        /// <summary>
        /// Predicate marking delta counters; null means no property is classed as delta. It is
        /// handed unchanged to every accessor this factory creates.
        /// </summary>
        private readonly Func<PropertyInfo, bool> mDeltaFilter;
        private readonly Func<PropertyInfo, bool> mAbsoluteFilter;

        /// <summary>
        ///   Constructor.
        /// </summary>
        public PropertyAccessorFactory() : this(null,null)
        {
        }

        /// <summary>
        /// Cache of accessors keyed by performance type. A published dictionary is never changed;
        /// the indexer swaps in a fresh copy instead, so lock-free readers see either the old or
        /// the new complete dictionary.
        /// </summary>
        private Dictionary<Type, GenericPropertyAccessor<TBasePerf>> mPropertyAccessors = new Dictionary<Type, GenericPropertyAccessor<TBasePerf>>();

        /// <summary>
        ///   Constructor for custom filter.
        /// </summary>
        /// <param name="deltaFilter"> The delta filter. </param>
        /// <param name="absoluteFilter"> The absolute/instantaneous filter. </param>
        public PropertyAccessorFactory(Func<PropertyInfo, bool> deltaFilter, Func<PropertyInfo, bool> absoluteFilter)
        {
            mDeltaFilter = deltaFilter;
            mAbsoluteFilter = absoluteFilter;
        }

        /// <summary>
        ///   Gets the <see cref="GenericPropertyAccessor{TBasePerf}" />  that is used for performing actions on properties of performance data of type <paramref name="performanceType" />.
        /// </summary>
        /// <param name="performanceType"> Type of the performance data. </param>
        /// <returns> </returns>
        public GenericPropertyAccessor<TBasePerf> this[Type performanceType]
        {
            get
            {
                GenericPropertyAccessor<TBasePerf> accessor;
                // Fast path: looks up the current snapshot without taking the lock.
                if (!mPropertyAccessors.TryGetValue(performanceType, out accessor))
                {
                    // The lock object is the closed factory type, so accessor creation is
                    // serialized across every factory instance sharing the same TBasePerf.
                    lock (typeof(PropertyAccessorFactory<TBasePerf>))
                    {
                        // Checks again inside the lock so that two threads missing together build
                        // only one accessor for the type.
                        if (!mPropertyAccessors.TryGetValue(performanceType, out accessor))
                        {
                            // Copy-then-swap: if Create throws, the published dictionary is
                            // untouched and nothing is cached for that type.
                            var cache = new Dictionary<Type, GenericPropertyAccessor<TBasePerf>>(mPropertyAccessors);
                            accessor = Create(performanceType);
                            cache[performanceType] = accessor;
                            mPropertyAccessors = cache;
                        }
                    }
                }

                return accessor;
            }
        }

        /// <summary>
        ///  Creates an <see cref="GenericPropertyAccessor{TBasePerf}" /> that is used for performing actions on properties of performance data of type <typeparamref name="TPerf" />.
        /// </summary>
        /// <typeparam name="TPerf"> Type of the performance data. </typeparam>
        /// <returns/>
        public GenericPropertyAccessor<TBasePerf> Create<TPerf>() where TPerf : class, TBasePerf
        {
            return Create(typeof(TPerf));
        }

        /// <summary>
        ///  Creates an <see cref="GenericPropertyAccessor{TBasePerf}" /> that is used for performing actions on properties of performance data of type <paramref name = "perfDataType" />.
        /// </summary>
        /// <param name="perfDataType"> Type of the performance data. </param>
        /// <returns/>
        public GenericPropertyAccessor<TBasePerf> Create(Type perfDataType)
        {
            // Rejects types not derived from TBasePerf. Create itself does not cache, so each call
            // repeats the reflection work and returns a new accessor.
            if (!typeof(TBasePerf).IsAssignableFrom(perfDataType))
            {
                throw new Exception($"The type: {typeof(TBasePerf).Name} is not assignable from type {perfDataType.Name}.");
            }

            // The base type is known at compile time, so it is constructed directly without
            // reflection.
            if (typeof(TBasePerf) == perfDataType)
            {
                return new ConcretePropertyAccessor<TBasePerf>(mDeltaFilter, mAbsoluteFilter);
            }

            // The nested accessor is generic over both the outer TBasePerf and its own TPerf, so
            // the open definition takes two type arguments. If perfDataType breaks the class or
            // new() constraints, MakeGenericType throws ArgumentException.
            var genericClosedConcreteType = typeof(PropertyAccessorFactory<>.ConcretePropertyAccessor<>).MakeGenericType(typeof(TBasePerf), perfDataType);
            var functionType = typeof(Func<PropertyInfo, bool>);
            // Looks for the public constructor taking the two filter delegates; if none is found,
            // this method throws MissingMethodException.
            var constructor = genericClosedConcreteType.GetConstructor(new[] { functionType, functionType });
            if (constructor != null)
            {
                // Exceptions thrown inside the constructor, such as the missing-setter
                // ArgumentException, come out of Invoke wrapped in a TargetInvocationException.
                return (GenericPropertyAccessor<TBasePerf>)constructor.Invoke(new object[] { mDeltaFilter, mAbsoluteFilter });
            }

            throw new MissingMethodException(genericClosedConcreteType.Name, "Constructor");
        }
        /// <summary>
        /// Per-type accessor whose three property dictionaries are filled once in the constructor
        /// and only read afterwards. Each public override casts its TBasePerf arguments to TPerf,
        /// so an instance of another derived type throws InvalidCastException, then forwards to a
        /// typed private overload.
        /// </summary>
        private class ConcretePropertyAccessor<TPerf> : GenericPropertyAccessor<TBasePerf> where TPerf : class, TBasePerf, new()
        {
            /// <summary>
            /// Every counter by name; the delta and absolute dictionaries hold subsets that share
            /// the same PropertyInfoEx objects.
            /// </summary>
            private readonly Dictionary<string, PropertyInfoEx> mProperties;
            private readonly Dictionary<string, PropertyInfoEx> mDeltaProperties;
            private readonly Dictionary<string, PropertyInfoEx> mAbsoluteProperties;

            public ConcretePropertyAccessor(Func<PropertyInfo, bool> deltaFilter, Func<PropertyInfo, bool> absoluteFilter)
            {
                mProperties = CacheGettersAndSetters(deltaFilter, absoluteFilter, out mDeltaProperties, out mAbsoluteProperties);
            }

            /// <summary>
            /// Caches the getters and setters of the non obsolete ulong counters, split by the delta and absolute filters.
            /// </summary>
            /// <returns></returns>
            private static Dictionary<string, PropertyInfoEx> CacheGettersAndSetters(Func<PropertyInfo, bool> deltaFilter, Func<PropertyInfo, bool> instantaneousFilter, out Dictionary<string, PropertyInfoEx> deltaProperties, out Dictionary<string, PropertyInfoEx> absoluteProperties)
            {
                var accessors = new Dictionary<string, PropertyInfoEx>();
                deltaProperties = new Dictionary<string, PropertyInfoEx>();
                absoluteProperties = new Dictionary<string, PropertyInfoEx>();
                // If the type or a base exposes a public static GetPropertiesSortedByVersion, its
                // order is used; otherwise the order comes from GetProperties. The order matters
                // because a property's index becomes its change-map bit.
                var method = typeof(TPerf).GetMethod("GetPropertiesSortedByVersion", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
                // The method is closed over TPerf, so it must take exactly one type parameter and
                // return a PropertyInfo array.
                var properties = method != null ? (PropertyInfo[])method.MakeGenericMethod(typeof(TPerf)).Invoke(null, null) : typeof(TPerf).GetProperties();
                // The index i counts skipped obsolete and non-ulong properties too, so orders can
                // have gaps. Change-map bits stay distinct only for indexes below 64, since a
                // ulong shift uses its count modulo 64.
                for (int i = 0; i < properties.Length; i++)
                {
                    var p = properties[i];
                    // Obsolete properties are dropped before any other check, so they need neither
                    // a ulong type nor a setter.
                    if (!p.GetCustomAttributes(typeof(ObsoleteAttribute), false).IsNullOrEmpty())
                    {
                        continue;
                    }
                    var getMethod = p.GetGetMethod();
                    var setMethod = p.GetSetMethod();
                    // Both filters run before the type check, so they also see non-ulong
                    // properties, which are then skipped.
                    var isDeltaCounter = (deltaFilter != null && deltaFilter(p));
                    var isInstantaneousCounter = (instantaneousFilter != null && instantaneousFilter(p));
                    if (getMethod.ReturnType != typeof(ulong))
                    {
                        continue;
                    }

                    // Open-instance delegates take the target object as their first argument, so
                    // one delegate serves every instance of TPerf.
                    var getValueMethod = (Func<TPerf, ulong>)Delegate.CreateDelegate(typeof(Func<TPerf, ulong>), getMethod);
                    Action<TPerf, ulong> setValueMethod;
                    if (setMethod != null)
                    {
                        setValueMethod = (Action<TPerf, ulong>)Delegate.CreateDelegate(typeof(Action<TPerf, ulong>), setMethod);
                    }
                    else
                    {
                        // One ulong counter without a public setter fails construction of the
                        // whole accessor.
                        throw new ArgumentException(string.Format("Property {0}.{1} does not have set method implemented.", typeof(TPerf).Name, p.Name));
                    }
                    // Defaults to Composite. If both filters match, Absolute wins, yet the
                    // property is still added to both the delta and absolute dictionaries below.
                    PropertyType extendedType = PropertyType.Composite;
                    if (isDeltaCounter)
                    {
                        extendedType = PropertyType.Delta;
                    }
                    if (isInstantaneousCounter)
                    {
                        extendedType = PropertyType.Absolute;
                    }
                    var propEx = new PropertyInfoEx(getValueMethod, setValueMethod, extendedType, (byte)i);
                    accessors.Add(p.Name, propEx);
                    if (isDeltaCounter)
                    {
                        deltaProperties.Add(p.Name, propEx);
                    }
                    if (isInstantaneousCounter)
                    {
                        absoluteProperties.Add(p.Name, propEx);
                    }

                }
                return accessors;
            }

            /// <summary>
            /// A null name list means every property. An unknown name throws KeyNotFoundException
            /// only when the lazy Select is enumerated.
            /// </summary>
            private TPerf ComputeDeltaValues(TPerf currentInstance, TPerf previousInstance, IEnumerable<string> properties, out ulong changeMap)
            {
                IEnumerable<PropertyInfoEx> props;
                if (properties == null)
                {
                    props = mProperties.Values;
                }
                else
                {
                    props = properties.Select(prop => mProperties[prop]);
                }

                return ComputeDeltaValues(currentInstance, previousInstance, props, out changeMap);
            }

            /// <summary>
            /// Null compiled properties fall back to all properties; otherwise the pre-resolved
            /// array from Compile is used.
            /// </summary>
            private TPerf ComputeDeltaValues(TPerf currentInstance, TPerf previousInstance, AccessorProperties properties, out ulong changeMap)
            {
                return ComputeDeltaValues(currentInstance, previousInstance, GetProperties(properties, mProperties.Values), out changeMap);
            }

            /// <summary>
            /// Starts from a fresh TPerf, so Composite properties and any properties not listed
            /// keep the new instance's defaults and set no change-map bit. Absolute counters are
            /// copied from the current instance, and Delta counters hold the difference between the
            /// two instances.
            /// </summary>
            private static TPerf ComputeDeltaValues(TPerf currentInstance, TPerf previousInstance, IEnumerable<PropertyInfoEx> properties, out ulong changeMap)
            {
                changeMap = 0;
                var deltaResult = new TPerf();
                foreach (var counter in properties)
                {
                    if (counter.Type == PropertyType.Absolute)
                    {
                        changeMap = SetAbsoluteCounter(counter, currentInstance, deltaResult, changeMap);
                    }
                    else if (counter.Type == PropertyType.Delta)
                    {
                        changeMap = SetDeltaCounter(counter, currentInstance, previousInstance, deltaResult, changeMap);
                    }
                }

                return deltaResult;
            }

            /// <summary>
            /// Instantaneous values are meaningful as they are, so the current reading is copied
            /// and its bit is marked as changed.
            /// </summary>
            private static ulong SetAbsoluteCounter(PropertyInfoEx propEx, TPerf currentInstance, TPerf deltaResult, ulong changeMap)
            {
                propEx.SetValue(deltaResult, propEx.GetValue(currentInstance));
                changeMap = changeMap | ((ulong)1 << propEx.Order);
                return changeMap;
            }

            private static ulong SetDeltaCounter(PropertyInfoEx propEx, TPerf currentInstance, TPerf previousInstance, TPerf deltaResult, ulong changeMap)
            {
                var currentValue = propEx.GetValue(currentInstance);
                var previousValue = propEx.GetValue(previousInstance);
                // Clamps to zero instead of underflowing: current 8 and previous 5 give 3, while
                // current 5 and previous 8 give 0. The bit is set even when the result is 0.
                propEx.SetValue(deltaResult, (currentValue <= previousValue) ? 0UL : (currentValue - previousValue));
                changeMap = changeMap | ((ulong)1 << propEx.Order);
                return changeMap;
            }


            /// <summary>
            /// Null stands for every property; otherwise the caller's precompiled order is used.
            /// </summary>
            private static IEnumerable<PropertyInfoEx> GetProperties(AccessorProperties properties, IEnumerable<PropertyInfoEx> allProperties)
            {
                return properties == null ? allProperties : properties.CompiledProperties;
            }

            /// <summary>
            /// Raises values and never lowers them, for every property type including Composite.
            /// Bits are ORed into the caller's map, so earlier bits are kept.
            /// </summary>
            private static void UpdateIfGreater(TPerf baseInstance, TPerf newInstance, IEnumerable<PropertyInfoEx> properties, ref ulong changeMap)
            {
                foreach (var countersAccessor in properties)
                {
                    var oldValue = countersAccessor.GetValue(baseInstance);
                    var newValue = countersAccessor.GetValue(newInstance);
                    if (newValue > oldValue)
                    {
                        countersAccessor.SetValue(baseInstance, newValue);
                        changeMap = changeMap | ((ulong)1 << countersAccessor.Order);
                    }
                }
            }

            /// <summary>
            /// Delta counters accumulate, so base 10 plus new 3 gives 13. Absolute counters take
            /// the newer reading, and Composite ones are left alone. No change map is produced.
            /// </summary>
            private static void MergeAllAddDeltas(TPerf baseInstance, TPerf newInstance, IEnumerable<PropertyInfoEx> properties)
            {
                foreach (var property in properties)
                {
                    if (property.Type == PropertyType.Delta)
                    {
                        property.SetValue(baseInstance, property.GetValue(baseInstance) + property.GetValue(newInstance));
                    }
                    else if (property.Type == PropertyType.Absolute)
                    {
                        property.SetValue(baseInstance, property.GetValue(newInstance));
                    }
                }
            }

            /// <summary>
            /// Copies only the chosen category; Composite, like any value other than Delta or
            /// Absolute, selects every property.
            /// </summary>
            private TPerf Clone(TPerf instance, PropertyType cloneType)
            {
                var newInstance = new TPerf();
                var props = GetProperties(cloneType);
                foreach (var prop in props)
                {
                    prop.Value.SetValue(newInstance, prop.Value.GetValue(instance));
                }

                return newInstance;
            }

            private TPerf Clone(TPerf instance, IEnumerable<string> properties, PropertyType counterType, out ulong changeMap)
            {
                if (properties == null)
                {
                    // With no name list every bit is set, whichever properties the type actually
                    // has.
                    changeMap = ulong.MaxValue;
                    return Clone(instance, counterType);
                }

                var newInstance = new TPerf();
                changeMap = 0;
                var props = GetProperties(counterType);
                foreach (var property in properties)
                {
                    PropertyInfoEx propEx;
                    // Names outside the chosen category, or unknown ones, are silently skipped
                    // here, whereas the name/value Create throws on them.
                    if (props.TryGetValue(property, out propEx))
                    {
                        propEx.SetValue(newInstance, propEx.GetValue(instance));
                        changeMap = changeMap | ((ulong)1 << propEx.Order);
                    }
                }

                return newInstance;
            }

            /// <summary>
            /// A null list yields a default instance with an empty map. An unknown name throws
            /// KeyNotFoundException, and a repeated name keeps its last value.
            /// </summary>
            private TPerf Create(IEnumerable<Tuple<string, ulong>> properties, out ulong changeMap)
            {
                var newInstance = new TPerf();
                changeMap = 0;
                if (properties == null)
                {
                    return newInstance;
                }

                foreach (var counterValue in properties)
                {
                    var propEx = mProperties[counterValue.Item1];
                    propEx.SetValue(newInstance, counterValue.Item2);
                    changeMap = changeMap | ((ulong)1 << propEx.Order);
                }

                return newInstance;
            }




            private ulong GetValue(TPerf instance, string propertyName, out byte order)
            {
                var accessor = mProperties[propertyName];
                order = accessor.Order;
                return accessor.GetValue(instance);
            }

            private ulong GetValue(TPerf instance, string propertyName)
            {
                return mProperties[propertyName].GetValue(instance);
            }


            /// <summary>
            /// Zero counts as "no value" only when the property's bit is set in NullCounterMap. For
            /// example, value 0 with order 3 and map 8 returns false, while value 0 with map 0
            /// returns true. A zero value requires the instance to be a PerformanceData; a non-zero
            /// value short-circuits before the map is read.
            /// </summary>
            private bool TryGetPerformanceValue(TPerf instance, string counter, out ulong value)
            {
                var performanceData = instance as PerformanceData;
                value = GetValue(instance, counter, out byte order);
                return (value != 0 || (performanceData.NullCounterMap & ((ulong)1 << order)) == 0);
            }

            private void SetValue(TPerf instance, string propertyName, ulong value)
            {
                mProperties[propertyName].SetValue(instance, value);
            }

            /// <summary>
            /// Falls back to all properties for Composite or any other value.
            /// </summary>
            private Dictionary<string, PropertyInfoEx> GetProperties(PropertyType counterType)
            {
                switch (counterType)
                {
                    case PropertyType.Delta:
                        return mDeltaProperties;
                    case PropertyType.Absolute:
                        return mAbsoluteProperties;
                    default:
                        return mProperties;
                }
            }


            /// <summary>
            ///   Gets the type of the property.
            /// </summary>
            /// <param name="propertyName"> Name of the property. </param>
            /// <returns> </returns>
            public override PropertyType GetType(string propertyName)
            {
                return mProperties[propertyName].Type;
            }

            /// <summary>
            ///   Gets the order of the performance counter which corresponds to the change map.
            /// </summary>
            /// <param name="propertyName"> Name of the property. </param>
            /// <returns> </returns>
            public override byte GetOrder(string propertyName)
            {
                return mProperties[propertyName].Order;
            }

            /// <summary>
            /// Brings out the value of a property from <typeparamref name="TBasePerf" /> instance.
            /// </summary>
            /// <param name="instance"> The <typeparamref name="TBasePerf" />  instance from which to get the property value. </param>
            /// <param name="propertyName"> Name of the property. </param>
            /// <returns> </returns>
            public override ulong GetValue(TBasePerf instance, string propertyName, out byte order)
            {
                return GetValue((TPerf)instance, propertyName, out order);
            }

            /// <summary>
            /// Brings out the value of a property from <typeparamref name="TBasePerf" />  instance.
            /// </summary>
            /// <param name="instance"> The <typeparamref name="TBasePerf" />  instance from which to get the property value. </param>
            /// <param name="propertyName"> Name of the property. </param>
            /// <returns> </returns>
            public override ulong GetValue(TBasePerf instance, string propertyName)
            {
                return GetValue((TPerf)instance, propertyName);
            }

            /// <summary>
            ///   Gets value of the specified <paramref name="counter" />  of performance data.
            /// </summary>
            /// <param name="instance"> The <typeparamref name="TBasePerf" />  instance from which to get the performance value. </param>
            /// <param name="counter"> The name of the counter. </param>
            /// <param name="value"> The value of the counter. </param>
            /// <returns> </returns>
            public override bool TryGetPerformanceValue(TBasePerf instance, string counter, out ulong value)
            {
                return TryGetPerformanceValue((TPerf)instance, counter, out value);
            }

            /// <summary>
            /// Sets the value of a property in the <typeparamref name="TBasePerf" /> instance.
            /// </summary>
            /// <param name="instance"> The <typeparamref name="TBasePerf" />  in which the property value must be set. </param>
            /// <param name="propertyName"> Name of the property. </param>
            /// <param name="value"> The value to set. </param>
            public override void SetValue(TBasePerf instance, string propertyName, ulong value)
            {
                SetValue((TPerf)instance, propertyName, value);
            }

            /// <summary>
            /// Updates the value in the <paramref name="baseInstance" />  if the <paramref name="newInstance" /> has greater value for the same property.
            /// </summary>
            /// <param name="baseInstance"> The base instance. </param>
            /// <param name="newInstance"> The new instance. </param>
            /// <param name="properties"> The properties. </param>
            /// <param name="changeMap"> The change map. </param>
            public override void UpdateIfGreater(TBasePerf baseInstance, TBasePerf newInstance, IAccessorProperties properties, ref ulong changeMap)
            {
                // The properties argument must come from Compile on this same accessor.
                // AccessorProperties is nested in the generic accessor, so one built for another
                // TPerf is a different type and fails the cast.
                UpdateIfGreater((TPerf)baseInstance, (TPerf)newInstance, GetProperties((AccessorProperties)properties, mProperties.Values), ref changeMap);
            }

            /// <summary>
            /// Resets the specified properties of the <paramref name="instance" />  to zero.
            /// </summary>
            /// <param name="instance"> The <typeparamref name="TBasePerf" />  instance to reset. </param>
            /// <param name="properties"> The properties to reset. </param>
            public override void ResetProperties(TBasePerf instance, IAccessorProperties properties)
            {
                // Sets the listed counters, or every counter when properties is null, to zero; no
                // change map is reported.
                foreach (var property in GetProperties((AccessorProperties)properties, mProperties.Values))
                {
                    property.SetValue((TPerf)instance, 0);
                }
            }

            public override void MergeAllAddDeltas(TBasePerf baseInstance, TBasePerf newInstance, IAccessorProperties properties)
            {
                // When properties is null, every counter is merged.
                MergeAllAddDeltas((TPerf)baseInstance, (TPerf)newInstance, GetProperties((AccessorProperties)properties, mProperties.Values));
            }

            public override TBasePerf MergeAllSubtractDeltas(TBasePerf currentInstance, TBasePerf previousInstance, ICollection<string> properties, out ulong changeMap)
            {
                // Despite the name, this returns a new instance holding the computed deltas and
                // leaves both inputs unchanged.
                return ComputeDeltaValues((TPerf)currentInstance, (TPerf)previousInstance, properties, out changeMap);
            }

            public override TBasePerf MergeAllSubtractDeltas(TBasePerf currentInstance, TBasePerf previousInstance, IAccessorProperties properties, out ulong changeMap)
            {
                return ComputeDeltaValues((TPerf)currentInstance, (TPerf)previousInstance, (AccessorProperties)properties, out changeMap);
            }

            public override TBasePerf CreateNew(TBasePerf instance, ICollection<string> propertyNames, PropertyType counterType, out ulong changeMap)
            {
                return Clone((TPerf)instance, propertyNames, counterType, out changeMap);
            }

            public override TBasePerf CreateNew(Tuple<string, ulong>[] propertyValues, out ulong changeMap)
            {
                return Create(propertyValues, out changeMap);
            }


            /// <summary>
            /// Holds the compiled delegates together with the property's category and its
            /// change-map bit position.
            /// </summary>
            private class PropertyInfoEx
            {
                public readonly Func<TPerf, ulong> GetValue;
                public readonly Action<TPerf, ulong> SetValue;
                public readonly PropertyType Type;
                public readonly byte Order;

                public PropertyInfoEx(Func<TPerf, ulong> getter, Action<TPerf, ulong> setter, PropertyType type, byte order)
                {
                    GetValue = getter;
                    SetValue = setter;
                    Type = type;
                    Order = order;
                }
            }
            /// <summary>
            /// Keeps both the requested names and the resolved entries in the same order, so
            /// repeated calls skip the dictionary lookups.
            /// </summary>
            private class AccessorProperties : IAccessorProperties
            {
                public readonly PropertyInfoEx[] CompiledProperties;
                public IReadOnlyCollection<string> Properties { get; private set; }

                public AccessorProperties(IEnumerable<string> properties, PropertyInfoEx[] compiledProperties)
                {
                    Properties = new ReadOnlyCollection<string>(properties.ToList());
                    CompiledProperties = compiledProperties;
                }
            }

            /// <summary>
            /// These views come from dictionaries that are never changed after construction, so
            /// their contents stay fixed.
            /// </summary>
            public override ICollection<string> DeltaProperties => mDeltaProperties.Keys;
            public override ICollection<string> AbsoluteProperties => mAbsoluteProperties.Keys;
            public override ICollection<string> PropertyStrings => mProperties.Keys;

            /// <summary>
            /// A null list throws ArgumentException whose message is the parameter name. Duplicate
            /// names are kept, so a delta named twice in MergeAllAddDeltas adds twice: base 10 and
            /// new 3 give 16.
            /// </summary>
            public override IAccessorProperties Compile(ICollection<string> properties)
            {
                if (properties == null)
                {
                    throw new ArgumentException(nameof(properties));
                }

                // ToArray resolves every name at once, so an unknown name throws
                // KeyNotFoundException here rather than on later use.
                return new AccessorProperties(properties, properties.Select(prop => mProperties[prop]).ToArray());
            }
        }
    }
}
