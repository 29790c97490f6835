/*
 * Each read takes its bytes from the stream's current position, so calls must follow the writer's
 * field order exactly; every read goes through ReadFully, which loops over partial reads.
 */
using System;
using System.IO;
using System.Text;

namespace UtilCommon.IO
{
    /// <summary>
    /// Reads values in the order and format of Java's DataInputStream: big-endian numbers and
    /// strings in modified UTF-8 after an unsigned 16-bit byte count.
    /// </summary>
    public class InputStreamConvert
    {
        /// <summary>
        /// Passed in by the caller; this class never closes or disposes it.
        /// </summary>
        private Stream stream;

        public InputStreamConvert(Stream stream)
        {
            this.stream = stream;
        }

        public sbyte ReadJavaByte()
        {
            // Casting to sbyte gives Java's signed range, so 0xFF gives -1.
            return (sbyte)ReadFully(1)[0];
        }

        public short ReadJavaShort()
        {
            byte[] b = ReadFully(2);
            // Big-endian: the bytes FF FE form 0xFFFE, which the short cast turns into -2.
            return (short)((b[0] << 8) | b[1]);
        }

        public long ReadJavaLong()
        {
            byte[] b = ReadFully(8);
            long value = 0;
            for (int i = 0; i < 8; i++)
            {
                // Each byte is widened without a sign, so the OR adds only 8 bits; after seven
                // shifts, the first byte's top bit becomes the sign bit.
                value = (value << 8) | b[i];
            }
            return value;
        }

        public double ReadJavaDouble()
        {
            // Treats the 64 bits as an IEEE 754 double: the bytes 3F F0 00 00 00 00 00 00 give
            // 1.0.
            return BitConverter.Int64BitsToDouble(ReadJavaLong());
        }

        public string ReadJavaUTF()
        {
            byte[] lengthBytes = ReadFully(2);
            // The length counts bytes, not characters, from 0 to 65535.
            int length = (lengthBytes[0] << 8) | lengthBytes[1];
            byte[] b = ReadFully(length);
            StringBuilder text = new StringBuilder(length);
            int i = 0;
            while (i < length)
            {
                int c = b[i];
                if (c < 0x80)
                {
                    text.Append((char)c);
                    i += 1;
                }
                else if ((c & 0xE0) == 0xC0)
                {
                    if (i + 1 >= length || (b[i + 1] & 0xC0) != 0x80)
                    {
                        throw new FormatException("malformed modified UTF-8 at byte " + i);
                    }
                    // In the two-byte form, C0 80 decodes to U+0000, which is how modified UTF-8
                    // writes a null character.
                    text.Append((char)(((c & 0x1F) << 6) | (b[i + 1] & 0x3F)));
                    i += 2;
                }
                else if ((c & 0xF0) == 0xE0)
                {
                    if (i + 2 >= length || (b[i + 1] & 0xC0) != 0x80 || (b[i + 2] & 0xC0) != 0x80)
                    {
                        throw new FormatException("malformed modified UTF-8 at byte " + i);
                    }
                    // Characters beyond U+FFFF arrive as two three-byte surrogate halves; each
                    // half is appended as its own char, so the pair joins up again in the string.
                    text.Append((char)(((c & 0x0F) << 12) | ((b[i + 1] & 0x3F) << 6) | (b[i + 2] & 0x3F)));
                    i += 3;
                }
                else
                {
                    // A stray continuation byte (0x80 to 0xBF) or a four-byte lead byte (0xF0 and
                    // up) is rejected.
                    throw new FormatException("malformed modified UTF-8 at byte " + i);
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// Reads exactly count bytes; the stream ending first throws, as in Java.
        /// </summary>
        private byte[] ReadFully(int count)
        {
            byte[] buffer = new byte[count];
            int offset = 0;
            while (offset < count)
            {
                int read = stream.Read(buffer, offset, count - offset);
                // A return of zero means the stream ended before count bytes arrived.
                if (read <= 0)
                {
                    throw new EndOfStreamException();
                }
                offset += read;
            }
            return buffer;
        }
    }
}
