namespace EvveVex.Executive.FC
{

    /// <summary>
    /// FC port operational state.
    /// </summary>
    public enum PortState : int
    {
        /// <summary>
        /// FC port is not initialized.
        /// </summary>
        NotInitialized = 0,

        /// <summary>
        /// FC port is non-participating.
        /// </summary>
        NonParticipating,

        /// <summary>
        /// FC port is in loop mode and FLOGI is failed.
        /// LinkDown and no device is connected.
        /// </summary>
        LoopLinkDown,

        /// <summary>
        /// FC port is in loop mode and FLOGI is initiated.
        /// </summary>
        LoopLinkInitialization,

        /// <summary>
        /// PLOGI state
        /// </summary>
        LoginInProgress,

        /// <summary>
        /// FC port is in loop mode and FLOGI is success.
        /// Either LinkDown and fabric device is connected or LinkUp and no device connected.
        /// </summary>
        LoopLinkUp,

        /// <summary>
        /// FC port has internal error condition.
        /// </summary>
        InternalError,

        /// <summary>
        /// FC port is shut off. (Not physical port)
        /// </summary>
        ShutOff
    }

}
