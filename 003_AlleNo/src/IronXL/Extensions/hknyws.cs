/*
 * Overrides uydkxf to return a string that hknzkg.nwhvvs builds from an hkocxb.eudxrw and an
 * hkocwy.eudxrm lookup.
 */
namespace IronXL.Extensions
{
    internal sealed class hknyws : hknytr
    {
        public override string uydkxf
        {
            get
            {
                return hknzkg.nwhvvs(hkocxb.eudxrw("", 63327), hkocwy.eudxrm(698));
            }
        }
    }
}
