using System;
using System.Collections.Generic;

namespace EvveVex.Executive
{
    /// <summary>
    /// Role and state of a virtual disk in a replication group.
    /// </summary>
    public class ReplicationStateInfo
    {
        /// <summary>
        /// This will be used when retrieving replication information from SAN Manager version 3.2.0 or
        /// earlier.  
        /// </summary>
        public const ReplicationState DEFAULT_STATE = ReplicationState.Undefined;

        /// <summary>
        /// This will be used when retrieving replication information from SAN Manager version 3.2.0 or
        /// earlier.
        /// </summary>
        public const ReplicationTransferStatus DEFAULT_TRANSFER_STATUS = ReplicationTransferStatus.Unknown;

        /// <summary>
        /// This will be used when retrieving replication information from SANMan version earlier than 3.2 
        /// or the replication does not have all info (e.g. standby removed and now is active).
        /// </summary>
        public const ReplicationBackendStatus DEFAULT_BACKEND_STATUS = ReplicationBackendStatus.Unknown;

        /// <summary>
        /// This will be used when retrieving replication information from SANMan version earlier than 3.2 
        /// or the replication does not have all info (e.g. standby removed and now is active).
        /// </summary>
        public const ReplicationInitType DEFAULT_INITIALIZATION_TYPE = ReplicationInitType.Unknown;

        /// <summary>
        /// This will be used SANMan version earlier than 3.2 or the replication does not have all info 
        /// (e.g. standby removed and now is active), or it's online initialization or no initialization etc.
        /// </summary>
        public const ReplicationOfflineInitStatus DEFAULT_OFFLINE_INITIALIZATION_STATUS = ReplicationOfflineInitStatus.NoOfflineInit;

        /// <summary>
        /// This will be used when retrieving replication information from SAN Manager version 3.2.0 or
        /// earlier.
        /// </summary>
        public const ReplicationFailure DEFAULT_FAILURE = ReplicationFailure.NoFailure;

        /// <summary>
        /// This will be used when retrieving replication information from SAN Manager version 3.2.0 or
        /// earlier.
        /// </summary>
        public const ReplicationInitializationFailure DEFAULT_INITIALIZATION_FAILURE = ReplicationInitializationFailure.NoFailure;

        /// <summary>
        /// Gets the active/standby state of the replication.
        /// </summary>
        private ReplicationState mState;

        /// <summary>
        /// Gets flag indicating whether the replication is on the active side.
        /// </summary>
        private bool mIsActiveSide;

        /// <summary>
        /// Gets flag indicating whether the replication system is changing buffer folders.
        /// </summary>
        private bool mIsChangingBufferFolders;

        /// <summary>
        /// Gets current status of the replication system.
        /// </summary>
        private ReplicationBackendStatus mBackendStatus;

        /// <summary>
        /// Gets initialization type of an inactive secondary replication volume.
        /// </summary>
        private ReplicationInitType mInitializationType;

        /// <summary>
        /// Gets initialization status of an inactive secondary replication volume.
        /// </summary>
        private ReplicationOfflineInitStatus mOfflineInitStatus;

        /// <summary>
        /// Gets failure status of the replication system.
        /// </summary>
        private ReplicationFailure mFailureStatus;

        /// <summary>
        /// Gets failure status of an inactive secondary replication volume during initialization.
        /// </summary>
        private ReplicationInitializationFailure mInitializationFailureStatus;

        /// <summary>
        /// Gets percentage that's been initialized to the inactive replica if active or inactive secondary volume. If the inactive secondary volume status indicates it's under consistency check, this will return the percentage of how much that volume has been checked.
        /// </summary>
        private ulong mInitializationPercentage;

        /// <summary>
        /// Gets percentage of how much hot-standby inactive replication volume that has been verified its consistency with the active volume. 0 means passive volume is still under initialization and this value is not suppose to be used. 100 means that passive volume has been verified and is consistent with the active volume.
        /// </summary>
        private ulong mConsistencyCheckPercentage;

        /// <summary>
        /// The estimate of the time needed to replicate I/Os to the inactive replicas from the active replica
        /// </summary>
        private ulong mTimeLag;

        /// <summary>
        /// The estimate of the difference between the time at the active replica and the time at the inactive replicas
        /// </summary>
        private ulong mTimeDifference;

        /// <summary>
        /// Minimum lag/time difference at which to display them
        /// </summary>
        private const ulong MinTimeLagToReport        = 1000UL;
        private const ulong MinTimeDifferenceToReport = 1000UL;

