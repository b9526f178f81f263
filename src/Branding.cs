namespace EvveVex.Executive
{
    /// <summary>
    /// The company branding applied to display text by <see cref="ExtensionMethods.ReplaceBranding(string)"/>.
    /// </summary>
    public static class Branding
    {
        /// <summary>
        /// The kinds of company branding.
        /// </summary>
        public enum BrandingType
        {
            /// <summary>
            /// No branding: text stays as it is.
            /// </summary>
            None
        }

        /// <summary>
        /// The branding in force.
        /// </summary>
        public static BrandingType CompanyBranding = BrandingType.None;

        /// <summary>
        /// The informal company name that replaces the product's own name under a branding.
        /// </summary>
        public static string CompanyNameInformal = string.Empty;
    }
}
