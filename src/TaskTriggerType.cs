namespace EvveVex.Executive
{
    /// <summary>
    /// The kind of a task trigger.
    /// </summary>
    public enum TaskTriggerType
    {
        Unknown = 0
    }
}
