namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// iSCSI authentication type.
    /// </summary>
    public enum AuthenticationType : int
    {

        /// <summary>
        /// No authentication.
        /// </summary>
        None = 0,

        /// <summary>
        /// CHAP only.
        /// </summary>
        CHAP,

        /// <summary>
        /// Mutual CHAP.
        /// </summary>
        MutualCHAP,
    }

}
