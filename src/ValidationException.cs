using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{

    /// <summary>
    /// An exception caused by validation issues.
    /// </summary>
    [Serializable]
    public class ValidationException : ExecutiveException
    {

        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        /// <param name="errorCode">Error code.</param>
        /// <param name="errorArgs">Format string arguments.</param>
        public ValidationException(ExecutiveStatus errorCode, params object[] errorArgs)
            : base(errorCode, errorArgs)
        {
        }
        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        /// <param name="inner">Inner exception.</param>
        /// <param name="errorCode">Error code.</param>
        /// <param name="errorArgs">Format string arguments.</param>
        public ValidationException(Exception inner, ExecutiveStatus errorCode, params object[] errorArgs)
            : base(inner, errorCode, errorArgs)
        {
        }
        /// <summary>
        /// Allows serializing validation exceptions.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        protected ValidationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

    }

}
