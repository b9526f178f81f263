using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    /// <summary>
    /// An execution runtime exception.
    /// </summary>
    [Serializable]
    public class RuntimeException : ExecutiveException
    {
        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        /// <param name="message">Error message.</param>
        public RuntimeException(string message)
            : base(ExecutiveStatus.RuntimeError, message)
        {
        }
        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        /// <param name="message">Error format string.</param>
        /// <param name="args">Format string arguments.</param>
        public RuntimeException(string message, params object[] args)
            : base(ExecutiveStatus.RuntimeError, string.Format(message, args))
        {
        }
        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        /// <param name="inner">Inner exception.</param>
        /// <param name="message">Error message.</param>
        public RuntimeException(Exception inner, string message)
            : base(inner, ExecutiveStatus.RuntimeError, message)
        {
        }
        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        /// <param name="inner">Inner exception.</param>
        /// <param name="message">Error format string.</param>
        /// <param name="args">Format string arguments.</param>
        public RuntimeException(Exception inner, string message, params object[] args)
            : base(inner, ExecutiveStatus.RuntimeError, string.Format(message, args))
        {
        }
        /// <summary>
        /// Allows serializing runtime exceptions.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        protected RuntimeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

}
