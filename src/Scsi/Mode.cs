namespace EvveVex.Executive.Scsi
{

    /// <summary>
    /// Enable/disable mode.
    /// </summary>
    public enum Mode : int
    {
        /// <summary>
        /// Default mode (server specific)
        /// </summary>
        Default = 0,

        /// <summary>
        /// Enable.
        /// </summary>
        Enabled,

        /// <summary>
        /// Disable.
        /// </summary>
        Disabled,
    }

}
