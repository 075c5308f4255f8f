/*
 * Scrambles strings and byte arrays with a one-byte key. Encryption XORs each byte with the key
 * and then adds the key modulo 256, and decryption subtracts the key before XORing to undo it. The
 * string methods convert text to UTF-16 little-endian bytes, transform them in place, and convert
 * the bytes back to a string.
 */
using System;
using System.Text;

namespace DictEngine
{
    public class Encrypt
    {
        public static string EncryptString(string str, byte key)
        {
            // Null and empty input both yield an empty string before any bytes are built.
            if (str == null)
            {
                return "";
            }
            if (str.Length < 1)
            {
                return "";
            }

            byte[] arr = StringToByteArr(str);

            Encrypt.EncryptByteArr(ref arr, key);
            return ByteArrToString(arr);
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

            byte[] arr = StringToByteArr(str);

            Encrypt.DecryptByteArr(ref arr, key);
            return ByteArrToString(arr);
        }

        public static void EncryptByteArr(ref byte[] arr, byte key)
        {
            int i;
            if (arr.Length > 0)
            {
                for (i = 0; i < arr.Length; i++)
                {
                    // Key 0x80 on byte 0x00: XOR gives 0x80, adding 0x80 gives 0x100, and the byte
                    // cast keeps 0x00.
                    arr[i] = (byte)((arr[i] ^ key) + key);
                }
            }
        }
        public static void DecryptByteArr(ref byte[] arr, byte key)
        {
            int i;
            if (arr.Length > 0)
            {
                for (i = 0; i < arr.Length; i++)
                {
                    // 0x00 - 0x80 is -128 as an int; XOR with 0x80 and the byte cast keep only the
                    // low 8 bits, giving back 0x00.
                    arr[i] = (byte)((arr[i] - key) ^ key);
                }
            }
        }

        public static byte[] StringToByteArr(string str)
        {
            // 使用 Unicode 字符编码进行字符串转换

            byte[] arr = new byte[0];
            if (str != "")
            {
                arr = System.Text.Encoding.Unicode.GetBytes(str);
            }
            return arr;
        }
        public static string ByteArrToString(byte[] arr)
        {
            // 使用 Unicode 字符编码进行数组转换

            String str = "";
            if (arr.Length > 0)
            {
                str = System.Text.Encoding.Unicode.GetString(arr);
            }

            return str;
        }
    }
}
