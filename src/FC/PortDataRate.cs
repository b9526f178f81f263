namespace EvveVex.Executive.FC
{

    /// <summary>
    /// FC port current data rate.
    /// </summary>
    public enum PortDataRate : int
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 1GB data rate.
        /// </summary>
        OneGB = 1,
        /// <summary>
        /// 2GB data rate.
        /// </summary>
        TwoGB = 2,
        /// <summary>
        /// 4GB data rate.
        /// </summary>
        FourGB = 3,
        /// <summary>
        /// 8GB data rate.
        /// </summary>
        EightGB = 4,
        /// <summary>
        /// 16GB data rate.
        /// </summary>
        SixteenGB = 5,
        /// <summary>
        /// 32GB data rate.
        /// </summary>
        ThirtyTwoGB = 6,
        /// <summary>
        /// 64GB data rate.
        /// </summary>
        SixtyFourGB = 7,
    }

}
