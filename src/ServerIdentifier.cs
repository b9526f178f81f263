namespace EvveVex.Executive
{
    /// <summary>
    /// Identifies a server and the product running on it
    /// </summary>
    public class ServerIdentifier
    {
        /// <summary>
        /// The server's unique ID
        /// </summary>
        public string ServerId;

        /// <summary>
        /// The server's name
        /// </summary>
        public string ServerName;

        /// <summary>
        /// The installation ID
        /// </summary>
        public string InstallId;

        /// <summary>
        /// The product running on the server
        /// </summary>
        public ProductInfo ProductInfo;
    }
}