        /// <summary>
        /// Gets whether the storage system is able to transfer data to the replicas.
        /// </summary>
        private ReplicationTransferStatus mTransferStatus;

        /// <summary>
        /// Flag indicating whether the object has useful replication data.
        /// </summary>
        private bool mHasInfo;

        /// <summary>
        /// Creates a replication role using the specified values.
        /// </summary>
        /// <param name="state">Active/standby state of the replication.</param>
        /// <param name="isActiveSide">Flag indicating whether the replication is on the active side.</param>
        /// <param name="isChangingBufferFolders">Flag indicating whether the replication system is changing buffer folders.</param>
        /// <param name="backendStatus">Current status of the replication system.</param>
        /// <param name="initializationType">Initialization type of an inactive secondary replication volume.</param>
        /// <param name="offlineInitStatus">Initialization status of an inactive secondary replication volume.</param>
        /// <param name="failureStatus">Failure status of the replication system.</param>
        /// <param name="initializationFailureStatus">Failure status of an inactive secondary replication volume during initialization.</param>
        /// <param name="initializationPercentage">Percentage that's been initialized to the active replicas.</param>
        /// <param name="timeLag">The estimate of the time needed to replicate I/Os to the inactive replicas from the active replica</param>
        /// <param name="timeDifference">The estimate of the difference between the time at the active replica and the time at the inactive replicas</param>
        /// <param name="consistencyCheckPercentage">Percentage of how much hot-standby inactive replication volume</param>
        /// <param name="transferStatus">Whether the storage system is able to transfer data to the replicas.</param>
        public ReplicationStateInfo(ReplicationState state, bool isActiveSide, bool isChangingBufferFolders, ReplicationBackendStatus backendStatus,
            ReplicationInitType initializationType, ReplicationOfflineInitStatus offlineInitStatus, ReplicationFailure failureStatus, ReplicationInitializationFailure initializationFailureStatus,
            ulong initializationPercentage, ulong consistencyCheckPercentage, ulong timeLag, ulong timeDifference, ReplicationTransferStatus transferStatus)
        {
            this.mHasInfo = true;
            this.mState = state;
            this.mIsActiveSide = isActiveSide;
            this.mIsChangingBufferFolders = isChangingBufferFolders;
            this.mBackendStatus = backendStatus;
            this.mInitializationType = initializationType;
            this.mOfflineInitStatus = offlineInitStatus;
            this.mFailureStatus = failureStatus;
            this.mInitializationFailureStatus = initializationFailureStatus;
            this.mInitializationPercentage = initializationPercentage;
            this.mConsistencyCheckPercentage = consistencyCheckPercentage;
            this.mTimeLag = timeLag;
            this.mTimeDifference = timeDifference;
            this.mTransferStatus = transferStatus;
        }

        /// <summary>
        /// Creates a replication role using the specified values.
        /// </summary>
        /// <param name="initializationPercentage">Percentage that's been initialized to the active replicas.</param>
        /// <param name="timeLag">The estimate of the time needed to replicate I/Os to the inactive replicas from the active replica</param>
        /// <param name="timeDifference">The estimate of the difference between the time at the active replica and the time at the inactive replicas</param>
        /// <param name="consistencyCheckPercentage">Percentage of how much hot-standby inactive replication volume</param>
        public ReplicationStateInfo(ulong initializationPercentage, ulong consistencyCheckPercentage, ulong timeLag, ulong timeDifference)
        {
            this.mHasInfo = false;
            this.mState = ReplicationState.Undefined;
            this.mIsActiveSide = false;
            this.mIsChangingBufferFolders = false;
            this.mBackendStatus = ReplicationBackendStatus.Unknown;
            this.mInitializationType = ReplicationInitType.Unknown;
            this.mOfflineInitStatus = ReplicationOfflineInitStatus.NoOfflineInit;
            this.mFailureStatus = ReplicationFailure.NoFailure;
            this.mInitializationFailureStatus = ReplicationInitializationFailure.NoFailure;
            this.mInitializationPercentage = initializationPercentage;
            this.mConsistencyCheckPercentage = consistencyCheckPercentage;
            this.mTimeLag = timeLag;
            this.mTimeDifference = timeDifference;
        }

        /// <summary>
        /// Formats a time string for displaying the time difference or time lag between replica volumes. 
        /// The time can be displayed in DAYS:HOURS:MINUTES:SECONDS format. 
        /// If the lag is below 1 second, seconds will be displayed as "00".
        /// </summary>
        /// <param name="performanceTimeLag">The estimate of the time for I/Os to replicate to the inactive replicas from the active replica</param>
        public static string GetReplicationTimeLagString(ulong performanceTimeLag)
        {
            TimeSpan timeLag = TimeSpan.FromMilliseconds(performanceTimeLag);
            return String.Format("{0:00}:{1:00}:{2:00}:{3:00}", timeLag.Days, timeLag.Hours, timeLag.Minutes, timeLag.Seconds);
        }

