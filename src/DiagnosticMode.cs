namespace EvveVex.Executive
{
	/// <summary>
	/// Enumeration of diagnostic modes
	/// </summary>
	public enum DiagnosticMode
	{
		/// <summary>
		/// Diagnostics disabled (default).
		/// </summary>
		Disabled = 0,

		/// <summary>
		/// Diagnostics enabled.
		/// </summary>
		Enabled
	}
}
