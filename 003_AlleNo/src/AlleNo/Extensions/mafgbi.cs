/*
 * Stores the given output object and allocates a byte buffer on construction, alongside an input
 * stream field and a finished flag; xvqewp clears that flag.
 */
using System.IO;

namespace AlleNo.Extensions
{
    internal sealed class mafgbi : mafgav
    {
        private const int BufferSize = 4096;

        private maffzw output;

        private Stream input;

        private byte[] buffer;

        private bool finished;

        public mafgbi(maffzw output)
        {
            this.output = output;
            // The buffer length comes from maflmq.lhgaqa(911), not from BufferSize.
            buffer = new byte[maflmq.lhgaqa(911)];
        }

        public override void xvqewp()
        {
            finished = false;
        }
    }
}
