using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Action behavior in bulk invoke.
	/// </summary>
	public enum ActionBehavior
	{
		/// <summary>
		/// Run action for every invoked target (default).
		/// </summary>
		RunPerTrigger = 0,
		/// <summary>
		/// Run action once using a collection of arguments (to/with which to run) from targets.
		/// </summary>
		RunInBatchMode = 1
	}
}
