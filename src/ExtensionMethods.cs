using EvveVex.Executive.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using EvveVex.Executive.FC;
using System.Threading.Tasks;

namespace EvveVex.Executive
{
	/// <summary>
	/// A set of extension methods for common classes used in the SVC SDK.
	/// </summary>
	public static class ExtensionMethods
	{
		/// <summary>
		/// Represents the format of the <see cref="TimeSpan"/> when calling <see cref="ExtensionMethods.FormatDisplayValue(TimeSpan, TimeSpanFormat, TimeSpanPrecision)"/>.
		/// </summary>
		public enum TimeSpanFormat
		{
			/// <summary>
			/// Represent the time span in an abbreviated format (e.g. 45ms instead of 45 milliseconds).
			/// </summary>
			Abbreviated,
			/// <summary>
			/// Represent the time span in a complete format (e.g. 45 days instead of 45d).
			/// </summary>
			Complete
		}

		/// <summary>
		/// Represents the precision of the <see cref="TimeSpan"/> when calling <see cref="ExtensionMethods.FormatDisplayValue(TimeSpan, TimeSpanFormat, TimeSpanPrecision)"/>.
		/// </summary>
		public enum TimeSpanPrecision
		{
			/// <summary>
			/// Only use day precision (e.g. 45d for 45d12h15s500ms).
			/// </summary>
			Day,
			/// <summary>
			/// Use up to hour precision (e.g. 45d12h for 45d12h15s500ms).
			/// </summary>
			Hour,
			/// <summary>
			/// Use up to minute precision (e.g 45d12h15m for 45d12h15s500ms).
			/// </summary>
			Minute,
			/// <summary>
			/// Use up to second precision (e.g. 45d12h15s for 45d12h15s500ms).
			/// </summary>
			Second,
			/// <summary>
			/// Use up to millisecond presicion (e.g. 45d12h15s500ms for 45d12h15s500ms).
			/// </summary>
			Millisecond
		}

		/// <summary>
		/// Formats the enumeration value.
		/// </summary>
		/// <param name="e">The enumeration value to format.</param>
		/// <returns>The formatted value.</returns>
		public static string Format(this Enum e)
		{
			string[] possibleValues = e.ToString().Split(new char[] { ',' });
			string formattedString = string.Empty;

			foreach (string value in possibleValues)
			{
				// Make sure to trim off white space between enum combinations.
				string trimmedValue = value.Trim();

				// Make sure to replace , with _ to construct the resource string. Resources
				// cannot contain comma.
				string resourceString = string.Format("{0}_{1}", e.GetType().Name, trimmedValue.Replace(", ", "_"));
				string resource = EnumDescriptions.ResourceManager.GetString(resourceString);

				if (string.IsNullOrEmpty(resource))
				{
					resource = trimmedValue;
				}

				if (!string.IsNullOrEmpty(formattedString))
				{
					formattedString += string.Format(", {0}", resource);
				}
				else
				{
					formattedString = resource;
				}
			}

			return ReplaceBranding(formattedString);
		}

		public static string ReplaceBranding(this string text)
		{
			if(Branding.CompanyBranding == Branding.BrandingType.None ) return text;
			var originaltext = text;
			try
			{
				if (text.ToLower().Contains("evvevex"))
				{
					var fullPattern = new Regex("evvevex", RegexOptions.IgnoreCase | RegexOptions.Multiline);
					text = fullPattern.Replace(text, Branding.CompanyNameInformal);
				}
			}
			catch
			{
				//if anything goes wrong cycling through the branding - just return the unmodified string
				text = originaltext;
			}
			return text;
		}
		/// <summary>
		/// Formats the enumeration value as a localized name (i.e. no variations for combinations).
		/// </summary>
		/// <param name="e">The enumeration value to format.</param>
		/// <returns>The formatted value.</returns>
		public static string FormatName(this Enum e)
		{
			string name = EnumDescriptions.ResourceManager.GetString(e.GetType().Name);

			if (name == null)
			{
				return e.ToString();
			}

			return ReplaceBranding(name);
		}

		/// <summary>
		/// Converts an array into a list of comma separated values
		/// </summary>
		/// <param name="inputArray">The array to format</param>
		/// <returns>The formatted values</returns>
		public static String ConvertArrayToString(this Array inputArray)
		{
			if (inputArray == null || inputArray.Length == 0)
			{
				return null;
			}

			string convertedString = string.Empty;

			foreach (object number in inputArray)
			{
				if (string.IsNullOrEmpty(convertedString))
				{
					convertedString = number.ToString();
				}
				else
				{
					convertedString += string.Format(", {0}", number);
				}
			}

			return convertedString;
		}

		/// <summary>
		/// Checks if a string is in the string format of an object id.
		/// </summary>
		/// <param name="id">The string to check.</param>
		/// <returns><c>true</c> if the string is an ID, <c>false</c> otherwise.</returns>
		public static bool IsNonEmptyGuid(this string id)
		{
			Guid value;
			return Guid.TryParse(id, out value) && value != Guid.Empty;
		}

		/// <summary>
		/// Formats the input Guid string for display on the client.
		/// </summary>
		/// <param name="g">The value to format.</param>
		/// <returns>The formatted value.</returns>
		public static string FormatAsId(this Guid g)
		{
			return g.ToString().ToUpper();
		}

		/// <summary>
		/// Replaces the first occurrence of <paramref name="oldValue"/> with
		/// <paramref name="newValue"/> of the input string.
		/// </summary>
		/// <param name="input">
		/// The string that contains occurrences of <paramref name="oldValue"/> which will
		/// be replaced by <paramref name="newValue"/>.
		/// </param>
		/// <param name="oldValue">The string that should be replaced.</param>
		/// <param name="newValue">
		/// The string that replaces the first occurrence of <paramref name="oldValue"/> in the
		/// input string.
		/// </param>
		/// <returns>
		/// A new string that is equivalent to the <paramref name="input"/> string except
		/// that the first instance of <paramref name="oldValue" /> is replaced with
		/// <paramref name="newValue" />.
		/// </returns>
		public static string ReplaceFirst(this string input, string oldValue, string newValue)
		{
			int index = input.IndexOf(oldValue);

			if (index < 0)
			{
				return input;
			}

			return input.Substring(0, index) + newValue + input.Substring(index + oldValue.Length, input.Length - (index + oldValue.Length));
		}

