/*
 * Scrambles a string reversibly. Yx_Encrypt turns the text into big-endian UTF-16 bytes, XORs each
 * byte with the low byte of the key, and writes each byte's high and low nibble as two characters
 * taken from V3 through V1. Yx_Decrypt reads the character pairs back, finds each one's position
 * in V3, maps it through V2, rebuilds the byte, XORs it with the same key byte and decodes the
 * text.
 */
using System.Text;

namespace WriteSysEntity.DBManager
{
    public class EncryptObject
    {
        public static int[] V1 = { 6, 12, 5, 9, 10, 0, 13, 8, 15, 3, 14, 4, 2, 11, 1, 7 };
        public static int[] V2 = { 5, 14, 12, 9, 11, 2, 0, 15, 7, 3, 4, 13, 1, 6, 10, 8 };
        public static char[] V3 = { '1', '3', '5', '7', 'A', 'S', 'D', 'F', '!', '@', '#', '$', 'Z', 'X', 'C', 'V' };

        public EncryptObject() { // 构造函数;
        }

        // 加密;
        public static string Yx_Encrypt(string AStr, int AKey)
        {
            if (AStr == "")
            {
                return "";
            }

            // Only the low 8 bits of the key matter, so keys 44 and 300 give the same output.
            byte a = (byte)(AKey % 256);
            byte[] arr = WideStringToByteArr(AStr);
            byte m, i, j;
            string Result = "";

            for (int k = 0; k < arr.Length; k++)
            {
                m = arr[k];
                m = (byte)(m ^ a);
                // Each byte yields two output characters, so one UTF-16 character becomes four.
                i = (byte)(m / 16);
                j = (byte)(m % 16);
                Result = Result + V3[V1[i]];
                Result = Result + V3[V1[j]];
            }
            return Result;
        }

        // 解密;
        public static string Yx_Decrypt(string AStr, int AKey)
        {
            if (AStr == "")
            {
                return "";
            }

            string Result = "";
            byte a = (byte)(AKey % 256);
            // Integer division drops a trailing odd character.
            int strCount = AStr.Length / 2;
            byte[] arr = new byte[strCount];
            int m, n;
            byte i, j;

            for (int k = 0; k < strCount; k++)
            {
                try
                {
                    m = GetCharIndex(AStr[2 * k], V3);
                    n = GetCharIndex(AStr[2 * k + 1], V3);
                    i = (byte)V2[m];
                    j = (byte)V2[n];
                }
                catch
                {
                    // A character not in V3 gives index -1, so the V2 lookup throws, and that byte
                    // decodes as 0 XOR the key byte, which is the key byte itself.
                    i = 0;
                    j = 0;
                }
                arr[k] = (byte)(i * 16 + j);
                arr[k] = (byte)(arr[k] ^ a);
            }
            Result = ByteArrToWideString(arr);
            return Result;
        }

        // 字符串化类型转换为字节数组;
        public static byte[] WideStringToByteArr(string AStr)
        {
            byte[] Result = new byte[0];
            if (AStr != "")
            {
                Result = Encoding.Unicode.GetBytes(AStr);
                // Swapping each pair turns Unicode's little-endian bytes into big-endian order, so
                // 'A' becomes 0x00, 0x41.
                for (int i = 0; i < Result.Length / 2; i++)
                {
                    EncryptObject.SwapByte(ref Result[2 * i], ref Result[2 * i + 1]);
                }
            }
            return Result;
        }

        // 字节数组转换为字符串;
        public static string ByteArrToWideString(byte[] AArr)
        {
            string Result = "";
            if (AArr.Length > 0)
            {
                for (int i = 0; i < AArr.Length / 2; i++)
                {
                    // This swaps in place, which changes the caller's array. With an odd length,
                    // the last byte is left unswapped.
                    EncryptObject.SwapByte(ref AArr[2 * i], ref AArr[2 * i + 1]); ;
                }
                Result = Encoding.Unicode.GetString(AArr);
            }
            return Result;
        }

        // 定位字符的下标;
        public static int GetCharIndex(char AChar, char[] AArr)
        {
            if (AArr == null)
            {
                // The method returns -1 for a null table or a character that is not found.
                return ((-1));
            }

            for (int i = 0; i < AArr.Length; i++)
            {
                if (AChar == AArr[i])
                {
                    return i;
                }
            }
            return ((-1));
        }

        // 交换数据;
        public static void SwapByte(ref byte A, ref byte B)
        {
            byte x = A;
            A = B;
            B = x;
        }
    }
}
