using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    /// <summary>
    /// Provides additional information about Executive error output when serializing
    /// <see cref="ExecutiveException"/> instances.
    /// </summary>
    [KnownType(typeof(DistributionResultSet))]
    [DataContract]
    public class ExceptionDetailsData
    {
    }

}
