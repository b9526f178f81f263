/*
 * Packs a fixed number of bits into a byte array, lowest bit first within each byte, so bit i
 * lives in byte i/8 at position i%8. The constructors fill BitMap from a size, a copied byte
 * array, a bool array, another instance or a BitArray. The indexer and the private SetBit/ClearBit
 * helpers read and write single bits, and Or merges another array into this one in place. Equals
 * and GetHashCode work on the byte contents together with Count. BitMap and Count are the data
 * contract members, so both are serialized.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    [DataContract]
    public class BitArrayEx
    {
        [DataMember]
        public byte[] BitMap;

        [DataMember]
        public int Count;

        /// <summary>
        /// Leaves BitMap null and Count zero.
        /// </summary>
        private BitArrayEx()
        {
        }

        public BitArrayEx(int bitCount)
        {
            if (bitCount < 0)
                throw new ArgumentOutOfRangeException();

            // Rounds up to whole bytes, e.g. 10 bits need (10+7)/8 = 2 bytes, and all bits start
            // cleared.
            BitMap = new byte[GetByteCount(bitCount)];
            Count = bitCount;
        }

        public BitArrayEx(byte[] array, int bitCount)
        {
            if (array == null)
                throw new ArgumentNullException();

            // Count may be smaller than the array's capacity. The trailing bits of the last bytes
            // then lie outside Count, but they are still copied here, later compared by Equals and
            // merged by Or.
            if (bitCount < 0 || bitCount > array.Length * 8)
                throw new ArgumentOutOfRangeException();

            BitMap = new byte[array.Length];
            Count = bitCount;
            Array.Copy(array, BitMap, array.Length);
        }

        public BitArrayEx(bool[] boolArray)
        {
            Count = boolArray.Length;
            BitMap = new byte[GetByteCount(Count)];
            for (int i = 0; i < Count; i++)
            {
                this[i] = boolArray[i];
            }
        }

        /// <summary>
        /// Goes through the byte-array constructor, so the new instance gets its own copy of
        /// BitMap.
        /// </summary>
        public BitArrayEx(BitArrayEx bitArrayEx) : this(bitArrayEx.BitMap, bitArrayEx.Count)
        {
        }

        public BitArrayEx(BitArray bitArray)
        {
            BitMap = new byte[GetByteCount(bitArray.Count)];
            Count = bitArray.Count;
            for (int i = 0; i < Count; i++)
            {
                this[i] = bitArray.Get(i);
            }
        }

        public bool this[int index]
        {
            get
            {
                // Example: index 10 reads byte 1 with mask 1<<2 = 4.
                return (BitMap[index / 8] & (1 << (index % 8))) != 0;
            }
            set
            {
                // The setter rejects indexes outside 0..Count-1, even those that still fall inside
                // the last byte.
                if (index >= Count || index < 0)
                    throw new IndexOutOfRangeException();

                if (value)
                {
                    SetBit(index);
                }
                else
                {
                    ClearBit(index);
                }
            }
        }

        public void Or(BitArrayEx otherBitArrayEx)
        {
            if (otherBitArrayEx.Count != Count)
                throw new ArgumentException("The BitArrayEx argument must have the same Count as the current one");

            // Loops over this instance's byte length and ORs in the bytes at the same positions of
            // the other array.
            for (int i = 0; i < BitMap.Length; i++)
            {
                BitMap[i] |= otherBitArrayEx.BitMap[i];
            }
        }

        private static int GetByteCount(int bitCount)
        {
            return (bitCount + 7) / 8;
        }

        private void SetBit(int index)
        {
            BitMap[index / 8] |= (byte)(1 << (index % 8));
        }

        private void ClearBit(int index)
        {
            // The inverted mask is all ones except the target bit, e.g. index 3 gives 0xF7.
            BitMap[index / 8] &= (byte)~(1 << (index % 8));
        }

        public override int GetHashCode()
        {
            // Mixes Count with a rolling hash of every byte, so padding bits beyond Count also
            // change the result, in line with Equals.
            return (Count * 397) ^ (BitMap != null ? BitMap.Aggregate(0, (hash, b) => (hash * 31) ^ b) : 0);
        }

        public override bool Equals(object other)
        {
            if (other == null)
                return false;

            if (!(other is BitArrayEx))
                return false;

            BitArrayEx otherBitArrayEx = other as BitArrayEx;

            // Byte length and Count are both compared, and then every byte, padding bits included.
            if (BitMap.Length != otherBitArrayEx.BitMap.Length)
                return false;

            if (Count != otherBitArrayEx.Count)
                return false;

            for (int i = 0; i < BitMap.Length; i++)
            {
                if (BitMap[i] != otherBitArrayEx.BitMap[i])
                    return false;
            }

            return true;
        }
    }
}
