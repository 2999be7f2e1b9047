// Stand-in for the LZMA SDK's SevenZipHelper, which no package registry serves. It has only the
// member that Server.CreateBackup calls and hands the work on to SharpCompress's LZMA encoder.
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip.Compression.LZMA
{
    public static class SevenZipHelper
    {
        /// <summary>
        /// LZMA-alone layout: 5 property bytes, the uncompressed length as 8 bytes little-endian,
        /// then the compressed stream.
        /// </summary>
        public static byte[] Compress(byte[] inputBytes)
        {
            var stream = new MemoryStream();
            byte[] properties;
            using (var encoder = new LzmaStream(new LzmaEncoderProperties(), false, stream))
            {
                encoder.Write(inputBytes, 0, inputBytes.Length);
                properties = encoder.Properties;
            }

            var output = new MemoryStream();
            output.Write(properties, 0, properties.Length);
            output.Write(BitConverter.GetBytes((long)inputBytes.Length), 0, 8);
            var data = stream.ToArray();
            output.Write(data, 0, data.Length);
            return output.ToArray();
        }
    }
}
