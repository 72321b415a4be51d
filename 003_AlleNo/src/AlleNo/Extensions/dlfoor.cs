/*
 * Runs a license check as a chain of static steps, each reducing a seed with modulo and XOR using
 * NumberTable values. Each step either stops with a message formatted from the seed or hands the
 * seed, key and product unchanged to the next step. Run starts from a table seed and turns any
 * exception into a LicensingException that carries the product and the accumulated message.
 */
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseCheck
    {
        public static bool Run(string key, ProductInfo product, out string message)
        {
            // Assigned before the call, so the catch block always has a string to prefix.
            message = "";
            try
            {
                ulong h = (ulong)NumberTable.GetInt(52);
                return LicenseCheckStep1.Check(h, key, product, out message);
            }
            catch (System.Exception ex)
            {
                // Trim drops the surrounding whitespace left when message is still empty.
                throw new LicensingException(product, (message + StringTable.Get(29673) + ex.Message).Trim());
            }
        }
    }


    internal static class LicenseCheckStep1
    {
        internal static bool Check(ulong seed, string key, ProductInfo product, out string message)
        {
            // Each step first reduces the seed modulo its own table value.
            seed %= (ulong)NumberTable.GetInt(53);
            if (seed < (ulong)NumberTable.GetInt(54))
            {
                // For seeds below a table bound, a small remainder triggers an XOR with a table
                // constant before the hash test.
                if (seed % (ulong)NumberTable.GetInt(55) < (ulong)NumberTable.GetInt(29)) seed ^= (ulong)NumberTable.GetInt(56);

                // string.GetHashCode is randomized per process on .NET Core, so this value and the
                // length test below can differ between runs.
                int hashedComputerHash = (seed % (ulong)NumberTable.GetInt(57)).ToString(StringTable.Get(29694)).GetHashCode();

                // Compares the character count of the hash text plus a table suffix with a table
                // threshold.
                if (string.Concat(hashedComputerHash.ToString(), StringTable.Get(29692)).ToArray().Count() < NumberTable.GetInt(6))
                {
                    message = string.Format(StringTable.Get(29685), seed);
                    message.Substring(NumberTable.GetInt(1), message.Length - NumberTable.GetInt(0));
                    return NumberTable.GetInt(1) != 0;
                }
            }

            // Seeds that do not stop here move on with their modified value.
            return LicenseCheckStep2.Check(seed, key, product, out message);
        }
    }


    internal static class LicenseCheckStep2
    {
        /// <summary>
        /// Same pattern as LicenseCheckStep1 with different table indices.
        /// </summary>
        internal static bool Check(ulong seed, string key, ProductInfo product, out string message)
        {
            seed %= (ulong)NumberTable.GetInt(58);
            if (seed < (ulong)NumberTable.GetInt(59))
            {
                if (seed % (ulong)NumberTable.GetInt(60) < (ulong)NumberTable.GetInt(22)) seed ^= (ulong)NumberTable.GetInt(61);

                int hashedComputerHash = (seed % (ulong)NumberTable.GetInt(62)).ToString(StringTable.Get(29444)).GetHashCode();

                if (string.Concat(hashedComputerHash.ToString(), StringTable.Get(29442)).ToArray().Count() < NumberTable.GetInt(6))
                {
                    message = string.Format(StringTable.Get(29467), seed);
                    message.Substring(NumberTable.GetInt(1), message.Length - NumberTable.GetInt(0));
                    return NumberTable.GetInt(1) != 0;
                }
            }

            // Passes the seed as modified by this step.
            return LicenseCheckStep3.Check(seed, key, product, out message);
        }
    }


    internal static class LicenseCheckStep3
    {
        /// <summary>
        /// Same pattern again, with its own modulus, bound and XOR constant.
        /// </summary>
        internal static bool Check(ulong seed, string key, ProductInfo product, out string message)
        {
            seed %= (ulong)NumberTable.GetInt(63);
            if (seed < (ulong)NumberTable.GetInt(64))
            {
                if (seed % (ulong)NumberTable.GetInt(65) < (ulong)NumberTable.GetInt(19)) seed ^= (ulong)NumberTable.GetInt(66);

                int hashedComputerHash = (seed % (ulong)NumberTable.GetInt(67)).ToString(StringTable.Get(29483)).GetHashCode();

                if (string.Concat(hashedComputerHash.ToString(), StringTable.Get(29481)).ToArray().Count() < NumberTable.GetInt(6))
                {
                    message = string.Format(StringTable.Get(29474), seed);
                    message.Substring(NumberTable.GetInt(1), message.Length - NumberTable.GetInt(0));
                    return NumberTable.GetInt(1) != 0;
                }
            }

            // Continues to LicenseCheckStep4 with the seed reduced here.
            return LicenseCheckStep4.Check(seed, key, product, out message);
        }
    }
}
