/*
 * Rates the redundancy of a virtual disk's configuration and its current health from up to three
 * role-tagged storage sources, a dual flag and the CDP and replication states. Each setter only
 * records input and marks the result stale. Reading any of the four public properties reruns
 * UpdateRating, which resets the outputs, scores the configuration and status, then builds the
 * status reason and the advice message. Equality and hashing use those computed outputs, so
 * comparing two instances triggers the calculation on both.
 */
using System.Linq;

namespace EvveVex.Executive
{
    public class VirtualDiskConfigurationStatusCalculator
    {
        /// <summary>
        /// The bonus step adds its 5 points only while a rating is below this value. The disk
        /// scores alone also reach at most 20 + 30 = 50.
        /// </summary>
        public const int MAX_SCORE_RATING = 50;
        
        private const string Locality_Suggestion =
            "The {0} and {1} storage sources share a data locality.  Consider moving one source to a server in a different data locality for improved resilience.";
        private const string Cdp_Replication_Suggestion =
            "Consider enabling Continuous Data Protection to improve your RTO/RPO experience or by enabling Replication to achieve additional wide area Geo-Redundancy.";
        
        private bool mCdpEnabled;
        private bool mCdpHealthy;
        private bool mReplicationEnabled;
        private bool mReplicationHealthy;
        private bool mIsDualDisk;
        /// <summary>
        /// Set by every setter and by InitializeMembers. Because UpdateRating calls
        /// InitializeMembers, the flag stays true, and every property read recomputes.
        /// </summary>
        private bool mCalculationStale;

        private int mConfigRating;
        private int mStatusRating;
        private string mStatusReason;
        private string mConfigMessage;

        private LogicalDiskEntry mFirstDisk;
        private LogicalDiskEntry mSecondDisk;
        private LogicalDiskEntry mBackupDisk;
        
        public VirtualDiskConfigurationStatusCalculator()
        {
            mCalculationStale = true;
            InitializeMembers();
        }

        /// <summary>
        /// Clears the outputs before each calculation. UpdateStatusReason appends to mStatusReason,
        /// so it depends on this reset.
        /// </summary>
        private void InitializeMembers()
        {
            mCalculationStale = true;
            mConfigRating = 0;
            mStatusRating = 0;
            mStatusReason = string.Empty;
            mConfigMessage = string.Empty;
        }
        
        /// <summary>
        /// A later disk with the same role replaces the earlier one. A disk whose role is Unknown,
        /// or any other value, is dropped but still marks the result stale.
        /// </summary>
        public void AddLogicalDisk(string caption, LogicalDiskRole role, string locality, bool isHealthy)
        {
            var entry = new LogicalDiskEntry(caption, role, locality, isHealthy);

            switch (entry.Role)
            {
                case LogicalDiskRole.First:
                    mFirstDisk = entry;
                    break;
                case LogicalDiskRole.Second:
                    mSecondDisk = entry;
                    break;
                case LogicalDiskRole.Backup:
                    mBackupDisk = entry;
                    break;
                case LogicalDiskRole.Unknown:
                default:
                    break;
            }

            mCalculationStale = true;
        }

        public void IsDualVirtualDisk(bool isDual)
        {
            mIsDualDisk = isDual;
            mCalculationStale = true;
        }

        public void AddCdpStatus(bool enabled, bool healthy)
        {
            mCdpEnabled = enabled;
            mCdpHealthy = healthy;
            mCalculationStale = true;
        }

        public void AddReplicationStatus(bool enabled, bool healthy)
        {
            mReplicationEnabled = enabled;
            mReplicationHealthy = healthy;
            mCalculationStale = true;
        }

