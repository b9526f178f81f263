/*
 * Wraps a string whose ToString prints '*' for each character other than a newline instead of the
 * text. Outside the class, Value is read-only.
 */
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace EvveVex.Executive
{
    [DataContract]
    public class ObfuscatedString
    {
        public ObfuscatedString()
        {
            Value = string.Empty;
        }

        public ObfuscatedString(string val)
        {
            Value = val;
        }

        [DataMember]
        public string Value
        {
            get; private set;
        }
        public override string ToString()
        {
            return Regex.Replace(Value, ".", "*");
        }
    }
}
