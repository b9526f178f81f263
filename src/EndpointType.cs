using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Distinguishes between different endpoint types.
	/// </summary>
	public enum EndpointType
	{
		/// <summary>
		/// The logger has not been configured for logging.
		/// </summary>
		NotConfigured,
        /// <summary>
        /// The logger has been configured with settings of <c>LocalDbSettings</c>
        /// </summary>
        [Obsolete]
        LocalDb,
        /// <summary>
        /// The logger has been configured with settings of <c>RemoteDbSettings</c>
        /// </summary>
        [Obsolete]
        RemoteDb,
        /// <summary>
        /// The logger has been configured with settings of <c>MultiPeriodLocalDbSettings</c>
        /// </summary>
        [Obsolete]
        MultiPeriodLocalDb,

        /// <summary>
        /// The logger has been configured with settings of <c>DetailedSchemaSettings</c>
        /// </summary>
        DetailedSchema,
        /// <summary>
        /// The logger has been configured with settings of <c>MultiPeriodSchemaSettings</c>
        /// </summary>
        MultiPeriodSchema
    }
}
