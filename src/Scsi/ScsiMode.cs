namespace EvveVex.Executive.Scsi
{
    /// <summary>
    /// SCSI port mode.
    /// </summary>
    public enum ScsiMode : int
    {
        /// <summary>
        /// Port is not a SCSI port.
        /// </summary>
        NonScsi = 0,

        /// <summary>
        /// Initiator mode.
        /// </summary>
        Initiator,

        /// <summary>
        /// Target mode.
        /// </summary>
        Target,

        /// <summary>
        /// Initiator and target mode.
        /// </summary>
        InitiatorTarget,

        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown,
    }
}
