using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies various privileges applicable to Executive adminisitration.
	/// </summary>
	[Flags]
	public enum ExecutivePrivileges : ulong
	{
		/// <summary>
		/// No privileges.
		/// </summary>
		None            = 0,
		/// <summary>
		/// Privilege to start Executive Service.
		/// </summary>
		StartService = 1UL << 1,
		/// <summary>
		/// Privilege to stop Executive Service.
		/// </summary>
		StopService = 1 << 2,//4
		/// <summary>
		/// Privilege to synchronize storage server configuration..
		/// </summary>
		SynchronizeConfiguration = 1 << 3,//8
		/// <summary>
		/// Unused_Privilege
		/// </summary>
		ChangeRegion = 1 << 4,//16
		/// <summary>
		/// Privilege to start/stop services
		/// </summary>
		PerformSystemOperations = 1 << 5,//32
		/// <summary>
		/// Privilege to run private diagnostics
		/// </summary>
		RunDiagnosticMethod = 1 << 6,
		/// <summary>
		/// All privileges flag.
		/// </summary>
		All             = StartService | StopService  |  SynchronizeConfiguration | ChangeRegion | PerformSystemOperations | RunDiagnosticMethod
	}
}
