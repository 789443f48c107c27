// Stand-in for zlib.net's zlib.ZOutputStream (the real library can't be had here):
// writes zlib (RFC 1950) compressed data to the given stream through DotNetZip's ZlibStream.
using System.IO;
using Ionic.Zlib;

namespace zlib
{
    public class ZOutputStream : Stream
    {
        private readonly ZlibStream _zlib;

        public ZOutputStream(Stream output, int level)
        {
            // Passing true leaves output open when this stream closes; zlib.net's ZOutputStream
            // closes the underlying stream in its Close.
            _zlib = new ZlibStream(output, CompressionMode.Compress, (CompressionLevel)level, true);
        }

        public override bool CanRead => false;
        public override bool CanSeek => false;
        public override bool CanWrite => true;
        public override long Length => throw new System.NotSupportedException();
        public override long Position { get => throw new System.NotSupportedException(); set => throw new System.NotSupportedException(); }

        public override void Write(byte[] buffer, int offset, int count) => _zlib.Write(buffer, offset, count);

        public override void Flush() => _zlib.Flush();

        public override void Close()
        {
            _zlib.Close();
            base.Close();
        }

        public override int Read(byte[] buffer, int offset, int count) => throw new System.NotSupportedException();
        public override long Seek(long offset, SeekOrigin origin) => throw new System.NotSupportedException();
        public override void SetLength(long value) => throw new System.NotSupportedException();
    }
}
