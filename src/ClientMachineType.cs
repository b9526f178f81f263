namespace EvveVex.Executive
{
	/// <summary>
	/// Machine types
	/// </summary>
	public enum ClientMachineType
	{
		/// <summary>
		/// Second EvveVex server.
		/// </summary>
		StorageServer = 0,

		/// <summary>
		/// Windows.
		/// </summary>
		Windows = 1,

		/// <summary>
		/// Old not used defenition for HP-UX.
		/// </summary>
		HPUX = 2,

		/// <summary>
		/// HP-UX 8 LUN.
		/// </summary>
		HPUX_8LUN = 3,

		/// <summary>
		/// Novell Netware.
		/// </summary>
		Netware = 4,

		/// <summary>
		/// IBM AIX.
		/// </summary>
		AIX = 5,

		/// <summary>
		/// Sun Solaris.
		/// </summary>
		Solaris = 6,

		/// <summary>
		/// SGI Irix.
		/// </summary>
		Irix = 7,

		/// <summary>
		/// Linux.
		/// </summary>
		Linux = 8,

		/// <summary>
		/// Compaq (DEC/HP) Tru64.
		/// </summary>
		TRU64 = 9,

		/// <summary>
		/// Mac OS.
		/// </summary>
		MAC_OS = 10,

		/// <summary>
		/// Windows AP MPIO.
		/// </summary>
		WIN_AP_MPIO = 11,

		/// <summary>
		/// Vmware ESX.
		/// </summary>
		Esx = 12,

		/// <summary>
		/// IBM AIX MPIO.
		/// </summary>
		AIX_MPIO = 13,

		/// <summary>
		/// Citrix XenServer.
		/// </summary>
		CitrixXenServer = 14,

		/// <summary>
		/// Virtual Iron.
		/// </summary>
		Virtual_Iron = 15,

		/// <summary>
		/// Solaris SF.
		/// </summary>
		SolarisSanFoundation = 16,

		/// <summary>
		/// Windows Server 2008.
		/// </summary>
		WindowsServer2008 = 17,

		/// <summary>
		/// AIX Multipathing TL6 Plus.
		/// </summary>
		AixMpioTL6Plus = 18,

		/// <summary>
		/// Suse Linux Enterprise Server 11.
		/// </summary>
		SuseEnterpriseLinuxServer11 = 19,

		/// <summary>
		/// Windows Server 2012.
		/// </summary>
		WindowsServer2012 = 20,

		/// <summary>
		/// Other.
		/// </summary>
		Other = 100
	}
}
