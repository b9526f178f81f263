/*
 * Orders values so that embedded numbers compare by value rather than character by character. Two
 * enums compare through their own CompareTo. Anything else is turned into a string and cut into
 * alternating runs of digits and non-digits, which are compared run by run.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace EvveVex.Executive
{
    public class AlphaNumericComparator : IComparer
    {
        public static readonly AlphaNumericComparator Default = new AlphaNumericComparator();

        public int Compare(object value1, object value2)
        {
            if (value1 is System.Enum && value2 is System.Enum)
            {
                return ((System.Enum)value1).CompareTo((System.Enum)value2);
            }

            string s1 = (value1 == null) ? null : value1.ToString();
            string s2 = (value2 == null) ? null : value2.ToString();

            // Both values are tested with IsNullOrEmpty. A value that passes sorts after one that
            // fails, and two failing values compare equal.
            if (s1.IsNullOrEmpty() || s2.IsNullOrEmpty())
            {
                if (!s1.IsNullOrEmpty())
                {
                    return 1;
                }

                if (!s2.IsNullOrEmpty())
                {
                    return -1;
                }

                return 0;
            }

            int len1 = s1.Length;
            int len2 = s2.Length;
            int marker1 = 0;
            int marker2 = 0;

            // Each pass cuts the next run from each string, and a run ends where the characters
            // switch between digit and non-digit. For "file10" and "file9", the runs "file" match,
            // then 10 against 9 gives a positive result.
            while (marker1 < len1 && marker2 < len2)
            {
                char ch1 = s1[marker1];
                char ch2 = s2[marker2];
                char[] line1 = new char[len1];
                int loc1 = 0;
                char[] line2 = new char[len2];
                int loc2 = 0;

                do
                {
                    line1[loc1++] = ch1;
                    marker1++;
                    if (marker1 >= len1)
                        break;
                    ch1 = s1[marker1];
                } while (char.IsDigit(ch1) == char.IsDigit(line1[0]));

                do
                {
                    line2[loc2++] = ch2;
                    marker2++;
                    if (marker2 >= len2)
                        break;

                    ch2 = s2[marker2];
                } while (char.IsDigit(ch2) == char.IsDigit(line2[0]));

                string str1 = new string(line1);
                string str2 = new string(line2);
                // -2 marks that no numeric comparison happened, since int.CompareTo returns only
                // -1, 0 or 1. A digit run too long for int falls back to the case-insensitive text
                // comparison.
                int result = -2;

                int n1, n2;
                if (char.IsDigit(line1[0]) && char.IsDigit(line2[0]) && int.TryParse(str1, out n1) && int.TryParse(str2, out n2))
                {
                    result = n1.CompareTo(n2);
                }
                
                if (result == -2)
                {
                    result = string.Compare(str1, str2, true);
                }

                if (result != 0)
                    return result;
            }

            // Every run matched until one string ran out, so the shorter string sorts first. "1"
            // against "01" ties numerically, then gives 1 - 2 = -1.
            return len1 - len2;
        }
    }

    public class AlphaNumericComparator<T> : IComparer<T>
    {
        public static readonly AlphaNumericComparator<T> Default = new AlphaNumericComparator<T>();

        /// <summary>
        /// Boxes both arguments and hands them to the shared non-generic instance.
        /// </summary>
        public int Compare(T x, T y)
        {
            return AlphaNumericComparator.Default.Compare(x, y);
        }
    }

}
