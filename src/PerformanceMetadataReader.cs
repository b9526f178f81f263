/*
 * Builds lookup tables from the assembly that defines PerformanceData, then answers questions
 * about performance data types and their counters from two kinds of attribute. The static
 * constructor runs once and records each type assignable to PerformanceData that carries a
 * PerfContractDescriptionAttribute, keyed both by type and by PerformanceType. After that the
 * tables are only read. Contract-level queries (kind, version, type for a kind) go through those
 * tables and throw ArgumentException for unregistered types or kinds. Counter-level queries take a
 * counter name as a public property name and read PerfMemberDescriptionAttribute off that property
 * by reflection on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace EvveVex.Executive
{
	public static class PerformanceMetadataReader
	{
		#region Private Members
		/// <summary>
		/// Cached typeof(PerformanceData), used both as the base for the assignability test and as
		/// the source of the assembly to scan.
		/// </summary>
		private static readonly Type sBasePerformanceDataType;
		/// <summary>
		/// Type to contract attribute, holding only types whose attribute was found when the class
		/// was initialised.
		/// </summary>
		private static readonly Dictionary<Type, PerfContractDescriptionAttribute> sPerformanceDataTypeToInfoTable;
		/// <summary>
		/// Reverse index from contract kind to type, used by GetPerformanceDataType.
		/// </summary>
		private static readonly Dictionary<PerformanceType, Type> sEnumToPerformanceDataTypeTable;

		#endregion


		#region Constructors
		/// <summary>
		/// IsAssignableFrom also accepts PerformanceData itself, so it is registered too if it
		/// carries the attribute.
		/// </summary>
		static PerformanceMetadataReader()
		{
			sBasePerformanceDataType = typeof(PerformanceData);

			sPerformanceDataTypeToInfoTable = new Dictionary<Type, PerfContractDescriptionAttribute>();
			sEnumToPerformanceDataTypeTable = new Dictionary<PerformanceType, Type>();

			// Inspect all exported types in this asm for annotations.
			Type[] types = sBasePerformanceDataType.Assembly.GetExportedTypes();

			foreach (Type type in types)
			{
				// Find all types derived from PerformanceData type with our custom attributes.
				if (sBasePerformanceDataType.IsAssignableFrom(type))
				{
					PerfContractDescriptionAttribute contractDesc = ReflectPerformanceDataAttribute(type);

					if (contractDesc != null)
					{
						// If two types declare the same PerfType, the one later in
						// GetExportedTypes order wins here, while both stay in the type table.
						sEnumToPerformanceDataTypeTable[contractDesc.PerfType] = type;
						sPerformanceDataTypeToInfoTable[type] = contractDesc;
					}
				}
			}
		}
		#endregion

		#region Public
		/// <summary>
		/// Throws ArgumentException rather than returning null when no annotated type declared this
		/// kind.
		/// </summary>
		public static Type GetPerformanceDataType(PerformanceType performanceKind)
		{
			if (!sEnumToPerformanceDataTypeTable.TryGetValue(performanceKind, out Type type))
			{
				throw new ArgumentException(string.Format("Unable to find runtime type for: {0}", performanceKind), "performanceKind");
			}

			return type;
		}

		/// <summary>
		/// Throws ArgumentException when the type was not registered by the static constructor.
		/// </summary>
		public static PerformanceType GetPerformanceKind(Type performanceDataType)
		{
			return GetPerformanceDataAttribute(performanceDataType).PerfType;
		}

		public static byte GetPerformanceDataVersion(Type performanceDataType)
		{
			return GetPerformanceDataAttribute(performanceDataType).Version;
		}

		/// <summary>
		/// Resolving the kind first means an unknown kind throws, while an unknown counter name
		/// still yields null.
		/// </summary>
		public static string GetCounterDependency(string counter, PerformanceType performanceKind)
		{
			return GetCounterDependency(counter, GetPerformanceDataType(performanceKind));
		}

		/// <summary>
		/// Returns null when the type has no public property named counter, unlike the (Type,
		/// string) overload, which throws.
		/// </summary>
		public static string GetCounterDependency(string counter, Type performanceDataType)
		{
			PropertyInfo p = performanceDataType.GetProperty(counter);

			if (p != null)
				return GetPropertyDependency(p);

			return null;
		}

		/// <summary>
		/// Keeps types whose contract kind is not Unspecified and that have at least one property
		/// flagged SystemHealthMonitored; every public property of each type is inspected, so each
		/// needs a PerfMemberDescriptionAttribute.
		/// </summary>
		public static Type[] GetSystemHealthPerformanceDataTypes()
		{
			return sPerformanceDataTypeToInfoTable
				.Where(SkipUnspecified)
				.Where(IsTypeSystemHealthMonitored)
				.Select(pair => pair.Key)
				.ToArray();
		}

		private static bool SkipUnspecified(KeyValuePair<Type, PerfContractDescriptionAttribute> pair)
		{
			return pair.Value.PerfType != PerformanceType.Unspecified;
		}

		private static bool IsTypeSystemHealthMonitored(KeyValuePair<Type, PerfContractDescriptionAttribute> pair)
		{
			return pair.Key.GetProperties().Any(IsSystemHealthCounter);
		}

		/// <summary>
		/// Delta and absolute counter types are disjoint lists; a counter type in neither list
		/// makes both methods return false.
		/// </summary>
		public static bool IsDeltaCounter(PropertyInfo property)
		{
			var attr = ReflectCounterAttribute(property);
			var counterType = attr.CounterType;
			return counterType == PerfCounterType.Cumulative ||
						counterType == PerfCounterType.Time ||
						counterType == PerfCounterType.TimePercentage;
		}

		public static bool IsAbsoluteCounter(PropertyInfo property)
		{
			var attr = ReflectCounterAttribute(property);
			var counterType = attr.CounterType;
			return counterType == PerfCounterType.Instantaneous ||
						counterType == PerfCounterType.Date ||
						counterType == PerfCounterType.Maximum ||
						counterType == PerfCounterType.AverageQueueLength ||
						counterType == PerfCounterType.ConstrainedInstantaneous;
		}

		public static bool IsChargeBackCounter(PropertyInfo property)
		{
			var attr = ReflectCounterAttribute(property);
			return attr.ChargeBackCounter;
		}

		public static bool IsSystemHealthCounter(PropertyInfo property)
		{
			var attr = ReflectCounterAttribute(property);
			return attr.SystemHealthMonitored;
		}

		public static PerfValueType GetPropertyValueType(PropertyInfo property)
		{
			var attr = ReflectCounterAttribute(property);
			return attr.ValueType;
		}

		public static string GetPropertyDependency(PropertyInfo property)
		{
			var attr = ReflectCounterAttribute(property);
			return attr.Dependency;
		}

		public static PerfCounterType GetPropertyCounterType(PropertyInfo property)
		{
			var attr = ReflectCounterAttribute(property);
			return attr.CounterType;
		}

		public static PerfValueType GetCounterValueType(Type performanceDataType, string counter)
		{
			var prop = GetCounterPropertyInfo(performanceDataType, counter);
			return ReflectCounterAttribute(prop).ValueType;
		}

		/// <summary>
		/// Same result as the (string, Type) overload for a present property, but a missing
		/// property throws ArgumentException from GetCounterPropertyInfo.
		/// </summary>
		public static string GetCounterDependency(Type performanceDataType, string counter)
		{
			var prop = GetCounterPropertyInfo(performanceDataType, counter);
			return ReflectCounterAttribute(prop).Dependency;
		}

		public static PerfCounterType GetCounterCounterType(Type performanceDataType, string counter)
		{
			var prop = GetCounterPropertyInfo(performanceDataType, counter);
			return ReflectCounterAttribute(prop).CounterType;
		}

        public static UInt64 GetCounterMaxValueConstraint(Type performanceDataType, string counter)
        {
			var prop = GetCounterPropertyInfo(performanceDataType, counter);

			return ReflectCounterAttribute(prop).MaxValue;
        }

		/// <summary>
		/// Reads the member attribute from every public property, so each must carry one or
		/// ReflectCounterAttribute throws.
		/// </summary>
		public static string[] GetChargeBackCounters(Type performanceDataType)
		{
			return performanceDataType.GetProperties()
				.Where(IsChargeBackCounter)
				.Select(prop => prop.Name)
				.ToArray();
		}

        public static string[] GetSystemHealthCounters(Type performanceDataType)
        {
            return performanceDataType.GetProperties()
                .Where(IsSystemHealthCounter)
                .Select(prop => prop.Name)
                .ToArray();
        }

		public static string[] GetMaxCounters(Type performanceDataType)
		{
			return performanceDataType.GetProperties()
				.Where(IsMaxCounter)
				.Select(prop => prop.Name)
				.ToArray();
		}

		private static bool IsMaxCounter(PropertyInfo property)
		{
			var counterType = ReflectCounterAttribute(property).CounterType;
			return counterType == PerfCounterType.Maximum;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Looks only in the table, so a type annotated but outside the scanned assembly is
		/// rejected.
		/// </summary>
		private static PerfContractDescriptionAttribute GetPerformanceDataAttribute(Type performanceDataType)
		{
			PerfContractDescriptionAttribute attr;

			if (!sPerformanceDataTypeToInfoTable.TryGetValue(performanceDataType, out attr))
			{
				throw new ArgumentException(string.Format("Unable to find runtime type for: {0}", performanceDataType), "performanceDataType");
			}

			return attr;
		}

		private static PerfContractDescriptionAttribute ReflectPerformanceDataAttribute(Type performanceDataType)
		{
			// inherit is false, so the contract attribute must be declared on the type itself;
			// FirstOrDefault gives null when it is absent, which the static constructor skips.
			return (PerfContractDescriptionAttribute)performanceDataType.GetCustomAttributes(typeof(PerfContractDescriptionAttribute), false).FirstOrDefault();
		}

		private static PerfMemberDescriptionAttribute ReflectCounterAttribute(PropertyInfo info)
		{
			// inherit is true, so an attribute on an overridden base property counts; indexing [0]
			// throws IndexOutOfRangeException when the property has no such attribute.
			return (PerfMemberDescriptionAttribute)info.GetCustomAttributes(typeof(PerfMemberDescriptionAttribute), true)[0];
		}

		/// <summary>
		/// Shared by the counter-level queries and by PerformanceProcessor to check that a
		/// dependency property exists.
		/// </summary>
		public static PropertyInfo GetCounterPropertyInfo(Type performanceDataType, string counter)
		{
			var prop = performanceDataType.GetProperty(counter);
			if (prop == null)
				throw new ArgumentException(ExtensionMethods.FormatString("The type {0} does not contain the property {1}", performanceDataType.ToString(), counter), "counter");
			return prop;
		}
		#endregion
	}
}
