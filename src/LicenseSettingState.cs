namespace EvveVex.Executive
{
    /// <summary>
    /// Whether a license feature is granted.
    /// </summary>
    public enum LicenseSettingState
    {
        NotLicensed = 0,
        Licensed
    }
}
