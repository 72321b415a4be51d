/*
 * Named lookup scope that resolves keys through an optional parent first and falls back to its own
 * base-class lookup. For three of the lookups it then tags the item it found with itself through
 * ydhxmd. It also forwards reports to a shared hknyxq obtained from hknywi.kytmnu, adding its own
 * name as the last argument, and can be switched off so that reports are dropped.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;
using System.Dynamic;

namespace IronXL.Extensions
{
    internal sealed class hknyyf : hknyyi, hknyvv
    {
        private hknywa parent;
        private string name;
        public string wclroh
        {
            get { return name; }
        }

        private bool enabled = true;

        public hknyyf(hknywa parent, string name)
        {
            this.parent = parent;
            this.name = name;
        }

        public override hknzam xlqdrj(string key)
        {
            // The parent wins: a key the parent resolves is returned even if base also has it.
            // ydhxmd is called with no null check here, unlike in xlqdri, so one of the two
            // sources is expected to return a result.
            hknzam result = parent != null ? parent.xlqdrj(key) : null;
            if (result == null)
            {
                result = base.xlqdrj(key);
            }

            result.ydhxmd(this);

            return result;
        }

        public override hknzan xlqdrk(string key)
        {
            hknzan result = parent != null ? parent.xlqdrk(key) : null;
            if (result == null)
            {
                result = base.xlqdrk(key);
            }

            result.ydhxmd(this);

            return result;
        }

        public override hknyyh xlqdri(string key)
        {
            hknyyh result = parent != null ? parent.xlqdri(key) : null;
            if (result == null)
            {
                result = base.xlqdri(key);
            }

            if (result != null)
            {
                result.ydhxmd(this);
            }

            return result;
        }

        public override hknywc wjfklt(string key)
        {
            // Same parent-first order, but the result is returned without being tagged through
            // ydhxmd.
            hknywc result = parent != null ? parent.wjfklt(key) : null;
            if (result == null)
            {
                return base.wjfklt(key);
            }

            return result;
        }

        public void wjfklp()
        {
            // While disabled, wjfklr drops reports silently until wjfklq enables them again.
            enabled = false;
        }

        public void wjfklq()
        {
            enabled = true;
        }

        public void wjfklr(hknyvw aayx, params object[] aayy)
        {
            if (!enabled)
            {
                return;
            }

            // This is a hard cast: a service of another type throws InvalidCastException, while a
            // null service just drops the report.
            var reporter = (hknyxq)hknywi.kytmnu.yewtlx(typeof(hknyxq));
            if (reporter == null)
            {
                return;
            }

            // Copies the caller's arguments so the params array is left unchanged; for example, a
            // call with (a, b) is forwarded as (a, b, name).
            var arguments = new List<object>(aayy);
            arguments.Add(wclroh);

            ((hknyvv)reporter).wjfklr(aayx, arguments.ToArray());
        }
    }
}
