/*
 * Searches and slices a byte array it holds by reference, and trims spaces from byte arrays.
 */
namespace nsoftware.core
{
	internal class ipw80fo
	{
		private byte[] data = new byte[0];

		public ipw80fo(byte[] source)
		{
			data = source;
		}

		public int a(byte value)
		{
			return this.a(value, 0);
		}

		public int a(byte value, int start)
		{
			for (int i = start; i < data.Length; i++)
			{
				if (data[i] == value)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// A match must fit before the end of data: with data "abc" and pattern "cd", 'c' matches
		/// at 2, but the inner loop stops at the end and -1 is returned.
		/// </summary>
		public int a(byte[] pattern, int start)
		{
			for (int i = start; i < data.Length; i++)
			{
				if (data[i] != pattern[0])
				{
					continue;
				}
				if (pattern.Length == 1)
				{
					return i;
				}
				for (int j = 1; j < pattern.Length && i + j < data.Length; j++)
				{
					if (data[i + j] != pattern[j])
					{
						break;
					}
					if (j == pattern.Length - 1)
					{
						return i;
					}
				}
			}
			return -1;
		}

		public byte[] a(int start)
		{
			return this.a(start, data.Length);
		}

		/// <summary>
		/// Copies the bytes from start up to, but not including, end.
		/// </summary>
		public byte[] a(int start, int end)
		{
			byte[] array = new byte[end - start];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = data[start + i];
			}
			return array;
		}

		/// <summary>
		/// Strips spaces (byte 32) from both ends: "  ab " gives "ab", and an empty or all-space
		/// array gives an empty one.
		/// </summary>
		public static byte[] a(byte[] value)
		{
			int i;
			for (i = 0; i < value.Length && value[i] == 32; i++)
			{
			}
			int last = value.Length - 1;
			while (last > i && value[last] == 32)
			{
				last--;
			}
			byte[] array = new byte[last + 1 - i];
			j2cs.ipw80b.a(value, i, array, 0, last + 1 - i);
			return array;
		}
	}
}