        private void UpdateRating()
        {
            InitializeMembers();
            
            // Without a first source, both ratings stay 0 and the message stays empty, because
            // this return skips UpdateStatusReason and UpdateConfigMessage.
            if (mFirstDisk == null)
            {
                mStatusReason = "First storage source is not defined.";
                return;
            }

            if (mSecondDisk != null)
            {
                int scoreValue = 0;
                // A mirror scores 20 across localities and 10 within one. A dual disk scores 5
                // regardless of locality.
                if (mIsDualDisk)
                {
                    scoreValue = 5;
                }
                else if (mSecondDisk.Locality == mFirstDisk.Locality)
                {
                    scoreValue = 10;
                }
                else
                {
                    scoreValue = 20;
                }

                mConfigRating += scoreValue;

                // Health counts only when both sources are healthy. The status rating therefore
                // never exceeds the configuration rating for this step.
                if (mSecondDisk.IsHealthy && mFirstDisk.IsHealthy)
                {
                    mStatusRating += scoreValue;
                }
            }

            if (mBackupDisk != null)
            {
                int scoreValue = 0;

                // A backup scores 30 only when its locality differs from both the first and second
                // sources. Example: localities A, B, C give 20 + 30 = 50 for configuration.
                if ((mFirstDisk != null) &&
                    (mBackupDisk.Locality == mFirstDisk.Locality))
                {
                    scoreValue = 20;
                }
                else if ((mSecondDisk == null) ||
                    (mBackupDisk.Locality == mSecondDisk.Locality))
                {
                    scoreValue = 20;
                }
                else
                {
                    scoreValue = 30;
                }

                mConfigRating += scoreValue;

                // The backup's points count toward status only when a second source exists and all
                // three sources are healthy.
                if (mBackupDisk.IsHealthy && mFirstDisk.IsHealthy &&
                    (mSecondDisk != null) && mSecondDisk.IsHealthy)
                {
                    mStatusRating += scoreValue;
                }
            }

            // Example: first and second both in locality A, no backup, replication enabled. This
            // gives 10 + 5 = 15. The status rating gets the same 15 when both sources are healthy
            // and either healthy flag is set.
            if (!mIsDualDisk && (mSecondDisk != null))
            {
                if (mReplicationEnabled || mCdpEnabled)
                {
                    if (mConfigRating < MAX_SCORE_RATING)
                    {
                        mConfigRating += 5;
                    }

                    if (mStatusRating < MAX_SCORE_RATING)
                    {
                        if (mReplicationHealthy || mCdpHealthy)
                        {
                            mStatusRating += 5;
                        }
                    }
                }
            }
            
            UpdateStatusReason();
            mConfigMessage = UpdateConfigMessage();
        }

        /// <summary>
        /// Adds one sentence per inaccessible source and per enabled but unhealthy service. Called
        /// outside UpdateRating, it appends to the existing text again.
        /// </summary>
        public void UpdateStatusReason()
        {
            if ((mFirstDisk != null) && !mFirstDisk.IsHealthy)
            {
                mStatusReason += string.Format("Storage source: {0}, is not accessible.  ", mFirstDisk.Caption);
            }

            if ((mSecondDisk != null) && !mSecondDisk.IsHealthy)
            {
                mStatusReason += string.Format("Storage source: {0}, is not accessible.  ", mSecondDisk.Caption);
            }

            if ((mBackupDisk != null) && !mBackupDisk.IsHealthy)
            {
                mStatusReason += string.Format("Storage source: {0}, is not accessible.  ", mBackupDisk.Caption);
            }

            if (mReplicationEnabled && !mReplicationHealthy)
            {
                mStatusReason += "Replication is not healthy.  ";
            }

            if (mCdpEnabled && !mCdpHealthy)
            {
                mStatusReason += "Continuous Data Protection is not healthy.  ";
            }
        }

