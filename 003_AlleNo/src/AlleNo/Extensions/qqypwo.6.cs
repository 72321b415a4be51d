/*
 * Declares three private delegate shapes and two nested helper classes for the partial struct
 * qqypwo. ajcfgc, a subclass of ajcfgb, is built either from an explicit key, callback, flags and
 * options, or by copying the fields of another ajcfgb. ajcfgd holds an owner and two keys, and its
 * taecok method runs a value through the owner.
 */
using System.Runtime.CompilerServices;
using qqypxo;
using qqyqfp;

namespace AlleNo.Extensions
{
    internal partial struct qqypwo
    {
        private delegate bool ajcfft(qqypzr value, qqyqaz first, qqyqaz second, bool flag, out qqypzr result, qqypwv context);

        private delegate qqypzr ajcffv(qqypwo owner, qqypxm source, qqypxq kind, qqypzr left, qqypzr right);

        private delegate qqypzr ajcffw(qqypwo owner, qqypxm source, qqypxq kind, qqypzr value);

        private sealed class ajcfgc : ajcfgb
        {
            private readonly qqypxi flags;
            private readonly qqyqaz key;

            public ajcfgc(qqyqaz key, ajcffw callback, qqypxi flags, qqypxl options)
            {
                xcvnnb = qqypwj.dcuyxu;
                xcvnnd = 0;
                xcvnnc = default(qqypxg);
                xcvnnf = options;
                this.flags = flags;
                this.key = key;
                xcvnne = callback;
            }

            public ajcfgc(qqypwo owner, ajcfgb source)
            {
                xcvnnb = source.xcvnnb;
                xcvnnc = source.xcvnnc;
                xcvnnf = source.xcvnnf;
                xcvnne = source.xcvnne;
                xcvnnd = source.xcvnnd;
                // A key is derived with bsydpg only when the copied xcvnnb differs from
                // qqypwj.dcuyxu; otherwise it stays null. Flags are cleared, so vjedwo and vjedwp
                // report false for every copy.
                key = xcvnnb != qqypwj.dcuyxu ? qqypwo.bsydpg(xcvnnb) : null;
                flags = default(qqypxi);
            }

            /// <summary>
            /// The first constructor sets xcvnnb to dcuyxu, so this returns false for those
            /// instances and can be true only for copies.
            /// </summary>
            public bool vjedwn() => xcvnnb != qqypwj.dcuyxu;

            public bool vjedwo() => flags != 0;

            /// <summary>
            /// Tests only the flag bit with value 4; for example, flags 5 gives true and flags 3
            /// gives false.
            /// </summary>
            public bool vjedwp() => ((int) flags & 4) != 0;

            public qqyqaz vjedwq() => key;
        }

        public enum ajcffx
        {
            cbdyvn,
            cbdyvo,
            cbdyvp
        }

        private sealed class ajcfgd
        {
            public qqypwo xtqnvf;

            public qqyqaz xtqnvg;

            public qqyqaz xtqnvh;

            internal qqypzr taecok(qqypzr value)
            {
                qqypzr result = xtqnvf.bsydoi(value, xtqnvg);
                // When the two keys differ, the converted result is wrapped by qqypxp.hbumjy with
                // kind ybarwg and the first key; when they match, it is returned unwrapped.
                if (xtqnvg != xtqnvh)
                {
                    return qqypxp.hbumjy(qqypxq.ybarwg, xtqnvg, result);
                }

                return result;
            }
        }
    }
}
