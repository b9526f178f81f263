using System;

namespace EvveVex.Executive
{
    /// <summary>
    /// Per-domain limits on IO operations and throughput plus a chargeback flag, with two equality
    /// tests and a compact text form.
    /// </summary>
    public struct StorageDomainSettings
    {
        /// <summary>
        /// Get/set how many IO Operations per second a server can have on the domain.
        /// </summary>
        public UInt64 MaxIoOperationsPerSec;

        /// <summary>
        /// Get/set throughput in bytes/second (i.e. data transfer speed)
        /// </summary>
        public UInt64 MaxDataTransferredPerSec;

        /// <summary>
        /// Get/set chargeback state
        /// </summary>
        public bool ChargeBackEnabled;

        /// <summary>
        /// Compares only the two limits and ignores ChargeBackEnabled, unlike Equals.
        /// </summary>
        public bool SdcSettingsEquals(StorageDomainSettings other)
        {
            return MaxIoOperationsPerSec == other.MaxIoOperationsPerSec &&
                   MaxDataTransferredPerSec == other.MaxDataTransferredPerSec;
        }

        public bool Equals(StorageDomainSettings other)
        {
            return MaxIoOperationsPerSec == other.MaxIoOperationsPerSec &&
                   MaxDataTransferredPerSec == other.MaxDataTransferredPerSec &&
                   ChargeBackEnabled == other.ChargeBackEnabled;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            return (obj is StorageDomainSettings && Equals((StorageDomainSettings)obj));
        }

        public override int GetHashCode()
        {
            // Hashes only the two limits. This stays consistent with Equals because equal
            // instances share both limits.
            return (MaxIoOperationsPerSec.GetHashCode() * 397) ^ MaxDataTransferredPerSec.GetHashCode();
        }

        public override string ToString()
        {
            // Throughput goes through DataSize.Format, so 1048576 bytes and 500 operations with
            // chargeback on print as "1 MiB/sec|500 IO/sec|True".
            return string.Format("{0}/sec|{1} IO/sec|{2}", DataSize.Format(MaxDataTransferredPerSec), MaxIoOperationsPerSec, ChargeBackEnabled);
        }
    }
}
