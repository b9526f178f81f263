/*
 * Packs a value from 0 to maxValue into a byte from 0 to MAX_COMPRESSED_VALUE, and back. The byte
 * values above that range stay free for the named type markers.
 */
using System;

namespace EvveVex.Executive
{
    public static class HeatmapCompressedValue
    {
        public const byte TYPE_UNKNOWN = 0xFF;
        public const byte TYPE_UNALLOCATED = 0xFE;
        public const byte TYPE_IN_RECLAMATION = 0xFD;
        public const byte TYPE_EVVEVEX_RESERVED = 0xFC;
        public const byte MAX_COMPRESSED_VALUE = 0xDF;

        public static byte CalculateCompressedValue(UInt32 originalValue, UInt32 maxValue)
        {
            if (maxValue < originalValue)
                throw new InvalidOperationException();
                
            if (0 == maxValue) 
                return 0;

            // The product is taken in UInt64 so large 32-bit inputs cannot overflow. With maxValue
            // 100, the value 50 packs to 50 * 223 / 100 = 111, which unpacks to 49 because both
            // steps truncate.
            return (byte) (originalValue * (UInt64) MAX_COMPRESSED_VALUE / maxValue);
        }

        public static UInt32 CalculateUncompressedValue(byte compressedValue, UInt32 maxValue)
        {
            if (compressedValue > MAX_COMPRESSED_VALUE)
                throw new InvalidOperationException();
                
            return (UInt32) (compressedValue * (UInt64) maxValue / MAX_COMPRESSED_VALUE);
        }
    }
}
