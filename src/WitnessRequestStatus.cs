namespace EvveVex.Executive
{
    /// <summary>
    /// The status of a witness contact request.
    /// </summary>
    public enum WitnessRequestStatus
    {
        Unknown = 0
    }
}
