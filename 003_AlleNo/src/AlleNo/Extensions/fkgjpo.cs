/*
 * Turns an instance into bytes and combines it with an fkgjpe value. Both methods check xajfyj
 * first: when it holds, irkiza yields one zero byte and irkizf returns the instance unchanged.
 */
using System;

namespace AlleNo.Extensions;

internal abstract class fkgjpo : fkgjpn
{
    protected internal abstract bool utgvxs { get; }

    protected internal fkgjpo(fkgjpg anv, fkgjpk anw, fkgjpk anx, bool any)
        : base(anv, anw, anx, any)
    {
    }

    public override byte[] irkiza()
    {
        if (xajfyj)
        {
            return new byte[1];
        }
        // Each field is encoded at the same length, so the output is one tag byte followed by one
        // or two fields of equal width.
        int length = fkgjww.ifakey(obpdtx);
        byte[] first = fkgjww.ifakez(xajfyh.huxdem(), length);
        byte[] result;
        // The one-field form holds utgvxs in its tag byte instead of a second field.
        if (obpdtz)
        {
            result = new byte[1 + first.Length];
            result[0] = (byte)(utgvxs ? fkgozg.fmodpn(6) : fkgozg.fmodpn(5));
        }
        else
        {
            byte[] second = fkgjww.ifakez(xajfyi.huxdem(), length);
            result = new byte[1 + first.Length + second.Length];
            result[0] = (byte)fkgozg.fmodpn(7);
            second.CopyTo(result, 1 + first.Length);
        }
        first.CopyTo(result, 1);
        return result;
    }

    public override fkgjpn irkizf(fkgjpe bfdx)
    {
        // A negative nbydwh is rejected before the xajfyj check, so it throws even then.
        if (bfdx.nbydwh < 0)
        {
            throw new ArgumentException(fkgjxv.ueyice(fkgozf.fmodpk(129774), fkgozg.fmodpn(1156)), fkgjxv.ueyice(fkgozf.fmodpk(129629), fkgozg.fmodpn(2281)));
        }
        if (xajfyj)
        {
            return this;
        }
        if (bfdx.nbydwh == 0)
        {
            return obpdtw.smdgmi;
        }
        // Only a positive nbydwh reaches jqnfmb and xklnwu.
        jqnfmb();
        return obpdua.xklnwu(this, bfdx, obpdub);
    }
}
