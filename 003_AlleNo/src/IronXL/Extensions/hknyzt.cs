/*
 * Hands out a new hknyzs, typed as hknyvp, each time mfpafg is called; the class is otherwise
 * defined by its base hknyvo<hknyzr> and the hknyvn interface.
 */
using IronXL;

namespace IronXL.Extensions
{
    internal sealed class hknyzt : hknyvo<hknyzr>, hknyvn
    {
        public hknyvp mfpafg()
        {
            return new hknyzs();
        }
    }
}
