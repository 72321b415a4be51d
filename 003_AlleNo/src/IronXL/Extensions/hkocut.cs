/*
 * Reads every entry from an hknztj source up front and keeps each entry's bytes in memory, so the
 * source is closed before any entry is used. The constructor calls wtrrvj until it returns null
 * and copies the data after each entry into a quyine. tfgbqm walks that buffered list through
 * quyind, and ytxtpb returns a new MemoryStream over one entry's bytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace IronXL.Extensions
{
    internal sealed class hkocut : hkocur
    {
        private List<quyine> ashthe;

        public hkocut(hknztj ziv)
        {
            ashthe = new List<quyine>();
            // Each quyine must be built right after its wtrrvj call, because it reads that entry's
            // data from the source's current position.
            for (;;)
            {
                hknzsi yqk = ziv.wtrrvj();
                if (yqk == null)
                {
                    break;
                }

                quyine thisk = new quyine(yqk, ziv);
                ashthe.Add(thisk);
            }

            ziv.Close();
        }

        public IEnumerator tfgbqm
        {
            get { return new quyind(ashthe); }
        }

        public Stream ytxtpb(hknzsi akin)
        {
            // The argument must be a quyine from this list; any other hknzsi makes the cast throw
            // InvalidCastException.
            return ((quyine) akin).grvlou();
        }

        public void ytxtpc()
        {
            ashthe = null;
        }

        internal class quyind : IEnumerator
        {
            private List<quyine>.Enumerator ukgadi;

            internal quyind(List<quyine> ziw)
            {
                ukgadi = ziw.GetEnumerator();
            }

            public bool MoveNext()
            {
                return ukgadi.MoveNext();
            }

            public object Current
            {
                get { return ukgadi.Current; }
            }

            public void Reset()
            {
                // Reset is not supported; to walk the list again, read tfgbqm, which builds a new
                // enumerator.
                throw new NotSupportedException();
            }
        }

        public class quyine : hknzsi
        {
            private byte[] tokmfj;

            public quyine(hknzsi zix, hknztj ziy) : base(zix.Name)
            {
                MemoryStream objhou;
                long mamaix = zix.mamajy;
                // A size of -1 gets a growable stream. A known size below the hkocwy limit gets a
                // stream pre-sized to it. Any larger size throws IOException before a byte is
                // read.
                if (mamaix == -1)
                {
                    objhou = new MemoryStream();
                }
                else if (mamaix < hkocwy.eudxrm(212))
                {
                    objhou = new MemoryStream((int) mamaix);
                }
                else
                {
                    throw new IOException(hkocxb.eudxrw("兪糸因糣整爠敍湹确整愠⁐桬∬汭瑟潥摰",
                        58464));
                }

                byte[] tynyh = new byte[hkocwy.eudxrm(168)];
                for (;;)
                {
                    int zep;
                    // Keeps reading until Read returns a count no greater than the
                    // hkocwy.eudxrm(1) value, and writes only the bytes actually read on each
                    // pass.
                    if ((zep = ziy.Read(tynyh, hkocwy.eudxrm(1), tynyh.Length)) > hkocwy.eudxrm(1))
                    {
                        objhou.Write(tynyh, hkocwy.eudxrm(1), zep);
                    }
                    else
                    {
                        break;
                    }
                }

                tokmfj = objhou.ToArray();
            }

            public Stream grvlou()
            {
                // Each call wraps the same array in a new stream at position 0, so separate
                // callers never share a read position.
                return new MemoryStream(tokmfj);
            }
        }
    }
}
