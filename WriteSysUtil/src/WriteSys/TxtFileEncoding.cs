/*
 * Detects a text file's encoding from its byte order mark. It returns the caller's fallback, or
 * Encoding.Default, when no mark matches. The fileName overloads open the file, pass it to the
 * stream overload and close it. The stream overload reads up to four leading bytes, checks them,
 * then seeks back to offset 0.
 */
using System;
using System.IO;
using System.Text;

namespace WriteSys
{
    public class TxtFileEncoding
    {
        public TxtFileEncoding()
        { }

        public static Encoding GetEncoding(string fileName)
        {
            return GetEncoding(fileName, Encoding.Default);
        }

        public static Encoding GetEncoding(FileStream stream)
        {
            return GetEncoding(stream, Encoding.Default);
        }

        public static Encoding GetEncoding(string fileName, Encoding defaultEncoding)
        {
            // FileShare.ReadWrite lets the file be probed while another process has it open for
            // writing.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            Encoding targetEncoding = GetEncoding(fs, defaultEncoding);
            fs.Close();
            return targetEncoding;
        }

        public static Encoding GetEncoding(FileStream stream, Encoding defaultEncoding)
        {
            Encoding encodingType = defaultEncoding;
            // A null stream, or one shorter than two bytes, keeps the fallback. For files of two
            // or three bytes, the bytes not read stay 0.
            if (stream != null && stream.Length >= 2)
            {
                byte byte1 = 0;
                byte byte2 = 0;
                byte byte3 = 0;
                byte byte4 = 0;
                // Seeking to the start returns 0, so pos is 0 and the later restore leaves the
                // stream at its beginning.
                long pos = stream.Seek(0, SeekOrigin.Begin);
                stream.Seek(0, SeekOrigin.Begin);
                int nByte = stream.ReadByte();
                byte1 = Convert.ToByte(nByte);
                byte2 = Convert.ToByte(stream.ReadByte());
                if (stream.Length >= 3)
                {
                    byte3 = Convert.ToByte(stream.ReadByte());
                }
                if (stream.Length >= 4)
                {
                    byte4 = Convert.ToByte(stream.ReadByte());
                }
                if ((byte1 == 0xFE && byte2 == 0xFF))
                {
                    encodingType = Encoding.BigEndianUnicode;
                }
                // The byte3 test keeps FF FE FF from counting as UTF-16 little-endian. A two-byte
                // file FF FE has byte3 0, so it matches.
                if ((byte1 == 0xFF && byte2 == 0xFE && byte3 != 0xFF))
                {
                    encodingType = Encoding.Unicode;
                }
                // UTF-8 needs all three bytes EF BB BF. The three tests need different first
                // bytes, so at most one of them assigns.
                if ((byte1 == 0xEF && byte2 == 0xBB && byte3 == 0xBF))
                {
                    encodingType = Encoding.UTF8;
                }
                stream.Seek(pos, SeekOrigin.Begin);
            }
            return encodingType;
        }
    }
}
