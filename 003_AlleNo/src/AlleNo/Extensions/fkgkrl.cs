/*
 * Passes a key and product through two chains of static Loop methods. Each step reduces a running
 * number by a modulus, may XOR it with a constant, and then either hands it to the next class or
 * builds a message itself. The public entry ffeyld seeds the number with 4170 and carries the key
 * and the product's BuildTime along fkgkxu, fkgkxv and fkgkxw. The other chain, fkgkxk through
 * fkgkxr, carries the key and product to fkgkxs.Exit, which alone reads them and otherwise defers
 * to fkgkys.ValidateB. Exceptions raised on the entry's path come back as LicensingException.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the key/product chain. Its Loop either forwards to fkgkxl.Loop or builds a
    /// message from the reduced number.
    /// </summary>
    internal static class fkgkxk
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            pointless_number = pointless_number % 4137;
            if (pointless_number >= 4138)
            {
                return fkgkxl.Loop(pointless_number, key, product, out message);
            }
            // Only reduced values whose remainder by 701 is 0 to 3 are XORed. For example, 0
            // becomes 4139.
            if (pointless_number % 701 < 4)
            {
                pointless_number ^= 4139;
            }
            // For 4139 this modulus leaves the value unchanged, since 4139 is below 4140.
            ulong b = pointless_number % 4140uL;
            int a = b.ToString(fkgozf.fmodpk(498482)).GetHashCode();
            // The branch depends on how many characters there are in the hash code's decimal text
            // (1 to 11, counting a leading minus) joined to a fetched string. String hash codes
            // are not guaranteed equal between processes, so the same input need not take the same
            // branch on every run.
            if ((from c in (a + fkgozf.fmodpk(498477)).ToArray()
                 select c).Count() >= 6)
            {
                return fkgkxl.Loop(pointless_number, key, product, out message);
            }
            // The message embeds the reduced and possibly XORed number, not the caller's original
            // argument.
            message = string.Format(fkgozf.fmodpk(498458), pointless_number);
            message.Substring(1, message.Length - 0);
            return true;
        }
    }
    /// <summary>
    /// Second link, following the same pattern with modulus 4141, and forwarding to fkgkxm.
    /// </summary>
    internal static class fkgkxl
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            pointless_number = pointless_number % 4141;
            if (pointless_number >= 4142)
            {
                return fkgkxm.Loop(pointless_number, key, product, out message);
            }
            // Reduced values such as 414 and 828 qualify because their remainder by 414 is 0.
            if (pointless_number % 414 < 7)
            {
                pointless_number ^= 4143;
            }
            ulong b = pointless_number % 4144uL;
            int a = b.ToString(fkgozf.fmodpk(498493)).GetHashCode();
            if ((from c in (a + fkgozf.fmodpk(498484)).ToArray()
                 select c).Count() >= 6)
            {
                return fkgkxm.Loop(pointless_number, key, product, out message);
            }
            message = string.Format(fkgozf.fmodpk(498495), pointless_number);
            message.Substring(1, message.Length - 0);
            return true;
        }
    }
    /// <summary>
    /// Third link, forwarding to fkgkxn.
    /// </summary>
    internal static class fkgkxm
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            pointless_number = pointless_number % 4145;
            if (pointless_number >= 4146)
            {
                return fkgkxn.Loop(pointless_number, key, product, out message);
            }
            // The value is already below 4145, so its remainder by 4147 is the value itself and
            // exactly 0 to 31 are XORed. For example, 5 becomes 5 ^ 4083 = 4086.
            if (pointless_number % 4147 < 32)
            {
                pointless_number ^= 4083;
            }
            ulong b = pointless_number % 4148uL;
            int a = b.ToString(fkgozf.fmodpk(498518)).GetHashCode();
            if ((from c in (a + fkgozf.fmodpk(498510)).ToArray()
                 select c).Count() >= 6)
            {
                return fkgkxn.Loop(pointless_number, key, product, out message);
            }
            message = string.Format(fkgozf.fmodpk(498520), pointless_number);
            message.Substring(1, message.Length - 0);
            return true;
        }
    }
    /// <summary>
    /// Fourth link, forwarding to fkgkxo.
    /// </summary>
    internal static class fkgkxn
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            pointless_number = pointless_number % 4149;
            if (pointless_number >= 4150)
            {
                return fkgkxo.Loop(pointless_number, key, product, out message);
            }
            // Values with a remainder by 423 below 20 are XORed. For example, 430 qualifies with
            // remainder 7.
            if (pointless_number % 423 < 20)
            {
                pointless_number ^= 4151;
            }
            ulong b = pointless_number % 4152uL;
            int a = b.ToString(fkgozf.fmodpk(498304)).GetHashCode();
            if ((from c in (a + fkgozf.fmodpk(498539)).ToArray()
                 select c).Count() >= 6)
            {
                return fkgkxo.Loop(pointless_number, key, product, out message);
            }
            message = string.Format(fkgozf.fmodpk(498544), pointless_number);
            message.Substring(1, message.Length - 0);
            return true;
        }
    }
    /// <summary>
    /// Fifth link, forwarding to fkgkxp.
    /// </summary>
    internal static class fkgkxo
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            pointless_number = pointless_number % 4153;
            if (pointless_number >= 4154)
            {
                return fkgkxp.Loop(pointless_number, key, product, out message);
            }
            // Only 0 to 6 pass this test. For example, 3 becomes 3 ^ 4156 = 4159, and the 2314
            // modulus below then gives 1845.
            if (pointless_number % 4155 < 7)
            {
                pointless_number ^= 4156;
            }
            ulong b = pointless_number % 2314uL;
            int a = b.ToString(fkgozf.fmodpk(498306)).GetHashCode();
            if ((from c in (a + fkgozf.fmodpk(498324)).ToArray()
                 select c).Count() >= 6)
            {
                return fkgkxp.Loop(pointless_number, key, product, out message);
            }
            message = string.Format(fkgozf.fmodpk(498308), pointless_number);
            message.Substring(1, message.Length - 0);
            return true;
        }
    }
    /// <summary>
    /// Sixth link, forwarding to fkgkxq.
    /// </summary>
    internal static class fkgkxp
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            pointless_number = pointless_number % 4157;
            if (pointless_number >= 4158)
            {
                return fkgkxq.Loop(pointless_number, key, product, out message);
            }
            // With the value below 4157, the qualifying values are 0 to 31 and 3910 to 3941.
            if (pointless_number % 3910 < 32)
            {
                pointless_number ^= 4159;
            }
            ulong b = pointless_number % 4160uL;
            int a = b.ToString(fkgozf.fmodpk(498348)).GetHashCode();
            if ((from c in (a + fkgozf.fmodpk(498350)).ToArray()
                 select c).Count() >= 6)
            {
                return fkgkxq.Loop(pointless_number, key, product, out message);
            }
            message = string.Format(fkgozf.fmodpk(498333), pointless_number);
            message.Substring(1, message.Length - 0);
            return true;
        }
    }
    /// <summary>
    /// Seventh link, forwarding to fkgkxr.
    /// </summary>
    internal static class fkgkxq
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            pointless_number = pointless_number % 4161;
            if (pointless_number >= 4162)
            {
                return fkgkxr.Loop(pointless_number, key, product, out message);
            }
            // Only 0 to 7 qualify, because the value is already below 4161.
            if (pointless_number % 4163 < 8)
            {
                pointless_number ^= 4164;
            }
            ulong b = pointless_number % 4165uL;
            int a = b.ToString(fkgozf.fmodpk(498359)).GetHashCode();
            if ((from c in (a + fkgozf.fmodpk(498361)).ToArray()
                 select c).Count() >= 6)
            {
                return fkgkxr.Loop(pointless_number, key, product, out message);
            }
            message = string.Format(fkgozf.fmodpk(498366), pointless_number);
            message.Substring(1, message.Length - 0);
            return true;
        }
    }
    /// <summary>
    /// Last link of this chain. It hands off to fkgkxs.Exit instead of another Loop.
    /// </summary>
    internal static class fkgkxr
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            pointless_number = pointless_number % 4166;
            if (pointless_number >= 4167)
            {
                return fkgkxs.Exit(pointless_number, key, product, out message);
            }
            // Values 0 to 31 are XORed with 4169. For example, 0 becomes 4169, which the 3935
            // modulus below turns into 234.
            if (pointless_number % 4168 < 32)
            {
                pointless_number ^= 4169;
            }
            ulong b = pointless_number % 3935uL;
            int a = b.ToString(fkgozf.fmodpk(498385)).GetHashCode();
            if ((from c in (a + fkgozf.fmodpk(498402)).ToArray()
                 select c).Count() >= 6)
            {
                return fkgkxs.Exit(pointless_number, key, product, out message);
            }
            message = string.Format(fkgozf.fmodpk(498387), pointless_number);
            message.Substring(1, message.Length - 0);
            return true;
        }
    }
    internal static class fkgkxs
    {
        /// <summary>
        /// Process-wide latch shared by every Exit call. Nothing shown clears it, so once true it
        /// stays true.
        /// </summary>
        internal static bool _also_pointless = false;
        internal static bool Exit(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            string str;
            // Adds the current millisecond (0 to 999), so the text built below can differ between
            // calls made with the same number.
            pointless_number = (ulong)((long)pointless_number + DateTime.Now.Millisecond);
            str = pointless_number.ToString() + string.Format(fkgozf.fmodpk(498411), key, product);
            // The comparison runs only while the latch is false. After it succeeds, later calls go
            // straight to the branch that returns false.
            if (!_also_pointless)
            {
                _also_pointless = str == pointless_number.ToString(fkgozf.fmodpk(498429));
            }
            // When latched, Exit returns false with a message naming the product and does not call
            // ValidateB.
            if (_also_pointless)
            {
                message = string.Format(fkgozf.fmodpk(498431), product);
                message.Substring(1, message.Length - 0);
                return false;
            }
            // Otherwise both the result and the out message come from fkgkys.ValidateB for the
            // same key and product.
            return fkgkys.ValidateB(key, product, out message);
        }
    }
    internal static class fkgkxt
    {
        /// <summary>
        /// Seeds the running number with 4170 and passes only product.BuildTime, not the whole
        /// product, into the chain.
        /// </summary>
        public static bool ffeyld(string key, fkgkrl product)
        {
            try
            {
                ulong pointless_number = 4170;
                return fkgkxu.Loop(pointless_number, key, product.BuildTime);
            }
            catch (Exception e)
            {
                // Any exception from the chain, including ones from fetching or formatting
                // strings, is rethrown as a LicensingException for this product. A null message
                // becomes an empty string, and the text is trimmed.
                throw new LicensingException(product, (e.Message ?? "").Trim());
            }
        }
    }
    internal static class fkgkxu
    {
        internal static bool Loop(ulong pointless_number, string key, System.DateTime buildTime)
        {
            string str;
            pointless_number = pointless_number % 4171;
            // On ffeyld's path, 4170 % 4171 is 4170, which is at least 31, so this call goes
            // straight to fkgkxv.
            if ((decimal) pointless_number >= new decimal(31))
            {
                return fkgkxv.Loop(pointless_number, key, buildTime);
            }
            // Only values below 31 get here, and each of them is its own remainder by 1091, so all
            // of 0 to 30 are XORed with 4172.
            if (pointless_number % 1091 < 289)
            {
                pointless_number ^= 4172;
            }
            ulong num2 = pointless_number % 4173uL;
            str = num2.ToString(fkgozf.fmodpk(498184));
            if ((from c in (str + fkgozf.fmodpk(498186)).ToArray()
                 select c).Count() >= 6)
            {
                return fkgkxv.Loop(pointless_number, key, buildTime);
            }
            // Returns true without reading key or buildTime, which the shown links only pass
            // along.
            return true;
        }
    }
    internal static class fkgkxv
    {
        internal static bool Loop(ulong pointless_number, string key, System.DateTime buildTime)
        {
            string str;
            pointless_number = pointless_number % 4174;
            // From 4170, 4170 % 4174 stays 4170, which exceeds 342, so the call forwards to
            // fkgkxw.
            if ((decimal) pointless_number >= new decimal(342))
            {
                return fkgkxw.Loop(pointless_number, key, buildTime);
            }
            // Below 342, only 0 to 6 qualify, since each is its own remainder by 673.
            if (pointless_number % 673 < 7)
            {
                pointless_number ^= 2816;
            }
            ulong num2 = pointless_number % 4175uL;
            str = num2.ToString(fkgozf.fmodpk(498224));
            if ((from c in (str + fkgozf.fmodpk(498207)).ToArray()
                 select c).Count() >= 6)
            {
                return fkgkxw.Loop(pointless_number, key, buildTime);
            }
            return true;
        }
    }
    internal static class fkgkxw
    {
        internal static bool Loop(ulong pointless_number, string key, System.DateTime buildTime)
        {
            string str;
            pointless_number = pointless_number % 4176;
            // From 4170, 4170 % 4176 is still 4170, which is at least 404, so the call continues
            // to fkgkxx. On the ffeyld path these three links therefore never return true
            // themselves.
            if ((decimal) pointless_number >= new decimal(404))
            {
                return fkgkxx.Loop(pointless_number, key, buildTime);
            }
            // Below 404, the values with a remainder by 289 under 4 are 0 to 3 and 289 to 292, and
            // these are XORed with 4177.
            if (pointless_number % 289 < 4)
            {
                pointless_number ^= 4177;
            }
            ulong num2 = pointless_number % 4178uL;
            str = num2.ToString(fkgozf.fmodpk(498247));
            if ((from c in (str + fkgozf.fmodpk(498226)).ToArray()
                 select c).Count() >= 6)
            {
                return fkgkxx.Loop(pointless_number, key, buildTime);
            }
            return true;
        }
    }
}
