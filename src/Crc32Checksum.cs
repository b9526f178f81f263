using System.Security.Cryptography;

namespace EvveVex.Executive
{
    /// <summary>
    /// An incremental implementation of CRC32 (Cyclic Redundancy Checksum) for 32-bit checksums.
    /// </summary>
    public class Crc32Checksum
        : HashAlgorithm
    {

        /// <summary>
        /// The default (reversed) CRC32 polynomial.
        /// </summary>
        public const uint DEFAULT_POLYNOMIAL = 0xedb88320;

        /// <summary>
        /// The default CRC32 seed.
        /// </summary>
        public const uint DEFAULT_SEED = 0xffffffff;

        private uint mHash;
        private readonly uint mSeed;
        private readonly uint[] mTable;

        private static uint[] sDefaultTable;

        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        public Crc32Checksum()
        {
            mTable = InitializeTable(DEFAULT_POLYNOMIAL);
            mSeed = DEFAULT_SEED;

            Initialize();
        }

        /// <summary>
        /// Initializes an instance of the CRC32 integrity Checksum.
        /// </summary>
        public override void Initialize()
        {
            mHash = mSeed;
        }

        /// <summary>
        /// Updates the hash with a segment of data.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="start">The offset.</param>
        /// <param name="length">The length.</param>
        protected override void HashCore(byte[] buffer, int start, int length)
        {
            mHash = CalculateHash(mTable, mHash, buffer, start, length);
        }

        /// <summary>
        /// Signals to conclude the cryptographic calculation and yield the final checksum.
        /// </summary>
        /// <returns>The final checksum.</returns>
        protected override byte[] HashFinal()
        {
            var hashBuffer = UInt32ToBigEndianBytes(~mHash);
            HashValue = hashBuffer;
            return hashBuffer;
        }

        /// <summary>
        /// Identifies the length of the hash produced by the CRC32 integrity checksum (32 bits (or 4 bytes)).
        /// </summary>
        public override int HashSize
        {
            get { return 32; }
        }

        private static uint[] InitializeTable(uint polynomial)
        {
            if (polynomial == DEFAULT_POLYNOMIAL && sDefaultTable != null)
            {
                return sDefaultTable;
            }

            var table = new uint[256];
            for (int i = 0; i < 256; i++)
            {
                var entry = (uint)i;
                for (int j = 0; j < 8; j++)
                {
                    if ((entry & 1) == 1)
                    {
                        entry = (entry >> 1) ^ polynomial;
                    }
                    else
                    {
                        entry = entry >> 1;
                    }
                }
                table[i] = entry;
            }

            if (polynomial == DEFAULT_POLYNOMIAL)
            {
                sDefaultTable = table;
            }

            return table;
        }

        private static uint CalculateHash(uint[] table, uint seed, byte[] buffer, int start, int size)
        {
            var hash = seed;
            for (int i = start; i < start + size; i++)
            {
                hash = (hash >> 8) ^ table[buffer[i] ^ (hash & 0xff)];
            }
            return hash;
        }

        private static byte[] UInt32ToBigEndianBytes(uint x)
        {
            return new[] 
            {
                 (byte)((x >> 24) & 0xff),
                 (byte)((x >> 16) & 0xff),
                 (byte)((x >> 8) & 0xff),
                 (byte)(x & 0xff)
            };
        }
    }
}
