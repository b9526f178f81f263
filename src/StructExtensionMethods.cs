using System;
using System.Runtime.InteropServices;

namespace EvveVex.Executive
{
	/// <summary>
	/// A set of extension methods on structures.
	/// </summary>
	public static class StructExtensionMethods
	{
		/// <summary>
		/// Serialize a structure into a byte array.
		/// </summary>
		/// <typeparam name="T">The type of structure.</typeparam>
		/// <param name="data">The structure instance.</param>
		/// <returns>The raw bytes of the structure.</returns>
		public static byte[] Serialize<T>(this T data) where T : struct
		{
			int size = Marshal.SizeOf(typeof(T));
			byte[] raw = new byte[size];
			IntPtr buffer = Marshal.AllocHGlobal(size);

			try
			{
				Marshal.StructureToPtr(data, buffer, false);
				Marshal.Copy(buffer, raw, 0, size);
				return raw;
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}

		/// <summary>
		/// Deserializes the raw input into the specified structure type.
		/// </summary>
		/// <typeparam name="T">The structure type.</typeparam>
		/// <param name="data">The raw input bytes.</param>
		/// <returns>The deserialized structure instance.</returns>
		public static T Deserialize<T>(this byte[] data) where T : struct
		{
			int size = Marshal.SizeOf(typeof(T));
			IntPtr buffer = Marshal.AllocHGlobal(size);

			try
			{
				Marshal.Copy(data, 0, buffer, size);
				return (T)Marshal.PtrToStructure(buffer, typeof(T));
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}
	}
}
