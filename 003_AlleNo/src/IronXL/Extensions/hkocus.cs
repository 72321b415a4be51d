/*
 * Adapts one hknzsx object to hkocur by forwarding enumeration and stream lookup to it, while
 * ytxtpc forwards to its rpgtle method.
 */
using System.Collections;
using System.IO;

namespace IronXL.Extensions
{
    internal sealed class hkocus : hkocur
    {
        /// <summary>
        /// Set once by the constructor and may be null; in that case tfgbqm and ytxtpb throw
        /// InvalidDataException and ytxtpc does nothing.
        /// </summary>
        private hknzsx ueeutu;

        public hkocus(hknzsx ziu)
        {
            ueeutu = ziu;
        }

        public void ytxtpc()
        {
            if (ueeutu != null)
            {
                ueeutu.rpgtle();
            }
        }

        public IEnumerator tfgbqm
        {
            get
            {
                if (ueeutu == null)
                {
                    throw new InvalidDataException(hkocxb.eudxrw("美玼兪糸犐梌砞敍湹兢浔汭獚潨汯杬獠潨浰砞畯⁘杬楤沠",
                        61242));
                }

                return ueeutu.GetEnumerator();
            }
        }

        public Stream ytxtpb(hknzsi akim)
        {
            if (ueeutu == null)
            {
                throw new InvalidDataException(hkocxb.eudxrw("美玼兪糸the牣整湯整潇捦整䀠扯敪瑣⁯楨獳⁯畮汬畛",
                    61148));
            }

            return ueeutu.rpgtlh(akim);
        }
    }
}
