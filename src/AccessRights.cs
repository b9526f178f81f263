namespace EvveVex.Executive
{
	/// <summary>
	/// Represents access rights to entity
	/// </summary>
	public enum AccessRights
	{
		/// <summary>
		/// Denied any access.
		/// </summary>
		NoAccess = 0,
		/// <summary>
		/// Permitted to read.
		/// </summary>
		Read = 1,
		/// <summary>
		/// Permitted to write.
		/// </summary>
		Write = 2,
		/// <summary>
		/// Permitted to access for reading and writing.
		/// </summary>
		ReadWrite = Read | Write,
		/// <summary>
		/// (not used).
		/// </summary>
		Offline = 4,
		/// <summary>
		/// Disabled server client.
		/// </summary>
		Disabled = 5,
		/// <summary>
		/// not used.
		/// </summary>
		NotDefined = 6
	}
}
