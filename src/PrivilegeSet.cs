using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace EvveVex.Executive
{
    /// <summary>
    /// Represents a set of privileges.
    /// </summary>
    [DataContract]
    public struct PrivilegeSet
    {
        /// <summary>
        /// Based on Privilege, is the General Privilege.
        /// </summary>
        [DataMember]
        public GeneralPrivileges General;
        /// <summary>
        /// Based on Privilege, is the Port privileges.
        /// </summary>
        [DataMember]
        public PortPrivileges Ports;
        /// <summary>
        /// Based on Privilege, is the Client Machine privileges.
        /// </summary>
        [DataMember]
        public ClientMachinePrivileges ClientMachines;
        /// <summary>
        /// Based on Privilege, is the HostGroup privileges.
        /// </summary>
        [DataMember]
        public HostGroupPrivileges HostGroups;
        /// <summary>
        /// Based on Privilege, is the Server Machine privileges.
        /// </summary>
        [DataMember]
        public ServerMachinePrivileges ServerMachines;
        /// <summary>
        /// Based on Privilege, is the Server Machine Group privileges.
        /// </summary>
        [DataMember]
        public ServerMachineGroupPrivileges ServerMachineGroups;
        /// <summary>
        /// Based on Privilege, is the Virtual Disk privileges.
        /// </summary>
        [DataMember]
        public VirtualDiskPrivileges VirtualDisks;
        /// <summary>
        /// Based on Privilege, is the Snapshot privileges.
        /// </summary>
        [DataMember]
        public SnapshotPrivileges Snapshots;
        /// <summary>
        /// Based on Privilege, is the Rollback privileges.
        /// </summary>
        [DataMember]
        public RollbackPrivileges Rollbacks;
        /// <summary>
        /// Based on Privilege, is the Replication privileges.
        /// </summary>
        [DataMember]
        public ReplicationPrivileges Replications;
        /// <summary>
        /// Based on Privilege, is the Physical Disk privileges.
        /// </summary>
        [DataMember]
        public PhysicalDiskPrivileges PhysicalDisks;
        /// <summary>
        /// Based on Privilege, is the Physical Disk Pool privileges.
        /// </summary>
        [DataMember]
        public DiskPoolPrivileges DiskPools;
        /// <summary>
        /// Based on Privilege, is the Controller privileges.
        /// </summary>
        [DataMember]
        public ExecutivePrivileges Controller;
        /// <summary>
        /// Based on Privilege, is the Controller partner privileges.
        /// </summary>
        [DataMember]
        public PartnerControllerPrivileges PartnerController;
        /// <summary>
        /// Based on Privilege, is the User privileges.
        /// </summary>
        [DataMember]
        public UserPrivileges Users;
        /// <summary>
        /// Based on Privilege, is the Role privileges.
        /// </summary>
        [DataMember]
        public RolePrivileges Roles;
        /// <summary>
        /// Based on Privilege, is the Storage Profile privileges.
        /// </summary>
        [DataMember]
        public StorageProfilePrivileges StorageProfiles;
        /// <summary>
        /// Based on Privilege, is the Task privileges.
        /// </summary>
        [DataMember]
        public TaskPrivileges Tasks;
        /// <summary>
        /// Based on Privilege, is the Monitor privileges.
        /// </summary>
        [DataMember]
        public MonitorPrivileges Monitors;
        /// <summary>
        /// Based on Privilege, is the Log privileges.
        /// </summary>
        [DataMember]
        public LogPrivileges Logs;
        /// <summary>
        /// Based on Privilege, is the Virtual Disk Group privileges.
        /// </summary>
        [DataMember]
        public VirtualDiskGroupPrivileges VirtualDiskGroups;
        /// <summary>
        /// Based on Privilege, is the License privileges.
        /// </summary>
        [DataMember]
        public LicensePrivileges License;
        /// <summary>
        /// Based on Privilege, is the Performance Recording privileges.
        /// </summary>
        [DataMember]
        public PerformanceRecordingPriviledges PerformanceRecording;
        /// <summary>
        /// Based on Privilege, is the Virtual Disk Template privileges.
        /// </summary>
        [DataMember]
        public VirtualDiskTemplatePrivileges VirtualDiskTemplate;
        /// <summary>
        /// Based on Privilege, is the witness privileges.
        /// </summary>
        [DataMember]
        public WitnessPrivileges Witness;
        /// <summary>
        /// Based on Privilege, is the KMIP endpoint privileges.
        /// </summary>
        [DataMember]
        public KmipPrivileges KmipEndpoint;

        private static readonly PrivilegeSet sEmpty      = new PrivilegeSet();
        private static readonly PrivilegeSet sViewOnly   = new PrivilegeSet()
        {
            General             = GeneralPrivileges.ViewInformation,
        };
        private static readonly PrivilegeSet sManageVVols   = new PrivilegeSet()
        {
            General             = GeneralPrivileges.ViewInformation,
            Ports               = PortPrivileges.All,
            ClientMachines      = ClientMachinePrivileges.All,
            HostGroups          = HostGroupPrivileges.None,
            ServerMachines      = ServerMachinePrivileges.RescanDisks,
            ServerMachineGroups = ServerMachineGroupPrivileges.None,
            VirtualDisks        = VirtualDiskPrivileges.All,
            Snapshots           = SnapshotPrivileges.All,
            Rollbacks           = RollbackPrivileges.None,
            Replications        = ReplicationPrivileges.None,
            PhysicalDisks       = PhysicalDiskPrivileges.All,
            DiskPools           = DiskPoolPrivileges.None,
            Controller          = ExecutivePrivileges.None,
            Users               = UserPrivileges.AssignIdentifiable,
            Roles               = RolePrivileges.None,
            StorageProfiles     = StorageProfilePrivileges.None,
            Tasks               = TaskPrivileges.None,
            Monitors            = MonitorPrivileges.None,
            Logs                = LogPrivileges.None,
            VirtualDiskGroups   = VirtualDiskGroupPrivileges.All,
            License             = LicensePrivileges.None,
            PartnerController   = PartnerControllerPrivileges.None,
            PerformanceRecording= PerformanceRecordingPriviledges.None,
            VirtualDiskTemplate = VirtualDiskTemplatePrivileges.All,
            Witness             = WitnessPrivileges.None,
            KmipEndpoint        = KmipPrivileges.None,
        };
        private static readonly PrivilegeSet sAll        = new PrivilegeSet()
        {
            General             = GeneralPrivileges.All,
            Ports               = PortPrivileges.All,
            ClientMachines      = ClientMachinePrivileges.All,
            HostGroups          = HostGroupPrivileges.All,
            ServerMachines      = ServerMachinePrivileges.All,
            ServerMachineGroups = ServerMachineGroupPrivileges.All,
            VirtualDisks        = VirtualDiskPrivileges.All,
            Snapshots           = SnapshotPrivileges.All,
            Rollbacks           = RollbackPrivileges.All,
            Replications        = ReplicationPrivileges.All,
            PhysicalDisks       = PhysicalDiskPrivileges.All,
            DiskPools           = DiskPoolPrivileges.All,
            Controller          = ExecutivePrivileges.All,
            Users               = UserPrivileges.All,
            Roles               = RolePrivileges.All,
            StorageProfiles     = StorageProfilePrivileges.All,
            Tasks               = TaskPrivileges.All,
            Monitors            = MonitorPrivileges.All,
            Logs                = LogPrivileges.All,
            VirtualDiskGroups   = VirtualDiskGroupPrivileges.All,
            License             = LicensePrivileges.All,
            PartnerController   = PartnerControllerPrivileges.All,
            PerformanceRecording= PerformanceRecordingPriviledges.All,
            VirtualDiskTemplate = VirtualDiskTemplatePrivileges.All,
            Witness             = WitnessPrivileges.All,
            KmipEndpoint        = KmipPrivileges.All,
        };

        /// <summary>
        /// Represents a set of no privileges.
        /// </summary>
        public static PrivilegeSet Empty
        {
            get { return sEmpty; }
        }

        /// <summary>
        /// Represents a set of viewer privileges.
        /// </summary>
        public static PrivilegeSet ViewOnly
        {
            get { return sViewOnly; }
        }
        /// <summary>
        /// Represents a set of virtual volumes provisioning privileges.
        /// </summary>
        public static PrivilegeSet ManageVVols
        {
            get { return sManageVVols; }
        }

        /// <summary>
        /// Represents a set of all privileges.
        /// </summary>
        public static PrivilegeSet All
        {
            get { return sAll; }
        }

        /// <summary>
        /// Checks whether <paramref name="privileges"/> exists in this PrivilegeSet
        /// </summary>
        /// <param name="privileges"></param>
        /// <returns></returns>
        public bool Contains(PrivilegeSet privileges)
        {
            return ((this.General & privileges.General).Equals(privileges.General)
            		&& (this.Ports & privileges.Ports).Equals(privileges.Ports)
            		&& (this.ClientMachines & privileges.ClientMachines).Equals(privileges.ClientMachines)
            		&& (this.HostGroups & privileges.HostGroups).Equals(privileges.HostGroups)
            		&& (this.ServerMachines & privileges.ServerMachines).Equals(privileges.ServerMachines)
            		&& (this.ServerMachineGroups & privileges.ServerMachineGroups).Equals(privileges.ServerMachineGroups)
            		&& (this.VirtualDisks & privileges.VirtualDisks).Equals(privileges.VirtualDisks)
            		&& (this.Snapshots & privileges.Snapshots).Equals(privileges.Snapshots)
					&& (this.Rollbacks & privileges.Rollbacks).Equals(privileges.Rollbacks)
					&& (this.Replications & privileges.Replications).Equals(privileges.Replications)
					&& (this.PhysicalDisks & privileges.PhysicalDisks).Equals(privileges.PhysicalDisks)
					&& (this.DiskPools & privileges.DiskPools).Equals(privileges.DiskPools)
					&& (this.Controller & privileges.Controller).Equals(privileges.Controller)
					&& (this.PartnerController & privileges.PartnerController).Equals(privileges.PartnerController)
					&& (this.Users & privileges.Users).Equals(privileges.Users)
					&& (this.Roles & privileges.Roles).Equals(privileges.Roles)
					&& (this.StorageProfiles & privileges.StorageProfiles).Equals(privileges.StorageProfiles)
					&& (this.Tasks & privileges.Tasks).Equals(privileges.Tasks)
					&& (this.Monitors & privileges.Monitors).Equals(privileges.Monitors)
					&& (this.Logs & privileges.Logs).Equals(privileges.Logs)
					&& (this.VirtualDiskGroups & privileges.VirtualDiskGroups).Equals(privileges.VirtualDiskGroups)
					&& (this.License & privileges.License).Equals(privileges.License)
					&& (this.PerformanceRecording & privileges.PerformanceRecording).Equals(privileges.PerformanceRecording)
					&& (this.VirtualDiskTemplate & privileges.VirtualDiskTemplate).Equals(privileges.VirtualDiskTemplate)
					&& (this.Witness & privileges.Witness).Equals(privileges.Witness)
					&& (this.KmipEndpoint & privileges.KmipEndpoint).Equals(privileges.KmipEndpoint));
        }

        /// <summary>
        /// Adds privileges to this set
        /// </summary>
        /// <param name="privileges"></param>
        public void CombinePrivileges(PrivilegeSet privileges)
        {
            General |= privileges.General;
            Ports |= privileges.Ports;
            ClientMachines |= privileges.ClientMachines;
            HostGroups |= privileges.HostGroups;
            ServerMachines |= privileges.ServerMachines;
            ServerMachineGroups |= privileges.ServerMachineGroups;
            VirtualDisks |= privileges.VirtualDisks;
            Snapshots |= privileges.Snapshots;
            Rollbacks |= privileges.Rollbacks;
            Replications |= privileges.Replications;
            PhysicalDisks |= privileges.PhysicalDisks;
            DiskPools |= privileges.DiskPools;
            Controller |= privileges.Controller;
            PartnerController |= privileges.PartnerController;
            Users |= privileges.Users;
            Roles |= privileges.Roles;
            StorageProfiles |= privileges.StorageProfiles;
            Tasks |= privileges.Tasks;
            Monitors |= privileges.Monitors;
            Logs |= privileges.Logs;
            VirtualDiskGroups |= privileges.VirtualDiskGroups;
            License |= privileges.License;
            PerformanceRecording |= privileges.PerformanceRecording;
            VirtualDiskTemplate |= privileges.VirtualDiskTemplate;
            Witness |= privileges.Witness;
            KmipEndpoint |= privileges.KmipEndpoint;
        }


        /// <summary>
        /// Returns the privileges in this PrivilegeSet as a string for debugging purposes
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (this.Equals(Empty))
                return String.Empty;
            if (this.Equals(All))
                return "All";

            StringBuilder result = new StringBuilder();
            foreach (Enum perm in this.GetPrivilegeList())
            {
                result.AppendLine(String.Format("{0}: {1}", perm.FormatName(), perm.ToString()));
            }

            return result.ToString();
        }


        /// <summary>
        /// Returns an IEnumerable of Enum, enumerating all the Enums in this privilege object that are not equal to zero
        /// </summary>
        public IEnumerable<Enum> GetPrivilegeList()
        {
            if (this.General != 0)
                yield return this.General;

            if (this.Ports != 0)
                yield return this.Ports;

            if (this.ClientMachines != 0)
                yield return this.ClientMachines;

            if (this.HostGroups != 0)
                yield return this.HostGroups;

            if (this.ServerMachines != 0)
                yield return this.ServerMachines;

            if (this.ServerMachineGroups != 0)
                yield return this.ServerMachineGroups;

            if (this.VirtualDisks != 0)
                yield return this.VirtualDisks;

            if (this.Snapshots != 0)
                yield return this.Snapshots;

            if (this.Rollbacks != 0)
                yield return this.Rollbacks;

            if (this.Replications != 0)
                yield return this.Replications;

            if (this.PhysicalDisks != 0)
                yield return this.PhysicalDisks;

            if (this.DiskPools != 0)
                yield return this.DiskPools;

            if (this.Controller != 0)
                yield return this.Controller;

            if (this.PartnerController != 0)
                yield return this.PartnerController;

            if (this.Users != 0)
                yield return this.Users;

            if (this.Roles != 0)
                yield return this.Roles;

            if (this.StorageProfiles != 0)
                yield return this.StorageProfiles;

            if (this.Tasks != 0)
                yield return this.Tasks;

            if (this.Monitors != 0)
                yield return this.Monitors;

            if (this.Logs != 0)
                yield return this.Logs;

            if (this.VirtualDiskGroups != 0)
                yield return this.VirtualDiskGroups;

            if (this.License != 0)
                yield return this.License;

            if (this.PerformanceRecording != 0)
                yield return this.PerformanceRecording;

            if (this.VirtualDiskTemplate != 0)
                yield return this.VirtualDiskTemplate;

            if (this.Witness != 0)
                yield return this.Witness;

            if (this.KmipEndpoint != 0)
                yield return this.KmipEndpoint;
        }
    }
}
