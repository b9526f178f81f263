namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// iSCSI authentication mode.
    /// </summary>
    public enum AuthenticationMode : int
    {
        /// <summary>
        /// Default; action implementation-specific.
        /// </summary>
        Default = 0,

        /// <summary>
        /// No authentication.
        /// </summary>
        None,

        /// <summary>
        /// CHAP authentication.
        /// </summary>
        CHAP,
    }

}
