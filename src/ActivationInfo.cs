using System;

namespace EvveVex.Executive
{
    /// <summary>
    /// Represents information related to activation and product registration
    /// </summary>
    public class ActivationInfo
    {
        /// <summary>
        /// The product keys
        /// </summary>
        public ProductKeyInfo[] ProductKeys;

        /// <summary>
        /// The user's contact information
        /// </summary>
        public ContactInfo ContactInfo;
    }

    /// <summary>
    /// Represents information related to a product key
    /// </summary>
    public class ProductKeyInfo
    {

        public enum KeyTypeEnum
        {
            LS,
            EN,
            ST,
            Other
        }

        /// <summary>
        /// The product key
        /// </summary>
        public string Key;

        public string LastFive;

        /// <summary>
		/// The GUID assigned to the server, and is assigned a specific CPU serial
		/// </summary>
        public string ServerId;

        public DataSize Capacity;

        public DataSize ActualCapacity;

        public DataSize CapacityConsumed;

        public string KeyCode;

        public String Label;

        public String ProductName;

        public String SKU;

        public DateTime ExpirationDate;

        /// <summary>
        /// The type of the key - LS, EN, ST, Other
        /// </summary>
        public KeyTypeEnum KeyType;

        public Boolean Subscription;

        /// <summary>
        /// If the server has a base license
        /// </summary>
        public Boolean IsBaseLicense;

        public Boolean Expired;
    }
}