		/// <summary>
		/// Converts from a NAA formatted string into the SCSI vendor and device IDs.
		/// </summary>
		/// <param name="rawScsiDeviceId">The ID representing the SCSI device (e.g. a LUN).</param>
		/// <returns>The raw bytes containing the vendor and device IDs, or <c>null</c> if the bytes could not be constructed.</returns>
		public static byte[] StringToScsiDeviceId(this string rawScsiDeviceId)
		{
			if (string.IsNullOrEmpty(rawScsiDeviceId))
			{
				return null;
			}

			rawScsiDeviceId = rawScsiDeviceId.ToLower();

			const string EXT_PREFIX = "naa.";
			const int NAA_LENGTH = 4; //EXT_PREFIX.Length
			const int IDSTRING_LENGTH = 32;
			const int TOTAL_LENGTH = NAA_LENGTH + IDSTRING_LENGTH;

			//Does it start with naa.?
			if (!rawScsiDeviceId.StartsWith(EXT_PREFIX))
			{
				return null;
			}

			//Check total field width
			if (rawScsiDeviceId.Length != TOTAL_LENGTH)
			{
				return null;
			}

			//Remove NAA portion (unnecessary)
			rawScsiDeviceId = rawScsiDeviceId.Substring(NAA_LENGTH);

			//Convert the 2-hex chars to bytes
			byte[] data = new byte[IDSTRING_LENGTH / 2];

			try
			{
				for (int i = 0; i <= rawScsiDeviceId.Length - 2; i += 2)
				{
					string byteStr = rawScsiDeviceId.Substring(i, 2);
					data[i / 2] = Convert.ToByte(byteStr, 16);
				}
			}
			catch (FormatException)
			{
				//Not valid hex chars
				return null;
			}

			//Verify the vendor bytes starts with {0x60, 0x03, 0x0d, 0x90}
			if (data[0] != 0x60 || data[1] != 0x03 || data[2] != 0x0D || data[3] != 0x90)
			{
				//Does not start with 60030d90
				return null;
			}

			return data;
		}

		/// <summary>
		/// Converts from the raw vendor and device IDs into a string representation.
		/// </summary>
		/// <param name="scsiDeviceId">The raw bytes containing the vendor and device IDs.</param>
		/// <returns>The string representation of the vendor and device IDs (i.e. in the format 'naa.XXXXXXXXXXXXX').</returns>
		public static string ScsiDeviceIdToString(this byte[] scsiDeviceId)
		{
			string retVal = string.Empty;

			if (scsiDeviceId != null &&
				scsiDeviceId.Length > 0)
			{
				// create a string in the form 'naa.XXXXXXXXXXXXX'
				StringBuilder deviceId = new StringBuilder("naa.");

				Array.ForEach(scsiDeviceId, v => deviceId.AppendFormat("{0:x2}", v));
				retVal = deviceId.ToString();
			}

			return retVal;
		}

		/// <summary>
		/// Formats the input method used to display the value to the client SVCMMC.
		/// This is a general purpose method that is called in several cell template models responsible
		/// for displaying time spans.  Each non-zero unit of time is included, down to the requested precision.
		/// </summary>
		/// <param name="time">The <see cref="TimeSpan"/> to format for display..</param>
		/// <param name="format">The abbreviation format.</param>
		/// <param name="precision">The precision to use.</param>
		/// <returns>The formatted string.</returns>
		public static string FormatDisplayValue(this TimeSpan time, TimeSpanFormat format, TimeSpanPrecision precision = TimeSpanPrecision.Millisecond)
		{
			List<string> items = new List<string>(5);

			if (time.Days != 0)
			{
				items.Add(string.Format("{0}{1}", time.Days, format == TimeSpanFormat.Abbreviated ? "d" : time.Days > 1 ? " days" : " day"));
			}

			if (precision == TimeSpanPrecision.Day && items.Count > 0)
			{
				return items.ToString(" ");
			}

			if (time.Hours != 0)
			{
				items.Add(string.Format("{0}{1}", time.Hours, format == TimeSpanFormat.Abbreviated ? "h" : time.Hours > 1 ? " hours" : " hour"));
			}

			if (precision <= TimeSpanPrecision.Hour && items.Count > 0)
			{
				return items.ToString(" ");
			}

			if (time.Minutes != 0)
			{
				items.Add(string.Format("{0}{1}", time.Minutes, format == TimeSpanFormat.Abbreviated ? "m" : time.Minutes > 1 ? " minutes" : " minute"));
			}

			if (precision <= TimeSpanPrecision.Minute && items.Count > 0)
			{
				return items.ToString(" ");
			}

			if (time.Seconds != 0)
			{
				items.Add(string.Format("{0}{1}", time.Seconds, format == TimeSpanFormat.Abbreviated ? "s" : time.Seconds > 1 ? " seconds" : " second"));
			}

			if (precision <= TimeSpanPrecision.Second && items.Count > 0)
			{
				return items.ToString(" ");
			}

			// If no other time value was specified (i.e. is 0) or the milliseconds number is not zero, output.
			if (items.IsNullOrEmpty() || time.Milliseconds != 0)
			{
				string milliseconds = "0";

				if (time.TotalMilliseconds >= 100)
				{
					milliseconds = time.Milliseconds.ToString();
				}
				else if (time.TotalMilliseconds >= 10)
				{
					milliseconds = time.TotalMilliseconds.ToString("N1");
				}
				else if (time.TotalMilliseconds > 0.01)
				{
					milliseconds = time.TotalMilliseconds.ToString("N2");
				}

				items.Add(string.Format("{0}{1}", milliseconds, format == TimeSpanFormat.Abbreviated ? "ms" : " milliseconds"));
			}

			return items.ToString(" ");
		}

		/// <summary>
		/// Converts a <see cref="WeekdayFlags"/> flag to it's <see cref="DayOfWeek"/> equivelant
		/// </summary>
		/// <param name="weekday">A <see cref="WeekdayFlags"/> flag</param>
		/// <returns>The corresponding <see cref="DayOfWeek"/> equivalent</returns>
		public static DayOfWeek ToDayOfWeek(this WeekdayFlags weekday)
		{
			if (weekday == WeekdayFlags.Monday)
			{
				return DayOfWeek.Monday;
			}
			else if (weekday == WeekdayFlags.Tuesday)
			{
				return DayOfWeek.Tuesday;
			}
			else if (weekday == WeekdayFlags.Wednesday)
			{
				return DayOfWeek.Wednesday;
			}
			else if (weekday == WeekdayFlags.Thursday)
			{
				return DayOfWeek.Thursday;
			}
			else if (weekday == WeekdayFlags.Friday)
			{
				return DayOfWeek.Friday;
			}
			else if (weekday == WeekdayFlags.Saturday)
			{
				return DayOfWeek.Saturday;
			}
			else if (weekday == WeekdayFlags.Sunday)
			{
				return DayOfWeek.Sunday;
			}

			throw new ArgumentException("weekday");
		}

