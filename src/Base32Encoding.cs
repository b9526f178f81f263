/*
 * Converts between bytes and a 32-symbol text form of digits and uppercase letters, five bits per
 * symbol, with '-' separating symbols in groups of five. Both directions go through a BitArray
 * with the least significant bit first, and GetValue reads a window of bits back into a number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace EvveVex.Executive
{
    public class Base32Encoding
    {
        private const char CHAR_DELIMETER = '-';
        /// <summary>
        /// The code uses this as the number of bits per symbol, and BLOCK_SIZE_CHARS (8) as the
        /// number of bits per decoded byte.
        /// </summary>
        private const int BLOCK_SIZE_BYTES = 5;
        private const int BLOCK_SIZE_CHARS = 8;

        private static readonly char[] sCharListFull =
                                 new char[] { '0', '1', '2', '3', '4',
                                              '5', '6', '7', '8', '9',
                                              'A', 'B', 'C', 'D', 'F',
                                              'G', 'H', 'J', 'K', 'L',
                                              'M', 'N', 'P', 'Q', 'R',
                                              'S', 'T', 'V', 'W', 'X',
                                              'Y', 'Z' };

        public static byte[] Base32Decode(string inputString)
        {
            string charListFull = new String(sCharListFull);
            // Delimiters are removed wherever they appear. Any other character outside the
            // alphabet raises FormatException.
            inputString = inputString.Replace(CHAR_DELIMETER.ToString(), "");

            BitArray bits = new BitArray(inputString.Length * BLOCK_SIZE_BYTES);

            int cnt = 0;
            foreach (var ch in inputString)
            {
                int index = charListFull.IndexOf(ch);
                if (index < 0)
                    throw new FormatException(string.Format("Invalid character '{0}' in the Base32 string.", ch));
                var value = (byte)index;
                for (int i = 0; i < BLOCK_SIZE_BYTES; i++)
                {
                    bits[cnt * BLOCK_SIZE_BYTES + i] = value % 2 == 1;
                    value >>= 1;
                }
                cnt++;
            }

            var result = new List<byte>();
            // The bit count need not be a multiple of 8. Ten symbols give 50 bits and so seven
            // bytes, the last one built from only two bits.
            for (int i = 0; i < bits.Length; i += BLOCK_SIZE_CHARS)
            {
                result.Add(GetValue(bits, i, BLOCK_SIZE_CHARS));
            }
            return result.ToArray();
        }

        public static string Base32Encode(byte[] bytes, int totalBits)
        {
            var bits = new BitArray(bytes);
            var result = new StringBuilder();

            int posModifier = 0;
            for (int i = 0; i < totalBits; i += BLOCK_SIZE_BYTES)
            {
                int val = GetValue(bits, i, BLOCK_SIZE_BYTES);
                result.Append(sCharListFull[val]);

                // Subtracting posModifier leaves only the symbol count, because posModifier grows
                // with each '-'. So a delimiter follows every fifth symbol, and a trailing one is
                // trimmed below.
                if ((result.Length - posModifier) % BLOCK_SIZE_BYTES == 0)
                {
                    posModifier++;
                    result.Append(CHAR_DELIMETER);
                }
            }

            return result.ToString().TrimEnd(CHAR_DELIMETER);
        }

        private static byte GetValue(BitArray bits, int fromIndex, int length)
        {
            int res = 0;
            // The loop walks the window from its highest bit down, so bit fromIndex ends up least
            // significant. A window cut short by the array's end leaves its missing high bits
            // zero.
            for (int i = Math.Min(fromIndex + length - 1, bits.Length - 1); i >= fromIndex; i--)
            {
                res = res << 1 | (bits[i] ? 1 : 0);
            }
            return (byte)res;
        }
    }
}
