/*
 * Adds a flag test: Contains is true when every bit set in settings2 is also set in settings1.
 */
using EvveVex.Executive.iSCSI;

namespace EvveVex.Executive
{

    public static class VimEvveVexDiskSettingsChangedExtension
    {
        public static bool Contains(this VimEvveVexDiskSettingsChanged settings1, VimEvveVexDiskSettingsChanged settings2)
        {
            return ((settings1 & settings2) == settings2);
        }
    }

}
