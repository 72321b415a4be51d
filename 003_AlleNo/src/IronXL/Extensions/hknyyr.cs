/*
 * Reads license XML through an hknyyw backed by an hknyyi and evaluates the first entry it yields.
 * Evaluation runs in a fixed order: signature handling against rqibto, then the expiry date, then
 * each constraint entry. The first failing step decides the result. wqcwqz turns that result into
 * a bool and returns false on empty input, no entries, or any exception. wqcwra instead passes the
 * result to hknzal.gbclgq and then returns the parsed license.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IronXL.Extensions
{
    internal sealed class hknyyr
    {
        private string verificationKey;
        public string rqibto
        {
            get
            {
                return verificationKey;
            }
            set
            {
                verificationKey = value;
            }
        }
        public hknyyr()
        {
        }

        /// <summary>
        /// An empty string returns false without being parsed. Any exception thrown while reading
        /// or evaluating is caught and also yields false.
        /// </summary>
        public bool wqcwqz(string xmlString)
        {
            int num;
            if (xmlString == null)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            bool flag = (uint)num != 0;
            if (flag)
            {
                throw new ArgumentNullException("xmlString");
            }
            bool flag2 = xmlString.Length > 0;
            if (flag2)
            {
                try
                {
                    hknyyw reader = new hknyyw(new hknyyi());
                    reader.yuxufd(xmlString);
                    bool flag3 = reader.pmnbwf.Count > 0;
                    if (flag3)
                    {
                        // Only the first parsed entry is evaluated. Entries after it are ignored.
                        return this.Evaluate(reader, reader.pmnbwf[0], null, null).nsbuiw();
                    }
                }
                catch (Exception)
                {
                }
            }

            return false;
        }

        /// <summary>
        /// Unlike wqcwqz, nothing is caught here. A payload with no entries throws
        /// hknzal.wpybps.nsbuix(null), and a first entry that is not an hknyys throws
        /// InvalidCastException.
        /// </summary>
        public hknyys wqcwra(string payload, Type type = null, object context = null)
        {
            bool flag = payload == null;
            if (flag)
            {
                throw new ArgumentNullException("payload");
            }
            hknyyw reader = new hknyyw(new hknyyi());
            reader.yuxufd(payload);
            IList<hknzas> entries = reader.pmnbwf;
            bool flag2 = entries.Count == 0;
            if (flag2)
            {
                throw hknzal.wpybps.nsbuix(null);
            }

            hknyys license = (hknyys)entries[0];
            hknzal.gbclgq(this.Evaluate(reader, license, type, context));
            return license;
        }

        /// <summary>
        /// A missing verification key returns wpybpw when pmnbwd is set. A failed or throwing
        /// hknyuz check returns wpybpu. A key that is set while pmnbwd is false also returns
        /// wpybpu.
        /// </summary>
        private hknzak Evaluate(hknyyw reader, hknzas entry, Type type = null, object context = null)
        {
            bool pmnbwd = reader.pmnbwd;
            if (pmnbwd)
            {
                bool flag3 = string.IsNullOrEmpty(this.verificationKey);
                if (flag3)
                {
                    return hknzal.wpybpw;
                }
                hknyuz verifier = new hknyuz();
                try
                {
                    bool flag4 = !verifier.wutput(this.verificationKey, reader.pmnbwb, reader.pmnbwc);
                    if (flag4)
                    {
                        return hknzal.wpybpu;
                    }
                }
                catch (Exception)
                {
                    return hknzal.wpybpu;
                }
            }
            else
            {
                bool flag5 = !string.IsNullOrEmpty(this.verificationKey);
                if (flag5)
                {
                    return hknzal.wpybpu;
                }
            }

            // Both sides are UTC dates, so a license expiring on a given day still passes
            // throughout that day and fails from the next day on.
            bool flag6 = entry.xdhnxx != null;
            if (flag6)
            {
                DateTime date = DateTime.UtcNow.Date;
                bool flag7 = date > entry.xdhnxx.Value.ToUniversalTime().Date;
                if (flag7)
                {
                    return hknzal.wpybpv;
                }
            }

            // With no constraint entries, the result is wpybpp straight away.
            bool flag8 = entry.xdhnyf.Count <= 0;
            hknzak result;
            if (flag8)
            {
                result = hknzal.wpybpp;
            }
            else
            {
                hknyvr environment = hknywi.kytmnu.iblrft;
                using (IEnumerator<hknyyh> enumerator = entry.xdhnyf.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        hknyyh current = enumerator.Current;
                        // A constraint without its own ukjdfo is given the license's xdhnxu. This
                        // changes the entry object itself, not a copy.
                        bool flag9 = string.IsNullOrEmpty(current.ukjdfo);
                        if (flag9)
                        {
                            current.ukjdfo = entry.xdhnxu;
                        }
                        hknyyg outcome = current.ydhxmg(environment, type, context);
                        hknzak check = hknzak.nsbuit(current, outcome);
                        // The first check whose nsbuiw() is true is returned, and later
                        // constraints are not evaluated. If none qualifies, the result is wpybpp.
                        bool flag10 = check.nsbuiw();
                        if (flag10)
                        {
                            result = check;
                            return result;
                        }
                    }
                }

                result = hknzal.wpybpp;
            }

            return result;
        }
    }
}
