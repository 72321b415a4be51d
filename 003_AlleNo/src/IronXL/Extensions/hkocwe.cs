/*
 * Copies a part's content into an hknztm stream as one archive entry. When the part's vuafvh flag
 * is set, it then passes vuafvg and a value derived from the part's toikyc to mjotqu on the same
 * archive. Output of any other stream type is logged and rejected with hkocup. An IOException
 * while writing is logged and returns false, which also skips the mjotqu step.
 */
using IronXL;
using System.IO;

namespace IronXL.Extensions
{
    sealed internal class hkocwe : hkocvv
    {
        private static hkobpw logger = hkobpv.uylvcr(typeof(hkocwe));
        public bool ypjyjh(hkocvc part, Stream output)
        {
            if (!(output is hknztm))
            {
                logger.jagbjz(hkocwy.eudxrm(22), string.Concat("Unexpected output stream type: ", output.GetType().Name));
                throw new hkocup("\x3C98\x2CA7\x52E6\x9CDC/\x71AD\x51E5\x87C0\x02EB");
            }
            
            var archive = (hknztm)output;
            var entry = new hknzsi(hkocvy.iicaqk(part.toikyc.uxunjv.OriginalString));
            
            try
            {
                archive.tpdvgb(entry);
                var source = part.gqbqlc();
                var buffer = new byte[hkocvy.dqhtjs];
                int read;
                // Copies in chunks of up to hkocvy.dqhtjs bytes until Read returns 0.
                while ((read = source.Read(buffer, 0, buffer.Length)) != 0)
                {
                    archive.Write(buffer, 0, read);
                }
                archive.tpdvgc();
            }
            catch (IOException error)
            {
                var name = part.toikyc;
                logger.jagbjz(hkocwy.eudxrm(22), string.Concat("Failed to save part ", name == null ? null : name.ToString(), "."), error);
                return false;
            }
            if (part.vuafvh)
            {
                var relationships = hkocvj.carmop(part.toikyc);
                this.mjotqu(part.vuafvg, relationships, archive);
            }
            return true;
        }
    }
}
