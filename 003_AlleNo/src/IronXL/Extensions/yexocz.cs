/*
 * Keeps event-related state in public fields: an EventInfo, flags, a yexogo, two yexodf links and
 * a yexobe. It adds an isSet flag behind xhciqi and a vsdwet accessor for yeyinw.
 */
using System.Reflection;
namespace IronXL.Extensions
{
    internal sealed class yexocz : yexods
    {
        public EventInfo yeyinq;
        public bool yeyinr;
        public bool yeyins;
        public yexogo yeyint;
        public yexodf yeyinu;
        public yexodf yeyinv;
        public yexobe yeyinw;
        bool isSet;
        public bool xhciqi
        {
            get
            {
                return isSet;
            }
            set
            {
                this.isSet = value;
            }
        }

        public yexobe vsdwet()
        {
            return this.yeyinw;
        }
    }
}
