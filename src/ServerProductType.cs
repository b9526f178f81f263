namespace EvveVex.Executive
{
    /// <summary>
    /// The product type of a server host.
    /// </summary>
    public enum ServerProductType
    {
        Unknown = 0,
        SANsymphony,
        ParallelServer,
        VirtualSAN
    }
}
