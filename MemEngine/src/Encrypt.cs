/*
 * Obscures strings with a one-byte key: the text becomes UTF-16 bytes, each byte is XORed with the
 * key and then has the key added, wrapping at 256, and the bytes are read back as UTF-16 text.
 * Decryption undoes the two steps in reverse order.
 */
using System.Text;

namespace MemEngine
{
	public class Encrypt
	{
		public static string EncryptString(string str, byte key)
		{
			if (str == null)
			{
				return "";
			}
			else
			{
				if (str.Length < 1)
				{
					return "";
				}
				else
				{
					byte[] arr = StringToByteArr(str);
					EncryptByteArr(ref arr, key);
					return ByteArrToString(arr);
				}
			}
		}
		public static string DecryptString(string str, byte key)
		{
			if (str == null)
			{
				return "";
			}
			else
			{
				if (str.Length < 1)
				{
					return "";
				}
				else
				{
					byte[] arr = StringToByteArr(str);
					DecryptByteArr(ref arr, key);
					return ByteArrToString(arr);
				}
			}
		}
		public static void EncryptByteArr(ref byte[] arr, byte key)
		{
			if (arr.Length > 0)
			{
				for (int i = 0; i < arr.Length; i++)
				{
					// Example with key 3: 65 ^ 3 = 66, and 66 + 3 = 69.
					arr[i] = (byte)((arr[i] ^ key) + key);
				}
			}
		}
		public static void DecryptByteArr(ref byte[] arr, byte key)
		{
			if (arr.Length > 0)
			{
				for (int i = 0; i < arr.Length; i++)
				{
					// Subtracting before the XOR undoes the encrypt step in reverse order: with
					// key 3, 69 - 3 = 66, and 66 ^ 3 = 65.
					arr[i] = (byte)((arr[i] - key) ^ key);
				}
			}
		}
		public static byte[] StringToByteArr(string str)
		{
			byte[] result;
			result = new byte[0];

			if (str != "")
			{
				// Each character gives two little-endian bytes.
				result = Encoding.Unicode.GetBytes(str);
			}

			return result;
		}
		public static string ByteArrToString(byte[] arr)
		{
			string result;

			result = "";

			if (arr.Length > 0)
			{
				result = Encoding.Unicode.GetString(arr);
			}
			return result;
		}
	}
}
