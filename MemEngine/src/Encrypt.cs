using System.Text;

namespace MemEngine
{
	public class Encrypt
	{
		public static string EncryptString(string str, byte key)
		{
			string result;

			if (str == null)
			{
				result = "";
				return result;
			}
			else
			{
				if (str.Length < 1)
				{
					result = "";
					return result;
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
			string result;

			if (str == null)
			{
				result = "";
				return result;
			}
			else
			{
				if (str.Length < 1)
				{
					result = "";
					return result;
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
					arr[i] = (byte)(((byte)(arr[i] ^ key)) + key);
				}
			}
		}
		public static void DecryptByteArr(ref byte[] arr, byte key)
		{
			if (arr.Length > 0)
			{
				for (int i = 0; i < arr.Length; i++)
				{
					arr[i] = (byte)(((byte)(((byte)(arr[i] - key)) ^ key)));
				}
			}
		}
		public static byte[] StringToByteArr(string str)
		{
			byte[] result;
			byte[] empty = new byte[0] { };
			result = empty;

			if (str != "")
			{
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
