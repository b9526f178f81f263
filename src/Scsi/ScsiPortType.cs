namespace EvveVex.Executive.Scsi
{

    /// <summary>
    /// SCSI port type.
    /// </summary>
    public enum ScsiPortType : int
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Internal SCSI port.
        /// </summary>
        SCSI,

        /// <summary>
        /// Internal FC port.
        /// </summary>
        FibreChannel,

        /// <summary>
        /// Internal iSCSI port.
        /// </summary>
        iSCSI,

        /// <summary>
        /// Internal loopback port.
        /// </summary>
        Loopback
    }

}
