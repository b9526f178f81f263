namespace EvveVex.Executive.iSCSI
{
    /// <summary>
    /// iSCSI error recovery level.
    /// </summary>
    public enum ErrorRecoveryLevel : int
    {
        /// <summary>
        /// Default; action implementation-specific.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Session recovery.
        /// </summary>
        SessionFailure,

        /// <summary>
        /// Digest failure recovery.
        /// </summary>
        DigestFailure,

        /// <summary>
        /// Connection recovery.
        /// </summary>
        Connection,
    }

}
