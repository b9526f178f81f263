using System;

namespace EvveVex.Executive.FC
{

    /// <summary>
    /// Port location (local or remote).
    /// </summary>
    public enum PortLocation : int
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Local (in-process).
        /// </summary>
        Local,
        /// <summary>
        /// Remote (out-of-process).
        /// </summary>
        Remote,
    }

    /// <summary>
    /// FC port type.
    /// </summary>
    public enum PortType : int
    {
        /// <summary>
        /// Unidentified.
        /// </summary>
        Unidentified = 0,
        /// <summary>
        /// N_Port.
        /// </summary>
        N_PORT,
        /// <summary>
        /// NL_Port.
        /// </summary>
        NL_PORT,
        /// <summary>
        /// FL_NL_Port.
        /// </summary>
        FL_NL_PORT,
        /// <summary>
        /// F_Port.
        /// </summary>
        F_PORT = 129,
        /// <summary>
        /// FL_Port.
        /// </summary>
        FL_PORT = 130,
        /// <summary>
        /// E_Port.
        /// </summary>
        E_PORT = 132,
    }

    /// <summary>
    /// Determines if virtual machine IDs should be enabled on adapters that commonly use the feature.
    /// </summary>
    [Flags]
    public enum VmIdMode : int
    {
        /// <summary>
        /// Should not be used.
        /// </summary>
        None = 0,
        /// <summary>
        /// Enabled for Brocade HBAs.
        /// </summary>
        Brocade = 1,
        /// <summary>
        /// Enabled for Cisco HBAs.
        /// </summary>
        Cisco = 2,
        /// <summary>
        /// Enabled for all adapters.
        /// </summary>
        All = Brocade | Cisco
    }

}
