using System;

namespace EvveVex.Executive.Scsi
{

    /// <summary>
    /// SCSI port role.
    /// </summary>
    [Flags]
    public enum PortRole : int
    {

        /// <summary>
        /// No role.
        /// </summary>
        None = 0,

        /// <summary>
        /// Frontend port role.
        /// </summary>
        Frontend = 0x1,

        /// <summary>
        /// Backend port role.
        /// </summary>
        Backend = 0x2,

        /// <summary>
        /// Mirror port role.
        /// </summary>
        Mirror = 0x4,

        /// <summary>
        /// All roles.
        /// </summary>
        All = (Frontend | Backend | Mirror)
    }

}
