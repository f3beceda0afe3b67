// Stand-in for Unity's Texture2D and ScreenCapture: a picture has a size and no drawn pixels
// (it is black); EncodeToPNG gives real PNG bytes of it. A screenshot is a blank picture of the
// 720 x 1280 screen.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public class Texture2D : Object
    {
        public int width { get; }
        public int height { get; }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>An 8-bit RGB PNG: signature, IHDR, one zlib IDAT of black rows, IEND.</summary>
        public byte[] EncodeToPNG()
        {
            byte[] raw = new byte[height * (1 + 3 * width)]; // each row: filter 0, then black pixels

            byte[] header = new byte[13];
            WriteInt(header, 0, width);
            WriteInt(header, 4, height);
            header[8] = 8;  // bit depth
            header[9] = 2;  // colour type: RGB
            // compression, filter and interlace methods stay 0

            MemoryStream compressed = new MemoryStream();
            using (ZLibStream z = new ZLibStream(compressed, CompressionLevel.Optimal, true))
                z.Write(raw, 0, raw.Length);

            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            WriteChunk(png, "IHDR", header);
            WriteChunk(png, "IDAT", compressed.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static void WriteChunk(Stream s, string type, byte[] data)
        {
            byte[] chunk = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type, 0, 4, chunk, 0);
            Array.Copy(data, 0, chunk, 4, data.Length);
            byte[] number = new byte[4];
            WriteInt(number, 0, data.Length);
            s.Write(number, 0, 4);
            s.Write(chunk, 0, chunk.Length);
            WriteInt(number, 0, (int)Crc32(chunk));
            s.Write(number, 0, 4);
        }

        private static void WriteInt(byte[] buffer, int at, int value)
        {
            buffer[at] = (byte)(value >> 24);
            buffer[at + 1] = (byte)(value >> 16);
            buffer[at + 2] = (byte)(value >> 8);
            buffer[at + 3] = (byte)value;
        }

        // The CRC-32 PNG chunks end with (polynomial 0xEDB88320), over the chunk type and data.
        private static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }
    }

    public static class ScreenCapture
    {
        private const int ScreenWidth = 720, ScreenHeight = 1280;

        public static Texture2D CaptureScreenshotAsTexture()
        {
            return new Texture2D(ScreenWidth, ScreenHeight) { name = "Screenshot" };
        }
    }
}
