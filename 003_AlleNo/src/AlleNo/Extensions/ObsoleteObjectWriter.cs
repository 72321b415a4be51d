/*
 * Writes any object through this fkgjvl writer by runtime type: null via qtvlou, fkgjtv by writing
 * itself, fkgjtq after conversion with ygyvhs; any other type throws IOException.
 */
using System;
using System.IO;

namespace AlleNo.Extensions {
    internal sealed class ObsoleteObjectWriter : fkgjvl
    {
        [Obsolete("Use version taking an Asn1Encodable arg instead")]
        public override void qtvlow(object obj)
        {
            if (obj == null)
            {
                qtvlou();
                return;
            }

            // This check runs before the fkgjtq one, so an object of both types is written
            // directly, without conversion.
            if (obj is fkgjtv encodable)
            {
                encodable.ysxhwe(this);
                return;
            }

            if (obj is fkgjtq convertible)
            {
                convertible.ygyvhs().ysxhwe(this);
                return;
            }

            throw new IOException(fkgjxv.ueyice(fkgozf.fmodpk(101572), fkgozg.fmodpn(1167)));
        }
    }
}
