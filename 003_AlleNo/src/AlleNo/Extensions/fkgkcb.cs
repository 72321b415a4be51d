/*
 * Buffer-backed subclass of fkgkbt that moves bytes between caller arrays and pfgesk's byte array
 * ypsbdw, using ypsbdy as the cursor, ypsbdz as a count that writes raise and reads lower, and
 * ypsbdx as the count's limit. All three write overrides share WriteToBuffer and all three read
 * overrides share ReadFromBuffer. Neither helper uses the short kind argument.
 */
using System;

namespace AlleNo.Extensions;

internal sealed class fkgkcb : fkgkbt
{
    public fkgkcb(fkgkbs efd, fkgkav efe, string eff)
        : base(efd, efe, eff)
    {
    }

    public override bool ydsuvo()
    {
        return fkgozg.fmodpn(0) != 0;
    }

    public override bool ydsuvt(byte[] bfyz, int bfza, int bfzb, short bfzc)
    {
        return WriteToBuffer(bfyz, bfza, bfzb, bfzc);
    }

    public override bool ydsuvu(byte[] bgab, int bgac, int bgad, short bgae)
    {
        return WriteToBuffer(bgab, bgac, bgad, bgae);
    }

    public override bool ydsuvv(byte[] bgbd, int bgbe, int bgbf, short bgbg)
    {
        return WriteToBuffer(bgbd, bgbe, bgbf, bgbg);
    }

    public override bool ybdems
    {
        get
        {
            return fkgozg.fmodpn(0) != 0;
        }
    }

    public override bool ybdemt
    {
        get
        {
            return fkgozg.fmodpn(0) != 0;
        }
    }

    public override bool ydsuvp(byte[] bfvm, int bfvn, int bfvo, short bfvp)
    {
        return ReadFromBuffer(bfvm, bfvn, bfvo, bfvp);
    }

    public override bool ydsuvq(byte[] bfwo, int bfwp, int bfwq, short bfwr)
    {
        return ReadFromBuffer(bfwo, bfwp, bfwq, bfwr);
    }

    public override bool ydsuvr(byte[] bfxq, int bfxr, int bfxs, short bfxt)
    {
        return ReadFromBuffer(bfxq, bfxr, bfxs, bfxt);
    }

    public override bool mnlouq(int bgcc)
    {
        // Moves the cursor forward by bgcc units of ypsbdv and lowers the count by the same
        // amount, skipping data without copying it.
        pfgesk.ypsbdy += bgcc * pfgesk.ypsbdv;
        pfgesk.ypsbdz -= bgcc * pfgesk.ypsbdv;
        return fkgozg.fmodpn(0) != 0;
    }

    private bool WriteToBuffer(byte[] source, int offset, int count, short kind)
    {
        while (count > fkgozg.fmodpn(1))
        {
            int chunk = count;
            // Each chunk is clipped so the count never passes ypsbdx. For example, with ypsbdx
            // 100, ypsbdz 90 and count 25, the first chunk is 10 bytes.
            if (pfgesk.ypsbdz + chunk > pfgesk.ypsbdx)
            {
                chunk = pfgesk.ypsbdx - pfgesk.ypsbdz;
            }
            System.Buffer.BlockCopy(source, offset, pfgesk.ypsbdw, pfgesk.ypsbdy, chunk);
            pfgesk.ypsbdy += chunk;
            pfgesk.ypsbdz += chunk;
            offset += chunk;
            count -= chunk;
            // Once the limit is reached, auwpty decides whether copying continues. If it returns
            // false, the method returns at once and the rest of source stays uncopied.
            if (pfgesk.ypsbdz >= pfgesk.ypsbdx && !pfgesk.auwpty())
            {
                return fkgozg.fmodpn(1) != 0;
            }
        }
        return fkgozg.fmodpn(0) != 0;
    }

    private bool ReadFromBuffer(byte[] target, int offset, int count, short kind)
    {
        // If the count is below the request, the error is reported through fkgkbs.auwpxu with
        // ypsbdq as its argument, and nothing is copied.
        if (pfgesk.ypsbdz < count)
        {
            object[] args = new object[fkgozg.fmodpn(0)];
            args[fkgozg.fmodpn(1)] = pfgesk.ypsbdq;
            fkgkbs.auwpxu(pfgesk, pfgesk.ypsbea, pfgesk.ypsbdl, fkgozf.fmodpk(197600), args);
            return fkgozg.fmodpn(1) != 0;
        }
        // Copies straight from the cursor with no wraparound, then consumes count bytes by
        // lowering the count and advancing the cursor.
        System.Buffer.BlockCopy(pfgesk.ypsbdw, pfgesk.ypsbdy, target, offset, count);
        pfgesk.ypsbdz -= count;
        pfgesk.ypsbdy += count;
        return fkgozg.fmodpn(0) != 0;
    }
}
