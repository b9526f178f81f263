using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    /// <summary>
    /// An exception caused by an execution runtime configuration problem.
    /// </summary>
    [Serializable]
    public class ConfigException : ExecutiveException
    {
        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        /// <param name="message">Error message.</param>
        public ConfigException(string message)
            : base(ExecutiveStatus.ConfigurationError, message)
        {
        }
        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        /// <param name="message">Error format string.</param>
        /// <param name="args">Format string arguments.</param>
        public ConfigException(string message, params object[] args)
            : base(ExecutiveStatus.ConfigurationError, string.Format(message, args))
        {
        }
        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        /// <param name="inner">Inner exception.</param>
        /// <param name="message">Error message.</param>
        public ConfigException(Exception inner, string message)
            : base(inner, ExecutiveStatus.ConfigurationError, message)
        {
        }
        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        /// <param name="inner">Inner exception.</param>
        /// <param name="message">Error format string.</param>
        /// <param name="args">Format string arguments.</param>
        public ConfigException(Exception inner, string message, params object[] args)
            : base(inner, ExecutiveStatus.ConfigurationError, string.Format(message, args))
        {
        }
        /// <summary>
        /// Allows serializing configuration exceptions.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        protected ConfigException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

}
