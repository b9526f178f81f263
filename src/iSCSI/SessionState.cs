namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// Session state.
    /// </summary>
    public enum SessionState : int
    {
        /// <summary>
        /// Session is free.
        /// </summary>
        Free = 0,
        /// <summary>
        /// Session is active.
        /// </summary>
        Active,
        /// <summary>
        /// Session is logged in.
        /// </summary>
        LoggedIn,
        /// <summary>
        /// Session has failed.
        /// </summary>
        Failed,
        /// <summary>
        /// Session is waiting for continuation.
        /// </summary>
        InContinue,
        /// <summary>
        /// Session has no target.
        /// </summary>
        NoTarget = 10,
        /// <summary>
        /// Reconnecting
        /// </summary>
        Reconnecting
    }

}
