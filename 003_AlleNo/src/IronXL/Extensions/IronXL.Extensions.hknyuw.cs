/*
 * Builds a byte array, a parsed part, a descriptor and a string once in the constructor and
 * exposes each through a read-only property, while qjdljn instead calls hkocwy.eudxrm(5) on every
 * read.
 */
namespace IronXL.Extensions
{
    internal sealed class hknyuw : hknyuq
    {
        private readonly byte[] dataBytes;
        private readonly hknzbt primaryPart;
        private readonly hknzfe descriptor;
        private readonly string text;

        public hknyux qjdljn
        {
            get
            {
                return (hknyux)hkocwy.eudxrm(5);
            }
        }

        public byte[] qjdljo
        {
            get
            {
                return this.dataBytes;
            }
        }

        public hknzbt qjdljp
        {
            get
            {
                return this.primaryPart;
            }
        }

        public hknzfe qjdljq
        {
            get
            {
                return this.descriptor;
            }
        }

        public string qjdljr
        {
            get
            {
                return this.text;
            }
        }

        public hknyuw()
        {
            // The byte array is produced by hknzcr.abjeri from a new hknzbr, built from a resolved
            // string and the value hkocwy.eudxrm(35) returns.
            this.dataBytes = hknzcr.abjeri(new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 62771), hkocwy.eudxrm(323)), hkocwy.eudxrm(35)));
            hknzjc parsed = default(hknzjc);
            parsed = hknzjs.mppywu(hknzkg.nwhvvs(hkocxb.eudxrw("", 57938), hkocwy.eudxrm(325)));
            this.primaryPart = parsed.wjbmgl;
            // The descriptor takes all four members of the parsed result, so its first member is
            // the same wjbmgl value that primaryPart holds.
            this.descriptor = new hknzfe(parsed.wjbmgl, parsed.wjbmgm, parsed.wjbmgn, parsed.wjbmgo);
            this.text = hknzkg.nwhvvs(hkocxb.eudxrw("", 60670), hkocwy.eudxrm(324));
        }
    }
}
