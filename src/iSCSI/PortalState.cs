namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// Portal state.
    /// </summary>
    public enum PortalState : int
    {
        /// <summary>
        /// Not started.
        /// </summary>
        NotStarted = 0,

        /// <summary>
        /// Physical link present but logical link down.
        /// </summary>
        LinkDown,

        /// <summary>
        /// Physical link and logical link established.
        /// </summary>
        LinkUp,

        /// <summary>
        /// Portal state is fully ready.
        /// </summary>
        Ready,
    }

}
