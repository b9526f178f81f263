namespace EvveVex.Executive.Scsi
{
    /// <summary>
    /// Extension methods for PortRole
    /// </summary>
    public static class PortRoleExtension
    {
        public static bool Contains(this PortRole role1, PortRole role2)
        {
            return (role1 & role2) == role2;
        }
    }
}
