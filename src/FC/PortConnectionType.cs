namespace EvveVex.Executive.FC
{

    /// <summary>
    /// FC port connection type.
    /// </summary>
    public enum PortConnectionType : int
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Point-to-point.
        /// </summary>
        P2P = 1,
        /// <summary>
        /// Loop.
        /// </summary>
        Loop = 2,
        /// <summary>
        /// Point-to-point to an F_Port.
        /// </summary>
        F_Port_P2P = 3,
        /// <summary>
        /// Loop with an FL_Port.
        /// </summary>
        FL_PORT_LOOP = 4,
    }

}
