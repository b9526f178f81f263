using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    /// <summary>
    /// An exception caused by authorization/credential issues.
    /// </summary>
    [Serializable]
    public class AuthorizationException : ValidationException
    {
        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        /// <param name="errorCode">Error code.</param>
        /// <param name="errorArgs">Format string arguments.</param>
        public AuthorizationException(ExecutiveStatus errorCode, params object[] errorArgs)
            : base(errorCode, errorArgs)
        {
        }
        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        /// <param name="inner">Inner exception.</param>
        /// <param name="errorCode">Error code.</param>
        /// <param name="errorArgs">Format string arguments.</param>
        public AuthorizationException(Exception inner, ExecutiveStatus errorCode, params object[] errorArgs)
            : base(inner, errorCode, errorArgs)
        {
        }
        /// <summary>
        /// Allows serializing authorization exceptions.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        protected AuthorizationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

}
