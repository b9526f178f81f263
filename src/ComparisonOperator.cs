using System.Resources;
using EvveVex.Executive.Resources;

namespace EvveVex.Executive
{
	/// <summary>
	/// Represents comparison operation types
	/// </summary>
	public enum ComparisonOperator
	{
		/// <summary>
		/// ==
		/// </summary>
		Equals,
		/// <summary>
		/// >
		/// </summary>
		Greater,
		/// <summary>
		/// >=
		/// </summary>
		GreaterOrEqual,
		/// <summary>
		/// &lt;
		/// </summary>
		Less,
		/// <summary>
		/// &lt;=
		/// </summary>
		LessOrEqual
	}
}
