using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EvveVex.Executive.Scsi;

namespace EvveVex.Executive.FC
{
	/// <summary>
	/// Describes target driver-specific configuration for an FC port
	/// </summary>
	[DataContract]
	[XmlType(TypeName = "FcConfigInfo")]
	public class FcPortConfigInfo
	{
		#region Data members

		/// <summary>
		/// WWPN (or port name)
		/// </summary>
		[DataMember]
		public WWN PortName;
		/// <summary>
		/// WWNN (or node name)
		/// </summary>
		[DataMember]
		public WWN NodeName;
		/// <summary>
		/// Symbolic WWPN
		/// </summary>
		[DataMember]
		public string SymbolicPortName;
		/// <summary>
		/// Symbolic WWNN
		/// </summary>
		[DataMember]
		public string SymbolicNodeName;
		/// <summary>
		/// Loop ID/AL_PA selection mode
		/// </summary>
		[DataMember]
		[DefaultValue(ScsiMode.Unknown)]
		public ScsiMode ScsiMode;
		/// <summary>
		/// Port ID assignment mode
		/// </summary>
		[DataMember]
		[DefaultValue(Scsi.Mode.Default)]
		public Scsi.Mode HardIdMode;
		/// <summary>
		/// Hard assigned Loop ID
		/// </summary>
		[DataMember]
		[DefaultValue(0)]
		public uint HardAssignedId;
		/// <summary>
		/// Previously assigned Loop ID
		/// </summary>
		[DataMember]
		[DefaultValue(0)]
		public uint PrevAssignedId;
		/// <summary>
		/// Connection mode to use
		/// </summary>
		[DataMember]
		[DefaultValue(ConnectionMode.Default)]
		public ConnectionMode ConnectionMode;
		/// <summary>
		/// Bit Rate mode (1G/2G/3G/4G/8G/16G)
		/// </summary>
		[DataMember]
		[DefaultValue(DataRateMode.Default)]
		public DataRateMode DataRateMode;
		/// <summary>
		/// Maximum number of active initiator commands
		/// </summary>
		[DataMember]
		public uint MaxActiveICommands;
		/// <summary>
		/// Maximum number of active target commands
		/// </summary>
		[DataMember]
		public uint MaxActiveTCommands;
		/// <summary>
		/// X_Port operation environment timeout (ms)
		/// </summary>
		[DataMember]
		[DefaultValue(0)]
		public uint PortDownTimeout;
		/// <summary>
		/// Disable port while service stopped.
		/// </summary>
		[DataMember]
		[DefaultValue( true )]
		public bool DisablePortWhileStopped = true;
		/// <summary>
		/// Disable mirrored port while service stopped.
		/// </summary>
		[DataMember]
		[DefaultValue( true )]
		public bool DisableMirrorPortWhileStopped = true;
		/// <summary>
		/// Use soft WWN instead of any preset with the target driver.
		/// </summary>
		[DataMember]
		[DefaultValue(false)]
		public bool UseSoftWWN;
		/// <summary>
		/// NUMA node for port.
		/// </summary>
		[DataMember]
		[DefaultValue(0)]
		public ushort NumaNode;
		/// <summary>
		/// VMID usage.
		/// </summary>
		[DataMember]
		[DefaultValue(VmIdMode.None)]
		public VmIdMode VmIdMode;

		#endregion

		/// <summary>
		/// Returns a value indicating whether this points to similar data as another.
		/// </summary>
		/// <param name="obj">The other object to compare with.</param>
		/// <returns>
		/// True if this points to similar data as another, false otherwise.
		/// </returns>
		public override bool Equals( object obj )
		{
			if ( !( obj is FcPortConfigInfo ) )
				return false;
			FcPortConfigInfo o = (FcPortConfigInfo)obj;
			if ( o.ConnectionMode != ConnectionMode ||
				o.DataRateMode != DataRateMode ||
				o.DisablePortWhileStopped != DisablePortWhileStopped ||
				o.HardAssignedId != HardAssignedId ||
				o.HardIdMode != HardIdMode ||
				o.NodeName != NodeName ||
				o.MaxActiveICommands != MaxActiveICommands ||
				o.MaxActiveTCommands != MaxActiveTCommands ||
				o.PortDownTimeout != PortDownTimeout ||
				o.PortName != PortName ||
				o.PrevAssignedId != PrevAssignedId ||
				o.ScsiMode != ScsiMode ||
				o.UseSoftWWN != UseSoftWWN ||
				o.VmIdMode != VmIdMode ||
				o.NumaNode != NumaNode ||
				o.DisableMirrorPortWhileStopped != DisableMirrorPortWhileStopped )
				return false;
			if ( String.Compare( o.SymbolicPortName, SymbolicPortName, true ) != 0 ||
				String.Compare( o.SymbolicNodeName, SymbolicNodeName, true ) != 0 )
				return false;
			return true;
		}

		/// <summary>
		/// Returns a hash code for this object.
		/// </summary>
		/// <returns>
		/// Hash code value.
		/// </returns>
		public override int GetHashCode()
		{
			return PortName.GetHashCode() ^ NodeName.GetHashCode();
		}

		/// <summary>
		/// Makes a clone of this object
		/// </summary>
		public FcPortConfigInfo Clone()
		{
			return (FcPortConfigInfo)MemberwiseClone();
		}

	}
}
