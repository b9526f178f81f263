namespace EvveVex.Executive
{
	/// <summary>
	/// Bit Map Types.
	/// </summary>
	public enum BitMapType
	{
		/// <summary>
		/// Migration BitMap.
		/// </summary>
		Migration,
		/// <summary>
		/// Delta BitMap.
		/// </summary>
		Delta
	}
}
