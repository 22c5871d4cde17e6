/*
 * Compresses text to a base64 string and back. GZipCompactar gzips the UTF-8 bytes, puts four
 * bytes holding the uncompressed byte count in front, and base64-encodes the result.
 * GZipDescompactar reverses these steps.
 */
using System.IO;
using System.Linq;
using System.Text;
using System;

namespace Market.Lib.Functions
{
    public static class ZIPUtils
    {


        #region GZip

        public static string GZipCompactar(string text)
        {
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(text);
            MemoryStream ms = new MemoryStream();
            // leaveOpen is true so the memory stream can still be read after the gzip stream is
            // disposed, which writes its final block.
            using (System.IO.Compression.GZipStream zip = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Compress, true))
            {
                zip.Write(buffer, 0, buffer.Length);
            }
            ms.Position = 0;

            byte[] compressed = new byte[ms.Length];
            ms.Read(compressed, 0, compressed.Length);

            byte[] gzBuffer = new byte[compressed.Length + 4];
            System.Buffer.BlockCopy(compressed, 0, gzBuffer, 4, compressed.Length);
            // BitConverter writes the length in the machine's byte order, which is little-endian
            // on common platforms.
            System.Buffer.BlockCopy(BitConverter.GetBytes(buffer.Length), 0, gzBuffer, 0, 4);

            return Convert.ToBase64String(gzBuffer);
        }

        /// <summary>
        /// Decodes the base64, skips the 4-byte length prefix that GZipCompactar adds, and
        /// decompresses the remaining gzip data.
        /// </summary>
        public static string GZipDescompactar(string compressedText)
        {
            using (System.IO.Compression.GZipStream zip = new System.IO.Compression.GZipStream(
                new MemoryStream(Convert.FromBase64String(compressedText).Skip(4).ToArray()), System.IO.Compression.CompressionMode.Decompress))
            {
                const int size = 4096;
                byte[] buffer = new byte[size];
                using (MemoryStream memory = new MemoryStream())
                {
                    int count = 0;
                    do
                    {
                        // Reads 4 KB chunks until Read returns 0, since the size stored in the
                        // prefix is never used.
                        count = zip.Read(buffer, 0, size);
                        if (count > 0)
                        {
                            memory.Write(buffer, 0, count);
                        }
                    }
                    while (count > 0);

                    return Encoding.UTF8.GetString(memory.ToArray());
                }
            }
        }

        #endregion
    }

}
