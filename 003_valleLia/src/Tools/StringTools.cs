using System;
using System.Linq;
using System.Text;
using System.Xml;

namespace valleLia.Tools
{
    /// <summary>
    /// Text fields of the block records: UTF-8, fixed length, zero-padded.
    /// </summary>
    public static class StringTools
    {
        /// <summary>
        /// Reads len bytes from pos up to the first zero byte.
        /// </summary>
        public static string GetNullTerminatedString(this byte[] ba, int pos, int len)
        {
            int end = Array.IndexOf(ba, (byte)0, pos, len);
            return Encoding.UTF8.GetString(ba, pos, (end < 0 ? pos + len : end) - pos);
        }

        /// <summary>
        /// The text as exactly len bytes: cut at a whole character, or padded with zero bytes.
        /// </summary>
        public static byte[] GetFixedLengthUtf8Bytes(string text, int len)
        {
            byte[] ba = new byte[len];
            string s = text ?? "";
            while (Encoding.UTF8.GetByteCount(s) > len)
                s = s.Substring(0, s.Length - 1);
            Encoding.UTF8.GetBytes(s, 0, s.Length, ba, 0);
            return ba;
        }

        public static string RemoveInvalidXmlChars(this string text)
        {
            if (text == null) return null;
            return new string(text.Where(XmlConvert.IsXmlChar).ToArray());
        }
    }
}
