namespace EvveVex.Executive.FC
{
	/// <summary>
	/// Link errors information.
	/// </summary>
	public struct LinkErrors
	{
		/// <summary>
		/// Count of link failures.
		/// </summary>
		public ulong LinkFailureCount;

		/// <summary>
		/// Count of loss of synchronization.
		/// </summary>
		public ulong LossOfSyncCount;

		/// <summary>
		/// Count of loss of signal.
		/// </summary>
		public ulong LossOfSignalCount;

		/// <summary>
		/// Count of primitive sequence protocol errors.
		/// </summary>
		public ulong PrimitiveSeqProtocolErrCount;

		/// <summary>
		/// Count of invalid transmission words.
		/// </summary>
		public ulong InvalidTransmissionWordCount;

		/// <summary>
		/// Count of invalid CRC.
		/// </summary>
		public ulong InvalidCrcCount;

        private static readonly LinkErrors sZero;
        static LinkErrors()
        {
            sZero = new LinkErrors();
        }

		/// <summary>
		/// Clear link errors
		/// </summary>
        public static LinkErrors LinkErrorClear
        {
            get
            {
                return sZero;
            }
        }
        
		/// <summary>
		/// Get total errors count.
		/// </summary>
		public ulong TotalErrorCount
        {
            get
            {
                return LinkFailureCount + LossOfSyncCount + LossOfSignalCount + 
                    PrimitiveSeqProtocolErrCount + InvalidTransmissionWordCount + InvalidCrcCount;
            }
        }
	}
}
