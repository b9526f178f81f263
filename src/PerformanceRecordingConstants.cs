using System;

namespace EvveVex.Executive
{

    /// <summary>
    /// Contains constant values that are expected to be used within all Executive 
    /// performance recording assemblies.
    /// </summary>
    public static class PerformanceRecordingConstants
    {

        /// <summary>
        /// A prefix to use when automatically creating a performance recording session 
        /// which requires a name.
        /// </summary>
        public const string AUTO_CREATED_OBJECT_NAME_PREFIX = "!";

        /// <summary>
        /// The <see cref="IPerformanceRecordingSession.Identifier"/> value for the No Name EvveVex defined 
        /// recording session that was used in 2.0 SP1, 2.0 SP2, 2.0.1, and 2.1 to store 
        /// user recording data.
        /// </summary>
        public const string USER_RECORDING_LEGACY_SESSION_ID = "DefaultPerformanceRecordingSession";
        /// <summary>
        /// The <see cref="IPerformanceRecordingSession.Identifier"/> value for the !UserRecordingSession EvveVex 
        /// defined recording session.
        /// </summary>
        public const string USER_RECORDING_SESSION_ID = "70138D60-B267-452B-AE0B-49838F09676A";
        /// <summary>
        /// The name of the default user recording session that's created on the server.
        /// </summary>
        public const string USER_RECORDING_SESSION_NAME = AUTO_CREATED_OBJECT_NAME_PREFIX + "UserRecordingSession";
        /// <summary>
        /// The <see cref="IPerformanceRecordingSession.Identifier"/> value for the !ChargeBackSession EvveVex 
        /// defined recording session.
        /// </summary>
        public const string CHARGE_BACK_SESSION_ID = "A9CCC419-A360-41EE-9A29-BEF216CF1627";
        /// <summary>
        /// The name of the default charge back session that's created on the server.
        /// </summary>
        public const string CHARGE_BACK_SESSION_NAME = AUTO_CREATED_OBJECT_NAME_PREFIX + "ChargeBackSession";
        /// <summary>
        /// The <see cref="IPerformanceRecordingSession.Identifier"/> value for the !UserConfigurableHistoricalMonitoringSession EvveVex 
        /// defined recording session.
        /// </summary>
        public const string USER_CONFIGURABLE_HISTMON_SESSION_ID = "BD2475D4-AC20-4A91-8AFF-439F2A842980";
        /// <summary>
        /// The name of the user configurable historical monitoring session that's created on the server.
        /// </summary>
        public const string USER_CONFIGURABLE_HISTMON_SESSION_NAME = AUTO_CREATED_OBJECT_NAME_PREFIX + "UserConfigurableHistoricalMonitoringSession";
        /// <summary>
        /// The <see cref="IPerformanceRecordingSession.Identifier"/> value for the !EvveVexDefinedHistoricalMonitoringSession EvveVex 
        /// defined recording session.
        /// </summary>
        public const string EVVEVEX_DEFINED_HISTMON_SESSION_ID = "EFAD840F-FC71-40BF-9738-25F0B476ABFD";
        /// <summary>
        /// The name of the EvveVex defined historical monitoring session that's created on the server.
        /// </summary>
        public const string EVVEVEX_DEFINED_HISTMON_SESSION_NAME = AUTO_CREATED_OBJECT_NAME_PREFIX + "EvveVexDefinedHistoricalMonitoringSession";

        /// <summary>
        /// The <see cref="IPerformanceRecordingSession.Identifier"/> value for the No Name EvveVex defined 
        /// endpoint for recording data.
        /// </summary>
        public const string USER_RECORDING_LEGACY_ENDPOINT_ID = "PrimaryDataStore";
        /// <summary>
        /// The <see cref="IPerformanceRecordingSession.Identifier"/> value for the !UserRecordingEndpoint EvveVex 
        /// defined recording endpoint. Raw copy-on-demand sessions recorded into a user recording session
        /// will be written to a table associated with this endpoint.
        /// </summary>
        public const string USER_RECORDING_ENDPOINT_ID = "7A46DCA6-85CA-4E52-9329-A2CD7C565B14";
        /// <summary>
        /// The name of the default user recording endpoint that's created on the server.
        /// </summary>
        public const string USER_RECORDING_ENDPOINT_NAME = AUTO_CREATED_OBJECT_NAME_PREFIX + "UserRecordingEndpoint";
        /// <summary>
        /// The <see cref="IPerformanceRecordingSession.Identifier"/> value for the !HistoricalMonitoringEndpoint EvveVex 
        /// defined recording endpoint.
        /// </summary>
        public const string HISTMON_ENDPOINT_ID = "EAC11308-BD78-4EFF-9CDD-C46AE4CED481";
        /// <summary>
        /// The name of the historical monitoring endpoint that's created on the server.
        /// </summary>
        public const string HISTMON_ENDPOINT_NAME = AUTO_CREATED_OBJECT_NAME_PREFIX + "HistoricalMonitoringEndpoint";

        /// <summary>
        /// The recording resolution that should be utilised for user recording (is 2 minutes for 2.0 SP1, 2.0 SP2, and 2.1).
        /// </summary>
        public static readonly TimeSpan USER_RECORDING_RESOLUTION = TimeSpan.FromMinutes(2);
        /// <summary>
        /// The recording resolution that should be utilised for historical monitoring (is 10 minutes for 2.1).
        /// </summary>
        public static readonly TimeSpan HISTORICAL_RECORDING_RESOLUTION = TimeSpan.FromMinutes(10);

    }
}
