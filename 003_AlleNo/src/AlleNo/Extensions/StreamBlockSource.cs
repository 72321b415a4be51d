using System.IO;

namespace AlleNo.Extensions
{
    internal sealed class StreamBlockSource : fkgjzt
    {
        public StreamBlockSource(fkgjyu owner)
        {
            this.owner = owner;
            this.buffer = new byte[fkgozg.fmodpn(959)];
        }

        public override void xsrhel()
        {
            // Reset only clears the finished flag; the stream, buffer and owner fields are left
            // unchanged.
            this.finished = fkgozg.fmodpn(0) != 0;
        }

        private const int BufferSize = 4096;

        private fkgjyu owner;

        private Stream stream;

        private byte[] buffer;

        private bool finished;
    }
}