        /// <summary>
        /// Returns a string value corresponding to the values of this instance.
        /// </summary>
        public override string ToString()
        {
            return ToString(false);
        }


        /// <summary>
        /// Returns a string value corresponding to the values of this instance.
        /// </summary>
        /// <param name="includeTimeLag">Include the time lag in the output</param>
        public string ToString(bool includeTimeLag)
        {
            List<string> stateInfo = new List<string>();
            List<string> stateDescription = new List<string>();

            bool isConsistencyCheck = mConsistencyCheckPercentage >= 0
                                   && mConsistencyCheckPercentage < 100
                                   && (mInitializationPercentage == 0 || mInitializationPercentage == 0xffffffff);

            if (this.mHasInfo)
            {
                switch (this.mBackendStatus)
                {
                    case ReplicationBackendStatus.Normal:
                    case ReplicationBackendStatus.Reconfigured: // Don't report, it would be meaningless here
                    case ReplicationBackendStatus.NA:           // Don't report, small details about active/standby role indication...
                        break;
                    default:
                        stateInfo.Add(this.mBackendStatus.Format());
                        break;
                }
                if (this.mIsChangingBufferFolders)
                    stateInfo.Add(Localization.Replication_ChangingBufferFolder);
            }
            if (includeTimeLag)
                AddReplicationTimeDifference(stateInfo);

            if (!this.IsInitializing)
            {
                stateInfo.Insert(0, this.mState.Format());
                return FormatStatusWithFailure(stateInfo, stateDescription);
            }


            ulong initializationPercentage = isConsistencyCheck ? mConsistencyCheckPercentage : mInitializationPercentage;
            initializationPercentage = initializationPercentage == 0xffffffff ? 0 : initializationPercentage;


            if (this.mInitializationType != ReplicationInitType.Offline)
            {
                stateInfo.Insert(0, String.Format("{0} - {1}% {2}", 
                    this.mState.Format(),
                    initializationPercentage,
                    isConsistencyCheck ? Localization.Replication_ConsistencyCheckSuffix : Localization.Replication_InitializationSuffix));
                return FormatStatusWithFailure(stateInfo, stateDescription);
            }

            String activeStandbyInitializingString = 
                !this.mHasInfo ? "Unknown" 
                               : mIsActiveSide ? ReplicationState.Active.Format() : ReplicationState.Standby.Format();
            activeStandbyInitializingString = 
                String.Format(Localization.Replication_DescriptionPattern,
                activeStandbyInitializingString, Localization.Replication_OfflineInitializationInProgress);

            stateInfo.Clear();
            stateDescription.Clear();
            switch (this.mOfflineInitStatus)
            {
                case ReplicationOfflineInitStatus.WaitToStartOfflineInit:
                case ReplicationOfflineInitStatus.WaitToTransportOfflineBuffer:
                    stateInfo.Add(String.Format("{0}, {1}", activeStandbyInitializingString, this.mOfflineInitStatus.Format()));
                    break;
                case ReplicationOfflineInitStatus.DestagingToOfflineBuffer:
                case ReplicationOfflineInitStatus.DestagingFromOfflineBuffer:
                    stateInfo.Add(String.Format("{0}, {1}", activeStandbyInitializingString, this.mOfflineInitStatus.Format()));
                    stateDescription.Add(String.Format("{0}% {1}", initializationPercentage,
                        isConsistencyCheck ? Localization.Replication_ConsistencyCheckSuffix : Localization.Replication_PercentageCompleted));
                    break;
                default:
                    stateInfo.Add(String.Format("{0}, {1}", activeStandbyInitializingString, "Unknown offline init status"));
                    break;
            }

            if (includeTimeLag)
                AddReplicationTimeDifference(stateInfo);

            return FormatStatusWithFailure(stateInfo, stateDescription);
        }

