/*
 * Keeps a given owner alongside a stream, a byte buffer and a pending flag.
 */
using System.IO;

namespace AlleNo.Extensions
{
    internal sealed class qqyogy : qqyogl
    {
        private const int BufferSize = 4096;

        private qqyofm owner;

        private Stream stream;

        private byte[] buffer;

        private bool pending;

        public qqyogy(qqyofm owner)
        {
            this.owner = owner;
            // The buffer length comes from qqytdz.bvtfwh(950), not from a literal.
            buffer = new byte[qqytdz.bvtfwh(950)];
        }

        public override void lvrrhw()
        {
            // pending becomes true exactly when qqytdz.bvtfwh(0) returns nonzero.
            pending = (qqytdz.bvtfwh(0) != 0);
        }
    }
}
