namespace EvveVex.Executive.FC
{

    /// <summary>
    /// Fibre Channel class of service types.
    /// </summary>
    [System.Flags]
    public enum ClassOfService : int
    {
        /// <summary>
        /// Class F (intraswitch).
        /// </summary>
        ClassF = 1,
        /// <summary>
        /// Class 1 (dedicated connection).
        /// </summary>
        Class1 = 2,
        /// <summary>
        /// Class 2 (multiplex).
        /// </summary>
        Class2 = 4,
        /// <summary>
        /// Class 3 (unacknowledged datagram).
        /// </summary>
        Class3 = 8,
        /// <summary>
        /// Class 4 (fractional bandwidth VDM).
        /// </summary>
        Class4 = 16,
        /// <summary>
        /// Reserved.
        /// </summary>
        Reserved = 32,
        /// <summary>
        /// Class 6 (multicast).
        /// </summary>
        Class6 = 64,
    }

}
