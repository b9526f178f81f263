namespace EvveVex.Executive
{
    /// <summary>
    /// The SQL Server edition a license grants.
    /// </summary>
    public enum LicensedSqlServerEdition
    {
        None = 0
    }
}
