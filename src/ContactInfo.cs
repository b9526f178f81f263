namespace EvveVex.Executive
{
    /// <summary>
    /// Represents contact information
    /// </summary>
    public class ContactInfo
    {
        /// <summary>
        /// The name of the contact person
        /// </summary>
        public string ContactName;

        /// <summary>
        /// The phone number of the contact person
        /// </summary>
        public string PhoneNumber;

        /// <summary>
        /// The email address of the contact person
        /// </summary>
        public string EmailAddress;

        /// <summary>
        /// The company name of the contact person
        /// </summary>
        public string CompanyName;
    }
}
