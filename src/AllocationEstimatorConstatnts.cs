namespace EvveVex.Executive
{
	/// <summary>
	/// Allocation Estimator Constatnts.
	/// </summary>
	public static class AllocationEstimatorConstatnts
	{
		/// <summary>
		/// Start interval time in days for predictions.
		/// </summary>
		public const int PREDICTION_INTERVAL_DAYS = 30;

		/// <summary>
		/// Start interval time in ms for predictions.
		/// </summary>
		public const ulong PREDICTION_INTERVAL_MS = (ulong)PREDICTION_INTERVAL_DAYS * 24 * 60 * 60 * 1000;
	}
}
