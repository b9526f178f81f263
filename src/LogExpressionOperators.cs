namespace EvveVex.Executive
{
    /// <summary>
    /// The operators of a <see cref="LogFilterExpression"/>.
    /// </summary>
    public enum LogExpressionOperators
    {
        Equals = 0,
        In,
        Between,
        Greater,
        GreaterOrEqual,
        Less,
        LessOrEqual
    }
}
