using System.Linq;

namespace EvveVex.Executive
{
    /// <summary>
    /// Specifies the password security setting for a EvveVex endpoint.
    /// </summary>
    public enum EndpointPasswordSecurity
    {
        /// <summary>
        /// Passwords are removed from the configuration when sent to a <see cref="IDataStoreRegistration"/> instance.
        /// </summary>
        Strip,
        /// <summary>
        /// Passwords are not affected but might reveal sensitive information when logged.
        /// </summary>
        Plain,
        /// <summary>
        /// Passwords that are sent to a <see cref="IDataStoreRegistration"/> are encrypted using a non-disclosed password.
        /// </summary>
        Encrypted
    }
}
