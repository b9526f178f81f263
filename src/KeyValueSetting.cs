using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace EvveVex.Executive
{
    /// <summary>
    /// Represents a key value setting used by a list of key/value pairs.
    /// </summary>
    [DataContract]
    public class KeyValueSetting
    {
        /// <summary>
        /// The name of the setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string Name;
        /// <summary>
        /// The value of the setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string Value;

    }
}
