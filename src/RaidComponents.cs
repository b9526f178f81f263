namespace EvveVex.Executive
{
    public static class RaidComponents
    {
        public enum RaidLevels
        {
            Raid0 = 0,  //The hexadecimal value of this constant is 0x0000.
            Raid5 = 5,  //The hexadecimal value of this constant is 0x0005.
            Invalid = -1,
        };

        public static RaidLevels GetEnumRaidType(int RaidLevelInput)
        {
            switch (RaidLevelInput)
            {
                case 0: return RaidLevels.Raid0;
                case 5: return RaidLevels.Raid5;
                default: return RaidLevels.Invalid;
            }
        }

        /// <summary>
        /// Raid Lower and Upper bound
        /// </summary>
        public enum RaidBound
        {
            RaidMin = 3,
            RaidMax = 9
        }
    }
}
