/*
 * Enumerates the performance data kinds as plain int members numbered in declaration order, so
 * inserting, removing or reordering a member shifts the number of every member after it.
 */
namespace EvveVex.Executive
{
    /// <summary>
    /// The kinds of performance data: one for each concrete <see cref="PerformanceData"/> class, named as the class.
    /// </summary>
    public enum PerformanceType
    {
        /// <summary>
        /// The type's default value, standing for an unset kind; the members that follow take 1, 2
        /// and so on, up to DvaPerformance at 25.
        /// </summary>
        Unspecified = 0,
        ScsiPortPerformance,
        ServerScsiPortPerformance,
        SharedPhysicalDiskPerformance,
        PhysicalDiskPerformance,
        LogicalDiskPerformance,
        PoolLogicalDiskPerformance,
        StreamLogicalDiskPerformance,
        MirroringPerformance,
        VirtualDiskPerformance,
        VirtualLogicalUnitPerformance,
        VirtualTargetDevicePerformance,
        VirtualTargetDomainPerformance,
        SharedDiskPoolPerformance,
        DiskPoolPerformance,
        MachinePerformance,
        HostGroupPerformance,
        ServerMachinePerformance,
        ServerGroupPerformance,
        SnapshotRelationPerformance,
        PoolMemberPerformance,
        ReplicationPerformance,
        VirtualDiskGroupPerformance,
        SnapshotGroupPerformance,
        RollbackGroupPerformance,
        DvaPerformance
    }
}
