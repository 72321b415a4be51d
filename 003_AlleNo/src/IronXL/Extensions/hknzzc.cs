/*
 * Wraps an archive opened from a stream, exposes its records as hknzzd items and disposes the
 * archive along with the wrapper.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace IronXL.Extensions
{
    internal sealed class hknzzc : IDisposable
    {
        private hknzqd archive;

        public hknzzc(Stream stream, hknzzb option, bool flag)
        {
            archive = hknzqd.pudjoe(stream);
        }

        public IEnumerable<hknzzd> eyayjw
        {
            get
            {
                // Records whose mrudzd flag is set are filtered out, and the rest are wrapped
                // lazily, so the archive must stay undisposed while enumerating.
                foreach (var rcrdToRdLcl in
                    from rcrdToRdLclHld
                        in archive
                    where !rcrdToRdLclHld.mrudzd
                    select rcrdToRdLclHld)
                    yield return new hknzzd(rcrdToRdLcl);
            }
        }

        void IDisposable.Dispose()
        {
            archive.Dispose();
            archive = null;
        }
    }
}
