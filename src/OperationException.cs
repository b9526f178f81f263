using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{

    /// <summary>
    /// An exception caused by an invalid modification or deletion of a resource.
    /// </summary>
    [Serializable]
    public class OperationException : ValidationException
    {
        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        /// <param name="errorCode">Error code.</param>
        /// <param name="errorArgs">Format string arguments.</param>
        public OperationException(ExecutiveStatus errorCode, params object[] errorArgs)
            : base(errorCode, errorArgs)
        {
        }
        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        /// <param name="inner">Inner exception.</param>
        /// <param name="errorCode">Error code.</param>
        /// <param name="errorArgs">Format string arguments.</param>
        public OperationException(Exception inner, ExecutiveStatus errorCode, params object[] errorArgs)
            : base(inner, errorCode, errorArgs)
        {
        }
        /// <summary>
        /// Allows serializing operation exceptions.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        protected OperationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

}
