namespace EvveVex.Executive.FC
{

    /// <summary>
    /// Fibre Channel topology connection mode.
    /// </summary>
    public enum ConnectionMode : int
    {
        /// <summary>
        /// Use default; action is adapter and platform specific.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Use point-to-point topology.
        /// </summary>
        P2P = 1,
        /// <summary>
        /// Use public or private loop topology.
        /// </summary>
        Loop = 2,
        /// <summary>
        /// Attempt to use loop topology, use point-to-point if loop topology fails.
        /// </summary>
        LoopOtherwiseP2P = 3,
        /// <summary>
        /// Attempt to use point-to-point topology, use loop topology if point-to-point fails.
        /// </summary>
        P2POtherwiseLoop = 4,
    }

}