		/// <summary>
		/// Checks whether an array is null or empty.
		/// </summary>
		/// <typeparam name="T">The type of the array.</typeparam>
		/// <param name="array">The array to check.</param>
		/// <returns>
		/// <see langword="true"/> if the <paramref name="array"/> is <see langword="null"/>
		/// or of length 0, <see langword="false"/> otherwise.
		/// </returns>
		public static bool IsNullOrEmpty<T>(this T[] array)
		{
			return array == null || array.Length == 0;
		}

		/// <summary>
		/// Checks whether a collection is null or empty.
		/// </summary>
		/// <typeparam name="T">The type of the collection.</typeparam>
		/// <param name="list">The collection to check.</param>
		/// <returns>
		/// <see langword="true"/> if the <paramref name="list"/> is <see langword="null"/>
		/// or of length 0, <see langword="false"/> otherwise.
		/// </returns>
		public static bool IsNullOrEmpty<T>(this ICollection<T> list)
		{
			return list == null || list.Count == 0;
		}

		/// <summary>
		/// Checks whether a string is null or empty.
		/// </summary>
		/// <param name="s">The string to check.</param>
		/// <returns>
		/// <see langword="true"/> if the <paramref name="s"/> is <see langword="null"/> or "",
		/// <see langword="false"/> otherwise.
		/// </returns>
		public static bool IsNullOrEmpty(this string s)
		{
			return string.IsNullOrEmpty(s);
		}

		/// <summary>
		/// Checks whether a string is null, empty or equal to (ordinal) any of a set of values.
		/// </summary>
		/// <param name="s">The string to check.</param>
		/// <param name="comparands">The set of values to compare against.</param>
		/// <returns>
		/// <see langword="true"/> if the <paramref name="s"/> is <see langword="null"/>, empty or equal to one of
		/// the <paramref name="comparands"/>, <see langword="false"/> otherwise.
		/// </returns>
		public static bool IsNullOrEmptyOr(this string s, params string[] comparands)
		{
			// First check for empty / null case
			if (string.IsNullOrEmpty(s))
			{
				return true;
			}
			// Otherwise check for any match
			return comparands.Any(comparand => s == comparand);
		}

		/// <summary>
		/// Converts array to an array of different type.
		/// </summary>
		/// <typeparam name="TIn">Type  of the object to convert.</typeparam>
		/// <typeparam name="TOut">Target type.</typeparam>
		/// <param name="array">The input array to convert.</param>
		/// <param name="converter">
		/// A <see cref="Converter{TInput,TOutput}"/> that converts
		/// one element in <paramref name="array"/> into another type.
		/// </param>
		/// <returns>
		/// An array of the target type containing the converted elements from
		/// the original <paramref name="array"/>.
		/// </returns>
		public static TOut[] ConvertAll<TIn, TOut>(this TIn[] array, Converter<TIn, TOut> converter)
		{
			return Array.ConvertAll<TIn, TOut>(array, converter);
		}

		/// <summary>
		/// Excludes an element from the set of elements in an array.
		/// </summary>
		/// <typeparam name="T">Type of elements in the input array.</typeparam>
		/// <param name="input">The input array to convert.</param>
		/// <param name="elementToExclude">The element which will be excluded from the input array.</param>
		/// <returns>
		/// An array containing all original elements from the input array
		/// with the exception of the excluded element.
		/// </returns>
		public static T[] Exclude<T>(this T[] input, T elementToExclude)
		{
			if (input.Contains(elementToExclude))
			{
				return input.Where(element => !EqualityComparer<T>.Default.Equals(element, elementToExclude)).ToArray();
			}
			else
			{
				return input;
			}
		}

		/// <summary>
		/// Converts enumerable (i.e. IEnumerable&lt;T&gt;) to an array of the same type.
		/// </summary>
		/// <typeparam name="T">The type elements in the <paramref name="enumerable"/> and elements in the returned array.</typeparam>
		/// <param name="enumerable">The enumerable to convert to an array.</param>
		/// <returns>
		/// An array containing all elements from <paramref name="enumerable"/>
		/// in the same sequence, or <see langword="null" /> if <paramref name="enumerable"/> is <see langword="null" />.
		/// </returns>
		public static T[] AsArray<T>(this IEnumerable<T> enumerable)
		{
			return enumerable != null ? enumerable.ToArray() : null;
		}

