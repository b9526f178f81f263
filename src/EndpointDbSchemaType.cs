namespace EvveVex.Executive
{
    /// <summary>
    /// Describes the type of database schema used by an endpoint DB.
    /// </summary>
    public enum EndpointDbSchemaType
    {
        /// <summary>
        /// Unrecognized schema type.
        /// </summary>
        Unknown,
        /// <summary>
        /// EvveVex Detailed schema (low resolution).
        /// </summary>
        DetailedSchema,
        /// <summary>
        /// EvveVex multi period schema (high resolution)
        /// </summary>
        MultiPeriodSchema
    }
}
