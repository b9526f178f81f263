/*
 * Connection settings as data contracts. ConnectionCredentials pairs a user name with a password.
 * ConnectionBinding adds an endpoint, compares all three fields and prints itself with the
 * password masked.
 */
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace EvveVex.Executive
{
    [DataContract]
    public class ConnectionCredentials
    {
        private string mUsername;
        [DataMember]
        public string Username
        {
            get
            {
                return mUsername;
            }
            set
            {
                // Null and empty both become string.Empty, so Username is never null after
                // construction.
                mUsername = (!string.IsNullOrEmpty(value) ? value : string.Empty);
            }
        }
        [DataMember]
        public string Password
        {
            set; get;
        }

        public ConnectionCredentials()
        {
            mUsername = string.Empty;
            Password = string.Empty;
        }

        public ConnectionCredentials(string username, string password)
        {
            Username = username;
            Password = password;
        }
    }

    [DataContract]
    public class ConnectionBinding
    {
        [DataMember]
        public string Endpoint;

        [DataMember]
        public string Username;

        [DataMember]
        public string Password;

        /// <summary>
        /// Compares all three fields as ordinal strings; a null argument gives false.
        /// </summary>
        public bool LogicalEquals(ConnectionBinding c2)
        {
            if ((c2 != null) &&
                (Endpoint == c2.Endpoint) &&
                (Username == c2.Username) &&
                (Password == c2.Password))
            {
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            // Each password character other than a newline is replaced with '*', so "abc" prints
            // as "***" and a null password prints as nothing.
            return Endpoint +
                   ", " + Username +
                   ", " + Regex.Replace(Password ?? string.Empty, ".", "*");
        }
    }
}