		/// <summary>
		/// Checks whether the contents of two arrays equal.
		/// </summary>
		/// <typeparam name="T">The type of the elements in the arrays.</typeparam>
		/// <param name="array1">The first array to check.</param>
		/// <param name="array2">The second array to check.</param>
		/// <returns>
		/// <see langword="true"/> if the array contents equal, <see langword="false"/> if the
		/// array contents do not equal.
		/// </returns>
		/// <remarks>
		/// Two arrays will only be considered equal if they have the same elements in the
		/// same positions in their representing arrays.
		/// </remarks>
		public static bool ArrayEquals<T>(this T[] array1, T[] array2) where T : IEquatable<T>
		{
			if (array1 == array2)
			{
				return true;
			}

			if (array1 == null || array2 == null || array1.Length != array2.Length)
			{
				return false;
			}

			EqualityComparer<T> comparer = EqualityComparer<T>.Default;

			for (int i = 0; i < array1.Length; i++)
			{
				if (!comparer.Equals(array1[i], array2[i]))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Checks whether the contents of the two string arrays equal
		/// with regards to their actual values.
		/// </summary>
		/// <param name="s1">The first string array to check.</param>
		/// <param name="s2">The second string array to check.</param>
		/// <param name="ignoreCase">
		/// <see langword="true"/> to ignore case when comparing,
		/// <see langword="false"/> to perform a case sensitive comparison.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if contents equal, <see langword="false"/> if contents
		/// do not equal.
		/// </returns>
		/// <remarks>
		/// This method compares the actual string values in the array, it does not
		/// check for the same object references.
		/// </remarks>
		public static bool LogicalEquals(this string[] s1, string[] s2, bool ignoreCase = false)
		{
			if (s1 == s2)
			{
				return true;
			}

			if (s1 == null || s2 == null || s1.Length != s2.Length)
			{
				return false;
			}

			bool[] matched = new bool[s2.Length];

			foreach (string val1 in s1)
			{
				bool equal = false;

				for (int i = 0; i < s2.Length; i++)
				{
					if (!matched[i] && string.Compare(val1, s2[i], ignoreCase) == 0)
					{
						equal = matched[i] = true;
						break;
					}
				}

				if (!equal)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Compares two nullable value types that use <see cref="IComparable"/>.
		/// </summary>
		/// <typeparam name="T">The value type.</typeparam>
		/// <param name="obj1">The first object.</param>
		/// <param name="obj2">The second object.</param>
		/// <returns>
		/// -1 if <paramref name="obj1"/> is less than <paramref name="obj2"/>,
		/// 0 of <paramref name="obj1"/> is equal to <paramref name="obj2"/>,
		/// 1 if <paramref name="obj1"/> is greater than <paramref name="obj2"/>.
		/// </returns>
		public static int CompareTo<T>(this Nullable<T> obj1, Nullable<T> obj2) where T : struct, IComparable
		{
			if (obj1.HasValue)
			{
				if (obj2.HasValue)
				{
					return obj1.Value.CompareTo(obj2.Value);
				}
				else
				{
					return 1;
				}
			}
			else if (!obj2.HasValue)
			{
				return 0;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Aggregates two arrays into a single array.
		/// </summary>
		/// <typeparam name="T">The type of the elements in the arrays.</typeparam>
		/// <param name="array1">The first array to aggregate.</param>
		/// <param name="offset1">The offset in the first array to use when aggregating.</param>
		/// <param name="array2">The second array to aggregate.</param>
		/// <param name="offset2">The offset in the second array to use when aggregating.</param>
		/// <returns>The aggregated array.</returns>
		public static T[] Aggregate<T>(this T[] array1, int offset1, T[] array2, int offset2)
		{
			if (array1.IsNullOrEmpty())
			{
				if (array2 == null) return null;
				var copy = new T[array2.Length - offset2];
				Array.Copy(array2, offset2, copy, 0, copy.Length);
				return copy;
			}
			
			if (array2.IsNullOrEmpty())
			{
				if(array1==null)return null;
				var copy = new T[array1.Length - offset1];
				Array.Copy(array1, offset1, copy, 0, copy.Length);
				return copy;
			}

			if (offset1 < 0 || offset1 >= array1.Length)
			{
				throw new ArgumentOutOfRangeException("offset1");
			}

			if (offset2 < 0 || offset2 >= array2.Length)
			{
				throw new ArgumentOutOfRangeException("offset2");
			}

			T[] newArray = new T[array1.Length - offset1 + array2.Length - offset2];

			Array.Copy(array1, offset1, newArray, 0, array1.Length - offset1);
			Array.Copy(array2, offset2, newArray, array1.Length - offset1, array2.Length - offset2);

			return newArray;
		}

		/// <summary>
		/// Converts an array to a string using the specified separator.
		/// </summary>
		/// <typeparam name="T">The arrat element type.</typeparam>
		/// <param name="array">The <see cref="Array"/> to convert.</param>
		/// <param name="delimiter">The separator to concatenate individual strings with.</param>
		/// <returns>A string that represents the elements of the array.</returns>
		public static string ArrayToString<T>(this T[] array, string delimiter)
		{
			return array.ToString<T>(delimiter, string.Empty, null);
		}

		/// <summary>
		/// Converts an array to a string using the specified separator and, if the array is empty, an empty indicator.
		/// </summary>
		/// <typeparam name="T">The arrat element type.</typeparam>
		/// <param name="array">The <see cref="Array"/> to convert.</param>
		/// <param name="delimiter">The separator to concatenate individual strings with.</param>
		/// <param name="emptyArrayString">The string representation of an empty array</param>
		/// <returns>A string that represents the elements of the array.</returns>
		public static string ArrayToString<T>(this T[] array, string delimiter, string emptyArrayString)
		{
			return array.ToString<T>(delimiter, emptyArrayString, null);
		}

		/// <summary>
		/// Concatenates all the elements of the <see cref="IEnumerable"/>, delimited by the value of delimiter.
		/// </summary>
		/// <param name="enumerable">The enumerable.</param>
		/// <param name="delimiter">The delimiter.</param>
		/// <returns>A <see cref="string"/> containing the values delimited by the value of <paramref name="delimiter"/>.</returns>
		public static string ToString(this IEnumerable enumerable, string delimiter)
		{
			return ToString(enumerable, delimiter, string.Empty, null);
		}

		/// <summary>
		/// Concatenates all the elements of the <see cref="IEnumerable{T}"/>, delimited by the value of delimiter.
		/// </summary>
		/// <typeparam name="T">The element type.</typeparam>
		/// <param name="enumerable">The enumerable.</param>
		/// <param name="delimiter">The delimiter.</param>
		/// <returns>A <see cref="string"/> containing the values delimited by the value of <paramref name="delimiter"/>.</returns>
		public static string ToString<T>(this IEnumerable<T> enumerable, string delimiter)
		{
			return ToString(enumerable, delimiter, string.Empty, null);
		}

		/// <summary>
		/// Concatenates all the elements of the <see cref="IEnumerable"/>, delimited by
		/// the value of delimiter. Allows for custom output on no elements, or for each element to
		/// be converter using a custom converter.
		/// </summary>
		/// <param name="enumerable">The enumerable.</param>
		/// <param name="delimiter">The delimiter.</param>
		/// <param name="emptyString">The string that indicates that the <paramref name="enumerable"/> is empty.</param>
		/// <param name="toStringConverter">The converter to use to convert elements to string. If null the default ToString method on the object type will be used.</param>
		/// <returns>A <see cref="string"/> containing the values delimited by the value of <paramref name="delimiter"/>.</returns>
		public static string ToString(this IEnumerable enumerable, string delimiter, string emptyString, Converter<object, string> toStringConverter)
		{
			if (enumerable == null)
			{
				return emptyString;
			}
			else
			{
				return enumerable.OfType<object>().ToString<object>(delimiter, emptyString, toStringConverter);
			}
		}

		/// <summary>
		/// Concatenates all the elements of the <see cref="IEnumerable{T}"/>, delimited by
		/// the value of delimiter. Allows for custom output on no elements, or for each element to
		/// be converter using a custom converter.
		/// </summary>
		/// <typeparam name="T">The element type.</typeparam>
		/// <param name="enumerable">The enumerable.</param>
		/// <param name="delimiter">The delimiter.</param>
		/// <param name="emptyString">The string that indicates that the <paramref name="enumerable"/> is empty.</param>
		/// <param name="toStringConverter">The converter to use to convert elements to string. If null the default ToString method on the object type will be used.</param>
		/// <param name="skipNull">If <c>true</c> any null values should be skipped.</param>
		/// <returns>A <see cref="string"/> containing the values delimited by the value of <paramref name="delimiter"/>.</returns>
		public static string ToString<T>(this IEnumerable<T> enumerable, string delimiter, string emptyString, Converter<T, string> toStringConverter, bool skipNull = false)
		{
			if (enumerable == null)
			{
				return emptyString;
			}

			uint count = 0;
			StringBuilder output = new StringBuilder();

			foreach (T element in enumerable)
			{
				if (skipNull && element == null)
				{
					continue;
				}

				if (count > 0)
				{
					output.Append(delimiter);
				}

				count++;

				string s = toStringConverter == null ? element == null ? null : element.ToString() : toStringConverter(element);

				if (s == null)
				{
					s = string.Empty;
				}

				output.Append(s);
			}

			if (count == 0)
			{
				return emptyString;
			}

			return output.ToString();
		}

		/// <summary>
		/// Returns the typename as would be represented as a C# language literal
		/// </summary>
		public static string ToCSharpTypeName(this Type t)
		{
			if (!t.IsGenericType)
			{
				return t.Name;
			}

			string name = t.GetGenericTypeDefinition().Name;
			name = name.Substring(0, name.IndexOf('`'));
			string argumentsPart = String.Join(", ", t.GetGenericArguments().Select(ta => ta.ToCSharpTypeName()).ToArray());
			return name + "<" + argumentsPart + ">";
		}

		/// <summary>
		/// Searches an array or list for a particular value, using [binary search][http://en.wikipedia.org/wiki/Binary_search] (O(log n) algorithm instead of O(n)).
		/// </summary>
		/// <typeparam name="T">The element type of the list.</typeparam>
		/// <param name="list">The list to search.</param>
		/// <param name="key">The object to locate.</param>
		/// <param name="comparison">An optional comparison method to use in the search, by default the default comparer will be used which is based on IComparable.</param>
		/// <returns>The index within the list of <paramref name="key"/>, if it exists, otherwise the binary complement of the index after which <paramref name="key"/> would occur in the list, which may be <see cref="Array.Length"/>.</returns>
		/// <remarks>
		/// <para>
		/// This method should only be used on pre-sorted input for which you can use the same comparison for the input <paramref name="list"/> as for this method. The binary
		/// chop does repeated halving of the list search space until the value is found, or there is only one element left to search (at which point the item is either found, or it is not in the list).
		/// </para>
		/// <para>
		/// The output result if the item is not found returns the binary complement to the location index where the item should have been in the list. This is based on the Winforms and WPF approach.
		/// An example of this can be seen in the .NET KeysConverter.GetStringFromInstanceDescriptor private method that uses a complement as an index in to a new array.
		/// </para>
		/// <para>
		/// If the list is null or empty, the method returns -1.
		/// </para>
		/// <para>
		/// A good implementation of a binary chop algorithm in .NET can be found in the .NET BCL for a list of char:  Array.BinarySearch(char[], int, int, char, IComparer&lt;char&gt;) <code>http://referencesource.microsoft.com/#mscorlib/system/array.cs</code>
		/// </para>
		/// </remarks>
		public static int BinarySearchEx<T>(this IList<T> list, T key, Comparison<T> comparison = null)
		{
			if (list == null || !list.Any())
			{
				return -1;
			}

			var lower = 0;
			var upper = list.Count - 1;
			var comparer = comparison ?? new Comparison<T>(Comparer<T>.Default.Compare);

			while (lower <= upper)
			{
				var middle = lower + ((upper - lower) >> 1);
				var result = comparer(list[middle], key);

				if (result == 0)
				{
					return middle;
				}

				if (result < 0)
				{
					lower = middle + 1;
				}
				else
				{
					upper = middle - 1;
				}
			}

			return ~lower;
		}

		/// <summary>
		/// Converts a system exception object to a user readable message.
		/// </summary>
		/// <param name="e">The thrown exception.</param>
		/// <returns>The user readable message.</returns>
		/// <remarks>
		/// If no known exception is mapping the exception message will be returned.
		/// </remarks>
		public static string TranslateMessage(this Exception e)
		{
			if (e == null)
			{
				return string.Empty;
			}

			if (e is AddressAccessDeniedException)
			{
				return "Access to the server was denied.";
			}

			if (e is AddressAlreadyInUseException)
			{
				return "The server address is already in use.";
			}

			if (e is ChannelTerminatedException)
			{
				return "The connection was closed by the server.";
			}

			if (e is CommunicationObjectAbortedException)
			{
				return "The connection attempt has been aborted.";
			}

			if (e is CommunicationObjectFaultedException)
			{
				return "The connection to the server was lost.";
			}

			if (e is EndpointNotFoundException)
			{
				return "The address entered is invalid or the server is not reachable.";
			}

			if (e is ActionNotSupportedException)
			{
				return "The version of the server is incorrect.";
			}

			if (e is ProtocolException)
			{
				return "The protocol version of the server is incorrect.";
			}

			if (e is System.ServiceModel.Security.MessageSecurityException)
			{
				return "Security failure. Please check date/time are in sync or if in domain, the machines are domain trusted.";
			}

			if (e is System.ServiceModel.Security.SecurityAccessDeniedException)
			{
				return "Security authorization failed.";
			}

			if (e is System.ServiceModel.Security.SecurityNegotiationException)
			{
				return "The security negotiation failed or the username/password is invalid.";
			}

			if (e is ServerTooBusyException)
			{
				return "The remote server is too busy";
			}

			if (e is TimeoutException)
			{
				return "Connection timed out.";
			}

			if (e is UriFormatException)
			{
				return "The address entered is invalid.";
			}

			return e.Message;
		}

		/// <summary>
		/// Checks if the specified DNS endpoint is local.
		/// </summary>
		/// <param name="endpoint">The endpoint.</param>
		/// <returns><c>true</c> if the endpoint is local, <c>false</c> otherwise.</returns>
		public static bool IsLocal(this DnsEndPoint endpoint)
		{
			try
			{
				IPHostEntry localHostEntry = null;

				//Host name and machine name for IIS are different - note that IIS tends to redirect host names to localhost too
				try
				{
					var hostName = Dns.GetHostName();
					if (String.Compare(hostName, endpoint.Host, StringComparison.CurrentCultureIgnoreCase) == 0)
					{
						return true;
					}

					//Use the same host since they're identical, but we need it for the IP address check if we have IPv4/6
					localHostEntry = Dns.GetHostEntry(hostName);
				}
				catch
				{
					//swallow in case for some reason host name retrieval fails
				}

				if (endpoint.AddressFamily == AddressFamily.InterNetwork ||
					endpoint.AddressFamily == AddressFamily.InterNetworkV6)
				{
					//IP Specific Case

					//Check if endpoint host is loopback (considered local)
					IPAddress remoteIp = IPAddress.Parse(endpoint.Host);
					if (IPAddress.IsLoopback(remoteIp))
					{
						return true;
					}

					//Check if the address matches one of the interfaces (also local)
					byte[] ipbytes = remoteIp.GetAddressBytes();

					return localHostEntry != null && Array.Find(localHostEntry.AddressList, localIp => ArrayEquals(ipbytes, localIp.GetAddressBytes())) != null;
				}
				else
				{
					//Working with hostname (ex. host1); compare the strings
					IPHostEntry remoteHostEntry = Dns.GetHostEntry(endpoint.Host.Split('.')[0]);
					//Compare first part of DNS string (sample: (endpoint.Host)."FQDN.example.com") against (localHostEntry.HostName)."FQDN.example.com"
					return localHostEntry != null && String.Compare(remoteHostEntry.HostName, localHostEntry.HostName, StringComparison.CurrentCultureIgnoreCase) == 0;
				}
			}
			catch (Exception)
			{
				//The host doesn't match any of the local addresses
				return false;
			}
		}

		/// <summary>
		/// Parses an endpoint from its string representation.
		/// </summary>
		/// <param name="endPointString">The endpoint string.</param>
		/// <param name="defaultPort">If > 0 the default port to use if the endpoint string does not define one.</param>
		/// <returns>The <see cref="DnsEndPoint"/> instance.</returns>
		/// <exception cref="System.FormatException">The <paramref name="endPointString"/> is not in the correct format.</exception>
		public static DnsEndPoint ParseEndPoint(this string endPointString, int defaultPort = -1)
		{
			DnsEndPoint endpoint;
			if (TryParseEndPoint(endPointString, out endpoint, defaultPort))
			{
				return endpoint;
			}

			throw new FormatException(string.Format("Invalid endpoint '{0}'", endPointString));
		}

		/// <summary>
		/// Attempts to parse an endpoint from its string representation.
		/// </summary>
		/// <param name="endpointString">The endpoint string.</param>
		/// <param name="endpoint">When the method returns, contains the endpoint or <see langword="null" /> if the value was not in the correct format and could not be parsed.</param>
		/// <param name="defaultPort">If > 0 the default port to use if the endpoint string does not define one.</param>
		/// <returns><see langword="true"/> if the value was successfully parsed, <see langword="false" /> otherwise.</returns>
		public static bool TryParseEndPoint(this string endpointString, out DnsEndPoint endpoint, int defaultPort = -1)
		{
			endpoint = null;
			endpointString = endpointString.Trim();

			IPAddress ip;
			string host = endpointString;
			int port = defaultPort;

			var values = endpointString.Split(new[] { ':' });

			if (values.Length > 1)
			{
				host = string.Join(":", values, 0, values.Length - 1);

				// Handle IPv6 e.g. [fc00::ac10:3628]:81, without this we end up with host: [fc00, port: : ac10:3628] being parsed and failing
				if (values.Length > 2 && host[host.Length - 1] != ']')
				{
					host = endpointString;
				}
				else if (!int.TryParse(values[values.Length - 1], out port))
				{
					return false;
				}
			}

			if (port < 0 || port > ushort.MaxValue)
			{
				return false;
			}

			AddressFamily family;

			if (IPAddress.TryParse(host, out ip))
			{
				family = ip.AddressFamily;

				if (family == AddressFamily.InterNetworkV6)
				{
					// .NET requires that IPv6 addresses are escaped
					if (host[0] != '[')
					{
						host = string.Format("[{0}]", host);
					}
				}
			}
			else
			{
				family = AddressFamily.Unspecified;
			}

			endpoint = new DnsEndPoint(host, port, family);

			return true;
		}

		/// <summary>
		/// Determines whether a specified <see cref="VersionData" /> is compatible with specified contract version.
		/// </summary>
		/// <param name="version">The server version information.</param>
		/// <param name="major">The contract major version to check against.</param>
		/// <param name="minor">The contract minor version to check against.</param>
		/// <param name="strict">
		/// If true checks for the exact contract minor version specified.
		/// Otherwise it checks that the server version information supports at least the same version of the contract as specified.
		/// </param>
		/// <returns>True if the specified <see cref="VersionData"/> supports the corresponding contract version.</returns>
		public static bool CompatibleWithContract(this VersionData version, int major, int minor, bool strict = false)
		{
			if (version == null || version.ContractVersion?.Major != major)
			{
				return false;
			}

			if (strict)
			{
				return version.ContractVersion.Minor == minor;
			}
			else
			{
				return version.ContractVersion.Minor >= minor;
			}
		}

		/// <summary>
		/// Parses a WWN from its string representation.
		/// </summary>
		/// <param name="wwnString">The WWN string.</param>
		/// <returns>The WWN instance if it could be parsed, otherwise <see cref="WWN.Invalid"/>.</returns>
		public static WWN ParseWWN(this string wwnString)
		{
			string localWWN = wwnString.Replace("-", "");

			if (localWWN.IsNullOrEmpty())
			{
				return WWN.Invalid;
			}

			try
			{
				return new WWN(localWWN, string.Empty);
			}
			catch (Exception)
			{
				// If we couldn't create a valid WWN then it's OK, rather than throwing out we just need to return an invalid WWN.
				return WWN.Invalid;
			}
		}

		/// <summary>
		/// Adds support for asynchronous callbacks to support backwards compatibility with the APM (Async Pattern Model).
		/// </summary>
		/// <typeparam name="T">The return type for the task.</typeparam>
		/// <param name="task">The task to monitor.</param>
		/// <param name="callback">The callback to run on task completion.</param>
		/// <param name="asyncState">The APM-provided state to return when the APM-based <see cref="IAsyncResult"/> completes.</param>
		/// <returns>A new task that can be used to track the completion of the task.</returns>
		/// <remarks>
		///		Comparison between <see cref="TaskExtensions.AsApm(Task, AsyncCallback, Object)"/> and this method;
		///		This was added to support APM as the default (and old) asynchronous model for Remoting,
		///		<see cref="TaskExtensions.AsApm(Task, AsyncCallback, Object)"/> therefore was missing (or lost).
		///	</remarks>
		public static Task<T> AddCallback<T>(this Task<T> task, AsyncCallback callback, object asyncState)
		{
			var tcs = new TaskCompletionSource<T>(asyncState);

			task.ContinueWith(t =>
			{
				if (t.IsFaulted)
				{
					tcs.SetException(t.Exception.InnerExceptions);
				}
				else if (!t.IsCanceled)
				{
					tcs.SetResult(t.Result);
				}
				else
				{
					tcs.SetCanceled();
				}

				if (callback != null)
				{
					try
					{
						callback(tcs.Task);
					}
					catch
					{
					}
				}
			});

			return tcs.Task;
		}

		/// <summary>
		/// Adds support for asynchronous callbacks to support backwards compatibility with the APM (Async Pattern Model).
		/// </summary>
		/// <param name="task">The task to monitor.</param>
		/// <param name="callback">The callback to run on task completion.</param>
		/// <param name="asyncState">The APM-provided state to return when the APM-based <see cref="IAsyncResult"/> completes.</param>
		/// <returns>A new task that can be used to track the completion of the task.</returns>
		/// <remarks>
		///		Comparison between <see cref="TaskExtensions.AsApm(Task, AsyncCallback, Object)"/> and this method;
		///		This was added to support APM as the default (and old) asynchronous model for Remoting,
		///		<see cref="TaskExtensions.AsApm(Task, AsyncCallback, Object)"/> therefore was missing (or lost).
		///	</remarks>
		public static Task AddCallback(this Task task, AsyncCallback callback, object asyncState)
		{
			return task.ContinueWith(t => { t.GetAwaiter().GetResult(); return true; }).AddCallback(callback, asyncState);
		}

		/// <summary>
		/// Compares multi-component version strings (e.g. 4.3.2 == 4.3.2, 4.3.1 &lt; 4.3.3, 4.2.3 &lt; 4.13.9).
		/// </summary>
		/// <param name="v1">The first version string to compare.</param>
		/// <param name="v2">The second version string to compare against.</param>
		/// <returns>
		/// negative integer if <paramref name="v1"/> is less than <paramref name="v2"/>,
		/// zero if <paramref name="v1"/> is equal to <paramref name="v2"/> or either is null or empty,
		/// positive value if <paramref name="v1"/> is greater than <paramref name="v2"/>.
		/// </returns>
		public static int CompareVersion(this string v1, string v2)
		{
			if (string.IsNullOrEmpty(v1) || string.IsNullOrEmpty(v2))
			{
				return 0;
			}

			string[] v1Components = v1.Split('.');
			string[] v2Components = v2.Split('.');
			int i = 0;
			int cmp = 0;

			while (cmp == 0 && (i < v1Components.Length || i < v2Components.Length))
			{
				int val1;
				if (i < v1Components.Length)
				{
					Int32.TryParse(v1Components[i], out val1);
				}
				else
				{
					val1 = 0;
				}

				int val2;
				if (i < v2Components.Length)
				{
					Int32.TryParse(v2Components[i], out val2);
				}
				else
				{
					val2 = 0;
				}

				cmp = val1 - val2;
				i++;
			}

			return cmp;
		}

		/// <summary>
		/// Safely extracts a sub-string from a string.
		/// </summary>
		/// <param name="s">The string to split.</param>
		/// <param name="startIndex">The index at which the sub-string begins.</param>
		/// <param name="length">The length of the sub-string.</param>
		/// <returns>The sub-string of <paramref name="length"/> characters which begins at position <paramref name="startIndex"/>.</returns>
		/// <remarks>
		/// Unlike the String.Substring method this does not throw an exception if the arguments are out of range; the original string is returned instead.
		/// </remarks>
		public static string SafeSubstring(this string s, int startIndex, int length)
		{
			if (s == null || startIndex < 0 || length < 0)
			{
				return s;
			}

			try
			{
				return s.Substring(startIndex, length);
			}
			catch (Exception)
			{
				return s;
			}
		}

		/// <summary>
		/// Limits the string to not take more bytes than specified.
		/// </summary>
		/// <param name="str">String to limit.</param>
		/// <param name="encoding">Encoding used tho evaluate the string size in bytes.</param>
		/// <param name="byteLimit">Wanted byte limit for the string.</param>
		/// <returns>Limited string.</returns>
		/// <exception cref="ArgumentException">The <paramref name="encoding"/> cannot be null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">The <paramref name="byteLimit"/> cannot be negative.</exception>
		public static string Limit(this string str, Encoding encoding, int byteLimit)
		{
			if (byteLimit < 0)
			{
				throw new ArgumentOutOfRangeException("byteLimit", "Byte limit cannot be less than zero.");
			}

			if (encoding == null)
			{
				throw new ArgumentException("encoding", "Encoding is necessary to evaluate the bytes a string can take.");
			}

			if (byteLimit == 0 || str == null || encoding.GetByteCount(str) <= byteLimit)
			{
				return str;
			}

			// Start by at least taking the amount of characters that equals the byte limit amount. Characters cannot
			//	be less than 1 byte each in any known Unicode encoding.
			str = str.Substring(0, Math.Min(byteLimit, str.Length));

			for (int overFlow = encoding.GetByteCount(str) - byteLimit;
				// If the string is still too big
				overFlow > 0;
				// Evaluate the overflow, too
				overFlow = encoding.GetByteCount(str) - byteLimit)
			{
				// Take at least one character off
				int cutOffAmount = Math.Max(overFlow / 2, 1);
				// Remove the characters needed
				str = str.Substring(0, str.Length - cutOffAmount);
				// Repeat until the string is in limit
			}

			return str;
		}

		/// <summary>
		/// Splits the string evenly based on byte size limit.
		/// </summary>
		/// <param name="text">Text to split.</param>
		/// <param name="encoding">Encoding used to evaluate byte sizes of the substrings.</param>
		/// <param name="byteLimit">Byte size limit to conform to.</param>
		/// <param name="postfixStr">Continuation string if the text is longer. Optional. Remember to add space at the end if necessary.</param>
		/// <param name="prefixStr">Continuation string if the text is longer. Optional. Should contain space, e.g. "(cont.) "</param>
		/// <returns>Split substrings that respect character limits, excluding <paramref name="postfixStr"/> and <paramref name="prefixStr"/>.</returns>
		/// <exception cref="ArgumentException">The <paramref name="text"/> cannot be null, or the <paramref name="encoding"/> cannot be null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">The <paramref name="byteLimit"/> cannot be <code>0</code> or negative.</exception>
		public static string[] Split(this string text, Encoding encoding, int byteLimit, string postfixStr, string prefixStr)
		{
			if (text == null)
			{
				throw new ArgumentException("text", "The text to be split cannot be null.");
			}

			if (encoding == null)
			{
				throw new ArgumentException("encoding", "Encoding is necessary to evaluate the bytes a string can take.");
			}

			if (byteLimit <= 0)
			{
				throw new ArgumentOutOfRangeException("byteLimit", "Positive limit is necessary for successful split to substrings.");
			}

			int postLen = postfixStr != null ? encoding.GetByteCount(postfixStr) : 0;
			int prefLen = prefixStr != null ? encoding.GetByteCount(prefixStr) : 0;

			if (byteLimit - postLen - prefLen < 2)
			{
				// At least two bytes are necessary for each substring. The below algorithm requires at least 1 byte,
				//	plus 1 because the limitation function takes '+ 1' into account when limiting.
				throw new ArgumentOutOfRangeException(
					"byteLimit",
					"The limit cannot be smaller then the size of at least one character and the strings for continuation.");
			}

			if (encoding.GetByteCount(text) <= byteLimit)
			{
				return new string[] { text };
			}

			var splitList = new List<string>();

			string substr = Limit(text, encoding, byteLimit - postLen);
			text = text.Remove(0, substr.Length);
			splitList.Add(substr + postfixStr);
			byteLimit -= postLen + prefLen;

			while (!string.IsNullOrEmpty(text))
			{
				substr = Limit(text, encoding, byteLimit);
				text = text.Remove(0, substr.Length);

				// If all remaining characters will fit in one more element in this list
				if (encoding.GetByteCount(substr) + encoding.GetByteCount(text) <= (byteLimit + postLen))
				{
					splitList.Add(prefixStr + substr + text);
					break;
				}
				else
				{
					splitList.Add(prefixStr + substr + postfixStr);
				}
			}

			return splitList.ToArray();
		}

		/// <summary>
		/// Splits a string into an enumerable which will only iterate the string to find each split, a more memory effecient way of splitting a string for a sequential set of strings obtained from splitting the input string on the split criteria given.
		/// </summary>
		/// <param name="input">The input string being split.</param>
		/// <param name="delimiter">The delimiter to use to determine where the input string is split.</param>
		/// <returns>An iterator that will return each split element of the string one at a time.</returns>
		/// <remarks>
		/// This method will not return the split criteria characters themselves, just the characters that which were enclosed by two split criteria characters.
		/// For example if you had the following string A,B,C,D  and the delimiter argument was , then this method will return the following string entries:  A B C D
		/// </remarks>
		public static IEnumerable<string> Split(this string input, Func<char, bool> delimiter)
		{
			var start = 0;
			for (var i = 0; i < input.Length; i++)
			{
				if (delimiter(input[i]))
				{
					yield return input.Substring(start, i - start);
					start = i + 1;
				}
			}

			yield return input.Substring(start);
		}

		/// <summary>
		/// Removes a single instance of a matching pairs of starting and ending quotation marks form the string if present, otherwise returns the unchanged the original string.
		/// </summary>
		/// <param name="input">The string to process.</param>
		/// <param name="quote">The quote to remove from either end of the string if present.</param>
		/// <returns>a string minus any single starting and closing quotation pair present at the beginning and end if they were found to match, otherwise the original string.</returns>
		public static string TrimMatchingQuotes(this string input, char quote)
		{
			if (input.Length >= 2 && input[0] == quote && input[input.Length - 1] == quote)
			{
				return input.Substring(1, input.Length - 2);
			}

			return input;
		}

		/// <summary>
		/// Formats a string using the format string and the parameters provided, using the inbuilt string.Format function.
		/// </summary>
		/// <param name="str">
		/// The format string to display.
		/// </param>
		/// <param name="args">
		/// Optional list of parameters to format the string with.
		/// </param>
		/// <returns>
		/// The formatted string.
		/// </returns>
		public static string FormatString(this string str, params object[] args)
		{
			return string.Format(str, args);
		}

		/// <summary>
		/// Converts an <see cref="EndpointType"/> to the corresponding <see cref="EndpointDbSchemaType"/>.
		/// </summary>
		/// <param name="endpointType">The endpoint type.</param>
		/// <returns>The corresponding <see cref="EndpointDbSchemaType"/>.</returns>
		public static EndpointDbSchemaType ToSchemaType(this EndpointType endpointType)
		{
			switch (endpointType)
			{
				case EndpointType.NotConfigured:
					return EndpointDbSchemaType.Unknown;
				case EndpointType.DetailedSchema:
				case EndpointType.LocalDb:
				case EndpointType.RemoteDb:
					return EndpointDbSchemaType.DetailedSchema;
				case EndpointType.MultiPeriodSchema:
				case EndpointType.MultiPeriodLocalDb:
					return EndpointDbSchemaType.MultiPeriodSchema;
				default:
					throw new ArgumentOutOfRangeException("endpointType");
			}
		}

		/// <summary>
		/// Converts a <see cref="EndpointDbSchemaType"/> to the corresponding <see cref="EndpointType"/>.
		/// </summary>
		/// <param name="schemaType">The database schema type.</param>
		/// <returns>The corresponding <see cref="EndpointType"/>.</returns>
		public static EndpointType ToEndpointType(this EndpointDbSchemaType schemaType)
		{
			switch (schemaType)
			{
				case EndpointDbSchemaType.Unknown:
					return EndpointType.NotConfigured;
				case EndpointDbSchemaType.DetailedSchema:
					return EndpointType.DetailedSchema;
				case EndpointDbSchemaType.MultiPeriodSchema:
					return EndpointType.MultiPeriodSchema;
				default:
					throw new ArgumentOutOfRangeException("schemaType");
			}
		}
	}
}
