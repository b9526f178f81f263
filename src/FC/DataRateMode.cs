namespace EvveVex.Executive.FC
{

    /// <summary>
    /// Fibre Channel bandwidth data rate mode.
    /// </summary>
    public enum DataRateMode : int
    {
        /// <summary>
        /// Use default; action is adapter and platform specific.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Use 1GB data rate.
        /// </summary>
        OneGB = 1,
        /// <summary>
        /// Use 2GB data rate.
        /// </summary>
        TwoGB = 2,
        /// <summary>
        /// Use 4GB data rate.
        /// </summary>
        FourGB = 3,
        /// <summary>
        /// Use 8GB data rate.
        /// </summary>
        EightGB = 4,
        /// <summary>
        /// Use 16GB data rate.
        /// </summary>
        SixteenGB = 5,
        /// <summary>
        /// Use 32GB data rate.
        /// </summary>
        ThirtyTwoGB = 6,
        /// <summary>
        /// Use 64GB data rate.
        /// </summary>
        SixtyFourGB = 7,
        /// <summary>
        /// Configure port for autosensing.
        /// </summary>
        Auto = 8,
    }

}
