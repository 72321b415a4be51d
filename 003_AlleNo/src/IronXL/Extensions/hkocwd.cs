/*
 * Writes a part into an hknztm output stream. It names an entry from the part's toikyc.uxunjv,
 * passes it to tpdvgb, writes the base class output and then hkocvl.dvudsu output, and finishes
 * with tpdvgc.
 */
using System;
using System.IO;

namespace IronXL.Extensions
{
    sealed internal class hkocwd : hkocwc
    {
        public override bool ypjyjh(hkocvc part, Stream output)
        {
            var archive = output as hknztm;
            if (archive == null)
            {
                throw new ArgumentException("\x1BAA\x18EC\x5E38\x7BC6\xD088");
            }
            var entry = new hknzsi(hkocvy.iicaqk(part.toikyc.uxunjv.ToString()));
            try
            {
                archive.tpdvgb(entry);
                base.ypjyjh(part, output);
                hkocvl.dvudsu(bylqbu, output);
                archive.tpdvgc();
            }
            catch (IOException error)
            {
                // An IOException surfaces as hkocup carrying only its message, while any other
                // exception yields false instead of propagating.
                throw new hkocup(error.Message);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