        /// <summary>
        /// Human-formattable (short) string representation
        /// </summary>
        /// <param name="includeTimeLag">Include the time lag in the output</param>
        public string ToShortString(bool includeTimeLag)
        {
            // If we have a state then don't pay attention to the backendStatus (it could indicate a failure since, incorrectly, as Standby, it believes it is Receiving Data)

            // Initializing
            if (this.IsInitializing)
            {
                if (Executive.ReplicationInitType.Offline == this.mInitializationType
                    && this.mOfflineInitStatus != ReplicationOfflineInitStatus.DestagingFromOfflineBuffer
                    && this.mOfflineInitStatus != ReplicationOfflineInitStatus.DestagingToOfflineBuffer)
                {
                    // Initialization pending...
                return Localization.ReplicationShortString_InitPending;
                }
                else // Initializing...
                {
                    return Localization.ReplicationShortString_Initializing;
                }
            }

            // Transfer Status
            if (this.mTransferStatus != ReplicationTransferStatus.Enabled)
            {
                switch (this.mTransferStatus)
                {
                    case ReplicationTransferStatus.CommunicationFailed:
                        return FormatStatusWithTimeLag(Localization.ReplicationShortString_CommunicationFailed, includeTimeLag);
                    case ReplicationTransferStatus.DestageFailed:
                        return FormatStatusWithTimeLag(Localization.ReplicationShortString_DestageFailed, includeTimeLag);
                    default:
                        return FormatStatusWithTimeLag(this.mTransferStatus.Format(), includeTimeLag);
                }
            }

            // Failure
            if (this.mFailureStatus == ReplicationFailure.BufferFolderNotSet)
            {
                return FormatStatusWithTimeLag(String.Format(Localization.ReplicationShortString_FolderNotSet, mState), includeTimeLag);
            }
            if (this.mFailureStatus != ReplicationFailure.NoFailure
                || (this.mInitializationFailureStatus != ReplicationInitializationFailure.NoFailure
                    && (this.mState == ReplicationState.Initializing || this.mState == ReplicationState.InInitialization)))
            {
                return FormatStatusWithTimeLag(Localization.ReplicationShortString_Failure, includeTimeLag);
            }

            // Default States (covering Active and Standby)
            if (mState != ReplicationState.Active && mState != ReplicationState.Standby)
            {
                return FormatStatusWithTimeLag(mState.Format(), includeTimeLag);
            }

            if (this.mIsChangingBufferFolders)
            {
                return FormatStatusWithTimeLag(Localization.ReplicationShortString_Reconfiguring, includeTimeLag);
            }

            // No failure: return only the time lag, if any
            return FormatStatusWithTimeLag(String.Empty, includeTimeLag);
        }

        /// <summary>
        /// True if the replication state indicates that it's currently initializing
        /// </summary>
        private bool IsInitializing
        {
            get
            {
                return  (this.mState == ReplicationState.Initializing
                         || this.mState == ReplicationState.InInitialization);
            }
        }

        /// <summary>
        /// Formats a replication status and optional time lag for display in a table, etc.
        /// </summary>
        /// <param name="status">The status of the replica</param>
        /// <param name="includeTimeLag">Include the time lag in the output</param>
        private string FormatStatusWithTimeLag(string status, bool includeTimeLag)
        {
            List<string> results = new List<string>();

            if (!status.IsNullOrEmpty())
            {
               results.Add(status);
            }

            if (includeTimeLag)
                AddReplicationTimeDifference(results);

            return results.ToString(", ");
        }

        private string FormatStatusWithFailure(List<string> stateInfo, List<string> stateDescription)
        {
            string info = stateInfo.ToString(", ");

            if (this.mFailureStatus != ReplicationFailure.NoFailure)
            {
                stateDescription.Add(this.mFailureStatus.Format());
            }
            else if (this.mInitializationFailureStatus != ReplicationInitializationFailure.NoFailure)
            {
                if (this.mState == ReplicationState.Initializing || this.mState == ReplicationState.InInitialization)
                {
                    stateDescription.Add(this.mInitializationFailureStatus.Format());
                }
            }

            if (stateDescription.Count > 0)
            {
                info = String.Format(Localization.Replication_DescriptionPattern, stateDescription.ToString(", "), info);
            }

            return info;
        }

        /// <summary>
        /// Adds the replication time difference to the status string
        /// </summary>
        /// <param name="stateInfo">State info list to add to</param>
        private void AddReplicationTimeDifference(List<string> stateInfo)
        {
            if (!this.mHasInfo)
                return;

            switch (this.mState)
            {
                case ReplicationState.Standby:
                case ReplicationState.Deactivating:
                case ReplicationState.Active:
                case ReplicationState.Deleting:
                    // Only show current difference of certain batches (suppress if it's just a periodic thing...)
                    if (this.mTimeDifference > MinTimeDifferenceToReport)
                    {
                        stateInfo.Add(String.Format(Localization.Replication_TimeDifferenceFormatString, GetReplicationTimeLagString(this.mTimeDifference)));
                    }
                    break;
            }
        }
    }
}
