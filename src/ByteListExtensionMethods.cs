using System;
using System.Collections.Generic;
using System.Text;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    public static class ByteListExtensionMethods
    {
        /// <summary>
        /// Returns bytes as Latin-1 characters, trimmed. Any out-of-range start or length returns
        /// an empty string instead of throwing, so callers treat a short packet as a blank field.
        /// </summary>
        public static string SubString(this IList<byte> ls, int startIndex, int length)
        {
            if (startIndex < 0 || length < 0 || startIndex > ls.Count - 1 || startIndex + length > ls.Count)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();

            for (int i = startIndex; i < (startIndex + length);i++)
            {
                sb.Append((char)(ls[i]));
            }

            return sb.ToString().Trim();
        }

        /// <summary>
        /// Byte 0x7F marks that the next byte needs its high bit set, so "7F 43" decodes as 0xC3.
        /// A 0x7F that is the last byte in range has no byte to mark and is dropped.
        /// </summary>
        public static string SubStringUTF8(this IList<byte> ls, int startIndex, int length)
        {
            if (startIndex < 0 || length < 0 || startIndex > ls.Count - 1 || startIndex + length > ls.Count)
            {
                return string.Empty;
            }

            var decodedBytes = new List<byte>();

            for (int i = startIndex; i< (startIndex+length) ; i++)
            {
                var currentByte = ls[i];
                if (currentByte == 0x7F)
                {
                    //delete character - We should get another byte with the next
                    i++;
                    if (i >= startIndex + length) break;
                    currentByte = (byte)(ls[i] | 0x80); //MSB needs to be set
                }

                decodedBytes.Add(currentByte);
            }

            return Encoding.UTF8.GetString(decodedBytes.ToArray());
        }

        /// <summary>
        /// Fields are counted after the first separator, so index 0 is the text between the first
        /// and second separator. With no separator, IndexOf gives -1 and the whole list is split.
        /// </summary>
        public static string Subfield(this List<byte> ls, int fieldIndex, char separator)
        {
            var firstIndex = ls.IndexOf((byte)separator);
            var afterFirstSeparator = ls.SubString(firstIndex+1, ls.Count-firstIndex-1);
            var fields = afterFirstSeparator.Split(separator);
            if (fieldIndex < fields.Length)
                return fields[fieldIndex].Trim();

            return string.Empty;
        }

        public static string ToHexString(this IList<byte> list)
        {
            var sb = new StringBuilder();
            foreach (var b in list)
            {
                sb.AppendFormat("{0:X2} ",b);
            }

            return sb.ToString().Trim();
        }
    }
}
