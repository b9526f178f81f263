/*
 * Declares two attributes. The class attribute records a performance type and a contract version.
 * The property attribute records a counter type, a value type, an optional dependency string, a
 * version, two flags and a maximum value. PerformanceData.GetPropertiesSortedByVersion orders
 * properties by the property attribute's Version. A Version left unset stays 0, so that property
 * sorts first.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace EvveVex.Executive
{
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class PerfContractDescriptionAttribute : Attribute
	{
		public readonly PerformanceType PerfType;
		public readonly byte Version;

		public PerfContractDescriptionAttribute(PerformanceType perfType, byte version)
		{
			this.PerfType = perfType;
			this.Version = version;
		}
	}

	[AttributeUsage(AttributeTargets.Property)]
	internal sealed class PerfMemberDescriptionAttribute : Attribute
	{
		[DataMember]
		public PerfCounterType CounterType { get; set; }
		[DataMember]
		public PerfValueType ValueType { get; set; }
		[DataMember]
		public string Dependency { get; set; }
		[DataMember]
		public byte Version { get; set; }
		[DataMember]
		public bool ChargeBackCounter { get; set; }
		[DataMember]
		public bool SystemHealthMonitored { get; set; }
		[DataMember]
		public UInt64 MaxValue { get; set; }

		public PerfMemberDescriptionAttribute()
			: base()
		{
		}

		public PerfMemberDescriptionAttribute(PerfCounterType type, PerfValueType value)
			: this()
		{
			this.CounterType = type;
			this.ValueType = value;
		}

		public PerfMemberDescriptionAttribute(PerfCounterType type, PerfValueType value, string dependency)
			: this(type, value)
		{
			this.Dependency = dependency;
		}
	}
}
