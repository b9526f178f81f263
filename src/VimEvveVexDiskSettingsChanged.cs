using System;

namespace EvveVex.Executive
{
    /// <summary>
    /// The settings of a virtual disk that changed.
    /// </summary>
    [Flags]
    public enum VimEvveVexDiskSettingsChanged
    {
        None = 0
    }
}
