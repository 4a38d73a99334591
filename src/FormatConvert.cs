using System;
using System.Text;

namespace Usb_can
{
    /// <summary>
    /// 字节与十六进制字符串转换
    /// </summary>
    public static class FormatConvert
    {
        /// <summary>
        /// 十六进制字符串转字节数组,空格跳过: "0a 1F" 得 0x0A 0x1F
        /// </summary>
        public static byte[] StrToHexByte(string hexString)
        {
            // A null string throws here. Characters that are not hex throw FormatException in
            // Convert.ToByte.
            hexString = hexString.Replace(" ", "");
            if (hexString.Length % 2 != 0)
            {
                // For odd length, padding lets the last digit be parsed on its own after Trim:
                // "abc" gives 0xAB 0x0C.
                hexString += " ";
            }
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2).Trim(), 16);
            }
            return returnBytes;
        }

        /// <summary>
        /// 字节数组前len个转十六进制字符串,每字节两位大写,无分隔
        /// </summary>
        public static string ByteToHexStr(byte[] bytes, int len)
        {
            StringBuilder returnStr = new StringBuilder();
            // Null bytes gives an empty string. A len above bytes.Length throws
            // IndexOutOfRangeException.
            if (bytes != null)
            {
                for (int i = 0; i < len; i++)
                {
                    returnStr.Append(bytes[i].ToString("X2"));
                }
            }
            return returnStr.ToString();
        }

        /// <summary>
        /// 同ByteToHexStr,去掉首尾空白
        /// </summary>
        public static string ByteToHexStrTrim(byte[] bytes, int len)
        {
            return ByteToHexStr(bytes, len).Trim();
        }

        /// <summary>
        /// int转字节数组,低字节在前
        /// </summary>
        public static byte[] intToBytes(int value)
        {
            byte[] src = new byte[4];
            // Example: 0x12345678 gives 78 56 34 12.
            src[3] = (byte)((value >> 24) & 0xFF);
            src[2] = (byte)((value >> 16) & 0xFF);
            src[1] = (byte)((value >> 8) & 0xFF);
            src[0] = (byte)(value & 0xFF);
            return src;
        }

        /// <summary>
        /// 字节数组转uint,高字节在前
        /// </summary>
        public static uint bytesTouInt2(byte[] src, int offset)
        {
            return Util.bytesTouInt2(src, offset);
        }
    }
}