        /// <summary>
        /// Returns the advice from the first matching check, in this order: dual disk, missing
        /// mirror, first/second shared locality, missing backup, fully shared locality, a backup
        /// sharing a locality, then no CDP or replication. Example: localities A, A, A skip the
        /// shared-locality check below, since the backup also shares A, and reach the all-shared
        /// message.
        /// </summary>
        public string UpdateConfigMessage()
        {
            if (mIsDualDisk)
            {
                return "Converting from a dual to a mirrored virtual disk will provide data redundancy as well as controller redundancy for full Shared-Nothing fault tolerance.";
            }
            if (mSecondDisk == null)
            {
                return "Adding a mirror will allow your virtual disk to be accessible in the event of a server failure or maintenance.";
            }
            // Locality strings are compared with ==, which is ordinal and case-sensitive.
            if (mFirstDisk.Locality == mSecondDisk.Locality && (mBackupDisk == null || mBackupDisk.Locality != mFirstDisk.Locality))
            {
                return string.Format(Locality_Suggestion, LogicalDiskRole.First.Format(), LogicalDiskRole.Second.Format());
            }
            if (mBackupDisk == null)
            {
                if (!mReplicationEnabled && !mCdpEnabled)
                {
                    return Cdp_Replication_Suggestion;
                }

                return "Adding a second mirror allows your virtual disk to stay resilient during maintenance or a single server failure and accessible in the event of two server failures.";
            }
            if (mFirstDisk.Locality == mSecondDisk.Locality && mFirstDisk.Locality == mBackupDisk.Locality)
            {
                return "All storage sources share a common data locality.  Consider moving one or more sources to a servers in different data localities for improved resilience.";
            }
            if (mFirstDisk.Locality == mBackupDisk.Locality)
            {
                return string.Format(Locality_Suggestion, LogicalDiskRole.First.Format(), LogicalDiskRole.Backup.Format());
            }
            if (mSecondDisk.Locality == mBackupDisk.Locality)
            {
                return string.Format(Locality_Suggestion, LogicalDiskRole.Second.Format(), LogicalDiskRole.Backup.Format());
            }
            if (!mReplicationEnabled && !mCdpEnabled)
            {
                return Cdp_Replication_Suggestion;
            }

            return string.Empty;
        }

        /// <summary>
        /// The rating is the sum of the second-source score, the backup score and the optional
        /// 5-point bonus.
        /// </summary>
        public int ConfigurationRating
        {
            get
            {
                if (mCalculationStale)
                {
                    UpdateRating();
                }
                return mConfigRating;
            }
        }

        public string ConfigurationMessage
        {
            get
            {
                if (mCalculationStale)
                {
                    UpdateRating();
                }
                return mConfigMessage;
            }
        }

        public int StatusRating
        {
            get
            {
                if (mCalculationStale)
                {
                    UpdateRating();
                }
                return mStatusRating;
            }
        }

        public string StatusReason
        {
            get
            {
                if (mCalculationStale)
                {
                    UpdateRating();
                }
                return mStatusReason;
            }
        }

        /// <summary>
        /// Holds the values passed to AddLogicalDisk.
        /// </summary>
        private class LogicalDiskEntry
        {
            public LogicalDiskRole Role;
            public string Locality;
            public bool IsHealthy;
            public string Caption;

            public LogicalDiskEntry(string caption, LogicalDiskRole role, string locality, bool isHealthy)
            {
                Caption = caption;
                Role = role;
                Locality = locality;
                IsHealthy = isHealthy;
            }
        }

        public override bool Equals(object obj)
        {
            return (obj is VirtualDiskConfigurationStatusCalculator) ? (this == (VirtualDiskConfigurationStatusCalculator)obj) : false;
        }

        /// <summary>
        /// Two instances are equal when their four computed outputs match, not their inputs. The
        /// null checks cast to object to avoid calling this operator recursively.
        /// </summary>
        public static bool operator ==(VirtualDiskConfigurationStatusCalculator c1, VirtualDiskConfigurationStatusCalculator c2)
        {
            if (((object)c1 == null) && ((object)c2 == null))
            {
                return true;
            }
            if (((object)c1 == null) || ((object)c2 == null))
            {
                return false;
            }

            // object is Ok to access now.
            if (c1.StatusRating != c2.StatusRating)
            {
                return false;
            }
            if (c1.ConfigurationRating != c2.ConfigurationRating)
            {
                return false;
            }
            if (c1.StatusReason != c2.StatusReason)
            {
                return false;
            }
            if (c1.ConfigurationMessage != c2.ConfigurationMessage)
            {
                return false;
            }
            return true;
        }

        public static bool operator !=(VirtualDiskConfigurationStatusCalculator c1, VirtualDiskConfigurationStatusCalculator c2)
        {
            return !(c1 == c2);
        }

        public override int GetHashCode()
        {
            // Uses only values that == also compares, so equal instances get equal hashes. The 397
            // multiplier spreads the status rating before it is combined with the configuration
            // rating.
            return (StatusRating * 397) ^ ConfigurationRating;
        }
    }
}
