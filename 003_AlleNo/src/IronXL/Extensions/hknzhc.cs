/*
 * Tagged wrapper around one object, uqfjsc. For hknzgj or hknzgx outputs it writes a header
 * through jsvbhi(160, uqfjsa), then a 128 byte, then the content, then two zero bytes. Other
 * outputs fall back to the base encoding. The content is left out entirely when fwlbis() is true.
 */
using System.Collections;
using System.Collections.Generic;
namespace IronXL.Extensions
{
    internal sealed class hknzhc
        : hknzid
    {
        public hknzhc(bool explicitly, int tagNumber, hknzgb obj)
            : base(explicitly, tagNumber, obj)
        {
        }

        internal override void yqrfnx(hknzhw output)
        {
            if (output is hknzgj || output is hknzgx)
            {
                output.jsvbhi(160, uqfjsa);
                output.WriteByte((byte)128);
                if (!fwlbis())
                {
                    // When uqfjsb is false, the wrapped object's elements are written one by one
                    // rather than the object itself. The object must be an hknzgh, hknzgl or
                    // hknzgn; any other type throws the exception built by hknzcs.tgqipj.
                    if (!uqfjsb)
                    {
                        System.Collections.IEnumerable enumerable;
                        if (uqfjsc is hknzgh)
                        {
                            // An hknzgh that is not already an hknzgv is rebuilt as one from
                            // fytivg(), so that it can be enumerated.
                            if (uqfjsc is hknzgv)
                                enumerable = (hknzgv)uqfjsc;
                            else
                                enumerable = new hknzgv(((hknzgh)uqfjsc).fytivg());
                        }
                        else if (uqfjsc is hknzgl)
                            enumerable = (hknzgl)uqfjsc;
                        else if (uqfjsc is hknzgn)
                            enumerable = (hknzgn)uqfjsc;
                        else
                            throw hknzcs.tgqipj(uqfjsc.GetType().Name);

                        foreach (hknzgb item in enumerable)
                            output.mweflk(item);
                    }
                    else
                    {
                        output.mweflk(uqfjsc);
                    }
                }
                output.WriteByte((byte)0);
                output.WriteByte((byte)0);
            }
            else
                base.yqrfnx(output);
        }
    }
}
