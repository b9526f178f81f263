using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Defines various privileges applicable to a client - server authorization model.
	/// </summary>
	[Flags]
	// OCC_Skip
	public enum ClientMachinePrivileges : ulong
	{
		/// <summary>
		/// No privileges.
		/// </summary>
		None = 0,

		/// <summary>
		/// Privilege to create client.
		/// </summary>
		CreateClient = 1,

		/// <summary>
		/// Privilege to delete client.
		/// </summary>
		DeleteClient = 2,

		/// <summary>
		/// Privilege to configure client.
		/// </summary>
		ConfigureClient = 4,

		/// <summary>
		/// All privileges flag.
		/// </summary>
		All = CreateClient | DeleteClient | ConfigureClient
	}
}
