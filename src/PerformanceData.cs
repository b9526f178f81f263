/*
 * Base data contract for performance samples, holding the collection time and NullCounterMap. The
 * KnownType list lets the WCF serializer carry any listed subclass where this base type is
 * declared. Clone is a shallow MemberwiseClone, so reference-typed members are shared with the
 * copy.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
	[DataContract,
	PerfContractDescriptionAttribute(PerformanceType.Unspecified, 1),
	KnownType(typeof(ScsiPortPerformance)),
	KnownType(typeof(ServerScsiPortPerformance)),
	KnownType(typeof(SharedPhysicalDiskPerformance)),
	KnownType(typeof(PhysicalDiskPerformance)),
	KnownType(typeof(LogicalDiskPerformance)),
	KnownType(typeof(PoolLogicalDiskPerformance)),
	KnownType(typeof(StreamLogicalDiskPerformance)),
	KnownType(typeof(MirroringPerformance)),
	KnownType(typeof(VirtualDiskPerformance)),
	KnownType(typeof(VirtualLogicalUnitPerformance)),
	KnownType(typeof(VirtualTargetDevicePerformance)),
	KnownType(typeof(VirtualTargetDomainPerformance)),
	KnownType(typeof(SharedDiskPoolPerformance)),
	KnownType(typeof(DiskPoolPerformance)),
	KnownType(typeof(MachinePerformance)),
	KnownType(typeof(HostGroupPerformance)),
	KnownType(typeof(ServerMachinePerformance)),
	KnownType(typeof(ServerGroupPerformance)),
	KnownType(typeof(SnapshotRelationPerformance)),
	KnownType(typeof(PoolMemberPerformance)),
	KnownType(typeof(ReplicationPerformance)),
	KnownType(typeof(VirtualDiskGroupPerformance)),
	KnownType(typeof(SnapshotGroupPerformance)),
	KnownType(typeof(RollbackGroupPerformance)),
	KnownType(typeof(DvaPerformance))]
	public class PerformanceData
	{
		[DataMember]
		public DateTime CollectionTime;
		[DataMember]
		public UInt64 NullCounterMap;

		public PerformanceData Clone()
		{
			return (PerformanceData)this.MemberwiseClone();
		}

		/// <summary>
		/// Makes one pass over all public properties for each version number, starting at 0. Each
		/// pass appends the properties whose PerfMemberDescriptionAttribute Version equals that
		/// number, and the method returns once every slot is filled. Within one version the order
		/// from GetProperties is kept, so properties A, B, C with versions 1, 0, 1 come back as B,
		/// A, C.
		/// </summary>
		public static PropertyInfo[] GetPropertiesSortedByVersion<TPerf>()
			where TPerf: PerformanceData
		{
			PropertyInfo[] info = typeof(TPerf).GetProperties();
			PropertyInfo[] sorted = new PropertyInfo[info.Length];
			int index = 0;
			int version = 0;
			while (index < info.Length)
			{
				foreach (PropertyInfo prop in info)
				{
					PerfMemberDescriptionAttribute attr = (PerfMemberDescriptionAttribute)prop.GetCustomAttributes(typeof(PerfMemberDescriptionAttribute), true)[0];
					if (attr.Version == version)
					{
						sorted[index++] = prop;
						if (sorted.Length == index)
							return sorted;
					}
				}
				version++;
			}
			return sorted;
		}
	}
}
