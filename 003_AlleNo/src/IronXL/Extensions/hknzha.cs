/*
 * A collection of hknzgb elements with its own encoding for hknzgj and hknzgx outputs: two fixed
 * header bytes, then each element in enumeration order, then two zero bytes. Any other output uses
 * the base class encoding.
 */
namespace IronXL.Extensions
{
    internal sealed class hknzha
        : hknzhz
    {
        public hknzha()
        {
        }

        internal hknzha(
            hknzgc elements,
            bool flag)
            : base(elements, flag)
        {
        }

        internal override void yqrfnx(hknzhw output)
        {
            // The runtime type test also matches subclasses of these two output kinds.
            if (output is hknzgj || output is hknzgx)
            {
                output.WriteByte((byte)48);
                output.WriteByte((byte)128);
                foreach (hknzgb item in this)
                    output.mweflk(item);
                output.WriteByte((byte)0);
                output.WriteByte((byte)0);
            }
            else
                base.yqrfnx(output);
        }

        public static readonly hknzha uqfjsf = new hknzha();
    }
}
