namespace EvveVex.Executive
{
    /// <summary>
    /// The status of a KMIP endpoint contact request.
    /// </summary>
    public enum KmipRequestStatus
    {
        Unknown = 0
    }
}
