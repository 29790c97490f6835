/*
 * Turns values into big-endian bytes on the wrapped stream. Numbers are written straight through,
 * while a string's bytes are first gathered in memory so their count can go ahead of them. A
 * reader must take values back in the order they were written, since nothing marks where one ends.
 */
using System;
using System.IO;

namespace UtilCommon.IO
{
    /// <summary>
    /// Writes values in the format of Java's DataOutputStream: big-endian numbers and strings in
    /// modified UTF-8 after an unsigned 16-bit byte count. A null string is written as "".
    /// </summary>
    public class OutputStreamConvert
    {
        private Stream stream;

        public OutputStreamConvert(Stream stream)
        {
            this.stream = stream;
        }

        public void WriteJavaByte(sbyte value)
        {
            stream.WriteByte((byte)value);
        }

        public void WriteJavaShort(short value)
        {
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)value);
        }

        public void WriteJavaLong(long value)
        {
            byte[] b = new byte[8];
            // Fills the array from the last byte back, taking the low 8 bits each time, so b[0]
            // holds the most significant byte: 0x0102030405060708 gives 01 02 … 08.
            for (int i = 7; i >= 0; i--)
            {
                b[i] = (byte)value;
                value >>= 8;
            }
            stream.Write(b, 0, 8);
        }

        public void WriteJavaDouble(double value)
        {
            WriteJavaLong(BitConverter.DoubleToInt64Bits(value));
        }

        public void WriteJavaUTF(string value)
        {
            string text = value ?? string.Empty;
            MemoryStream body = new MemoryStream();
            foreach (char ch in text)
            {
                int c = ch;
                if (c >= 0x01 && c <= 0x7F)
                {
                    body.WriteByte((byte)c);
                }
                else if (c <= 0x7FF)
                {
                    // U+0000 also takes two bytes in modified UTF-8.
                    body.WriteByte((byte)(0xC0 | (c >> 6)));
                    body.WriteByte((byte)(0x80 | (c & 0x3F)));
                }
                else
                {
                    // Every other char, including each half of a surrogate pair, takes three bytes
                    // on its own: U+20AC gives E2 82 AC.
                    body.WriteByte((byte)(0xE0 | (c >> 12)));
                    body.WriteByte((byte)(0x80 | ((c >> 6) & 0x3F)));
                    body.WriteByte((byte)(0x80 | (c & 0x3F)));
                }
            }
            // The check runs before any byte reaches the stream, so an overlong string leaves the
            // stream untouched.
            if (body.Length > 0xFFFF)
            {
                throw new FormatException("string too long for a Java UTF field: " + body.Length + " bytes");
            }
            stream.WriteByte((byte)(body.Length >> 8));
            stream.WriteByte((byte)body.Length);
            body.WriteTo(stream);
        }
    }
}
