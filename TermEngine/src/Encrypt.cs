/*
 * Scrambles text with a one-byte key by turning it into UTF-16 bytes, XORing each byte with the
 * key and adding the key, then reading the bytes back as a string; decryption undoes the two steps
 * in reverse order.
 */
using System.Text;

namespace TermEngine
{
    public class Encrypt
    {
        public static string EncryptString(string str, byte key)
        {
            // Null and empty input both return an empty string without touching any bytes.
            if (str == null)
            {
                return "";
            }

            if (str.Length < 1)
            {
                return "";
            }

            byte[] bytearr = StringToByteArr(str);
            EncryptByteArr(ref bytearr, key);
            return ByteArrToString(bytearr);
        }

        public static string DecryptString(string str, byte key)
        {
            if (str == null)
            {
                return "";
            }

            if (str.Length < 1)
            {
                return "";
            }

            byte[] bytearr = StringToByteArr(str);
            DecryptByteArr(ref bytearr, key);
            return ByteArrToString(bytearr);
        }

        public static void EncryptByteArr(ref byte[] arr, byte key)
        {
            if (arr.Length > 0)
            {
                // Crypt the bytes one at a time.
                for (int i = 0; i < arr.Length; i++)
                {
                    // The sum wraps modulo 256 through the byte cast; with key 0x10, 0x41 becomes
                    // 0x51 after the XOR, then 0x61.
                    arr[i] = (byte)((arr[i] ^ key) + key);
                }
            }
        }

        public static void DecryptByteArr(ref byte[] arr, byte key)
        {
            if (arr.Length > 0)
            {
                // Uncrypt the bytes one at a time.
                for (int i = 0; i < arr.Length; i++)
                {
                    // Subtracting before the XOR reverses the encryption order, so with key 0x10,
                    // 0x61 becomes 0x51, then 0x41.
                    arr[i] = (byte)((arr[i] - key) ^ key);
                }
            }
        }

        public static byte[] StringToByteArr(string str)
        {
            byte[] arr = new byte[0];

            if (str != "")
            {
                // Encoding.Unicode gives two little-endian bytes per UTF-16 code unit, so each
                // character is crypted as two bytes.
                arr = Encoding.Unicode.GetBytes(str);
            }

            return arr;
        }

        public static string ByteArrToString(byte[] arr)
        {
            string str = "";

            if (arr.Length > 0)
            {
                str = Encoding.Unicode.GetString(arr);
            }

            return str;
        }
    }
}
