using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{

    /// <summary>
    /// Defines a log event source.
    /// </summary>
    [DataContract]
    public class LogSource
    {
        /// <summary>
        /// Source identifier.
        /// </summary>
        [DataMember]
        public string SourceId;

        /// <summary>
        /// Source type category.
        /// </summary>
        [DataMember]
        public LogSourceType SourceType;

        /// <summary>
        /// Source caption.
        /// </summary>
        [DataMember]
        public string SourceCaption;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public LogSource()
            : this(string.Empty, LogSourceType.General, string.Empty)
        {
        }

        /// <summary>
        /// Constructor which initializes with the specified values.
        /// </summary>
        /// <param name="sourceId"></param>
        /// <param name="sourceType"></param>
        /// <param name="sourceCaption"></param>
        public LogSource(string sourceId, LogSourceType sourceType, string sourceCaption)
        {
            SourceId = sourceId;
            SourceType = sourceType;
            SourceCaption = sourceCaption;
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return (SourceId != null ? SourceId.GetHashCode() : 0) ^ SourceType.GetHashCode() ^ (SourceCaption != null ? SourceCaption.GetHashCode() : 0);
        }

        /// <summary>
        /// Returns equality result between this instance and the parameter.
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public bool Equals(LogSource src)
        {
            if (src == null) return false;
            return src.SourceId == SourceId && src.SourceType == SourceType && src.SourceCaption == SourceCaption;
        }

        /// <summary>
        /// Returns equality result between this instance and the parameter.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as LogSource);
        }

        /// <summary>
        /// Returns equality result between the instances.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(LogSource a, LogSource b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (((object)a == null) || ((object)b == null)) return false;
            return a.Equals(b);
        }

        /// <summary>
        /// Returns inequality result between the instances.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator !=(LogSource a, LogSource b)
        {
            return !(a == b);
        }
    }
}
