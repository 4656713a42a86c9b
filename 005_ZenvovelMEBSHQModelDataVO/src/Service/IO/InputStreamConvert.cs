/*
 * Wraps a stream in a BinaryReader and decodes the big-endian values that a Java DataOutputStream
 * writes. Each public read takes exactly the bytes its type needs, reverses them on little-endian
 * machines and converts them with BitConverter, so calls must follow the order the writer used.
 */
using System;
using System.IO;
using System.Text;

namespace Zenvovel.MEBS.HQModel.Service.IO
{
    /// <summary>
    /// Reads the quote server's replies, written by a Java DataOutputStream: big-endian numbers and
    /// UTF strings with a two-byte length.
    /// </summary>
    public class InputStreamConvert
    {
        private BinaryReader reader;

        public InputStreamConvert(Stream stream)
        {
            reader = new BinaryReader(stream);
        }

        /// <summary>
        /// Reads count bytes and puts them in host order. A short read throws EndOfStreamException
        /// instead of returning a partial array; for example, asking for 4 bytes with 3 left fails.
        /// </summary>
        private byte[] ReadBigEndian(int count)
        {
            byte[] bytes = reader.ReadBytes(count);
            if (bytes.Length < count)
            {
                throw new EndOfStreamException();
            }
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }

        public int ReadJavaInt()
        {
            return BitConverter.ToInt32(ReadBigEndian(4), 0);
        }

        public long ReadJavaLong()
        {
            return BitConverter.ToInt64(ReadBigEndian(8), 0);
        }

        public float ReadJavaFloat()
        {
            return BitConverter.ToSingle(ReadBigEndian(4), 0);
        }

        public double ReadJavaDouble()
        {
            return BitConverter.ToDouble(ReadBigEndian(8), 0);
        }

        public string ReadJavaUTF()
        {
            // The two-byte prefix is read as unsigned, so lengths run from 0 to 65535, and a zero
            // length yields an empty string.
            int length = BitConverter.ToUInt16(ReadBigEndian(2), 0);
            byte[] bytes = reader.ReadBytes(length);
            if (bytes.Length < length)
            {
                throw new EndOfStreamException();
            }
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
