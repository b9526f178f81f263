namespace EvveVex.Executive
{
    /// <summary>
    /// Source type category of a <see cref="LogSource"/>.
    /// </summary>
    public enum LogSourceType
    {
        General = 0
    }
}
