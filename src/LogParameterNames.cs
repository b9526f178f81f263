namespace EvveVex.Executive
{
    /// <summary>
    /// The log message parameters a <see cref="LogFilterExpression"/> or <see cref="LogSortCriteria"/> refers to.
    /// </summary>
    public enum LogParameterNames
    {
        HighPriority,
        Level,
        MachineId,
        MachineName,
        MessageText,
        SequenceNumber,
        SourceCaption,
        SourceId,
        SourceType,
        TimeStamp,
        UserId,
        UserName,
        Visibility
    }
}
