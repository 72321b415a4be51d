/*
 * Checks license records against per-product lookup tables, matches license keys against a list
 * embedded as a resource, and converts between bytes and base32 text. qmdzgh normalizes the
 * product string of a qmdzia license (upper-cased, trimmed, all spaces removed) and looks it up in
 * three static tables, which must use the same key form. qmdzgi hashes a key with qmdzgv.gpmdcm
 * and searches the deserialized resource entries for that hash. qmdzgl encodes five bits per
 * character over a 32-character alphabet. Validation failures return false with a message built by
 * qmdzgn, or return an empty list, while the base32 codec throws on bad input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using TorteNo;
#nullable enable
namespace AlleNo.Extensions
{
    internal static class qmdzgh
    {
        /// <summary>
        /// Keys are normalized product strings; only key presence is read here (by ocgrys), and the
        /// version arrays are not read in this file.
        /// </summary>
        private static Dictionary<string, int[]> productVersions = new Dictionary<string, int[]>()
            {
                { "PRODUCT:READONLYGOLD,PRODUCTID:PIS", new[] { 30, 40, 50, 60, 70, 80 } },
                { "PRODUCT:DEVELOPERGOLD,PRODUCTID:PID", new[] { 70, 80 } },
                { "PRODUCT:DEVELOPERGOLD,PRODUCTID:PISSUITE", new[] { 70, 80 } },
                { "PRODUCT:PURPLE,PRODUCTID:PIS", new[] { 32, 42, 52, 62, 72, 82 } },
                { "PRODUCT:PURPLE,PRODUCTID:PID", new[] { 72, 82 } },
                { "PRODUCT:PURPLE,PRODUCTID:PISSUITE", new[] { 72, 82 } },
            };
        /// <summary>
        /// Keyed like productVersions; ocgrys only tests key presence, so the message texts are not
        /// read in this file.
        /// </summary>
        private static Dictionary<string, string> expiryMessages = new Dictionary<string, string>()
            {
                { "PRODUCT:READONLYGOLD,PRODUCTID:PIS", "Your license for this version of IronXL expired. Need product key for version 2021.7 or later" },
                { "PRODUCT:DEVELOPERGOLD,PRODUCTID:PID", "Your license for this version of IronPDF expired. Need product key for version 2021.7 or later" },
                { "PRODUCT:DEVELOPERGOLD,PRODUCTID:PISSUITE", "Your license for this version of IronPDF Suite expired. Need product key for version 2021.7 or later" },
                { "PRODUCT:PURPLE,PRODUCTID:PIS", "Your license for this version of IronXL expired. Need product key for version 2021.7 or later" },
                { "PRODUCT:PURPLE,PRODUCTID:PID", "Your license for this version of IronPDF expired. Need product key for version 2021.7 or later" },
                { "PRODUCT:PURPLE,PRODUCTID:PISSUITE", "Your license for this version of IronPDF Suite expired. Need product key for version 2021.7 or later" },
            };
        /// <summary>
        /// The public setter replaces the whole table, and ocgrys reads through this property, so a
        /// replacement changes its outcome.
        /// </summary>
        public static Dictionary<string, int[]> wwvmkg { get => productVersions; set => productVersions = value; }

        public static Dictionary<string, string> wwvmkh { get => expiryMessages; set => expiryMessages = value; }

        /// <summary>
        /// A true value makes ocgryu return true, which is the only case where ocgryt evaluates the
        /// qmdzgt flags; the placeholder key is the only true entry, and any key absent from the
        /// table counts as false.
        /// </summary>
        private static Dictionary<string, bool> requiresCheck = new Dictionary<string, bool>()
            {
                { "LICENSE_KEY_PLACEHOLDER", true },
                { "PRODUCT:IRONXLGOLD,PRODUCTID:PIS", false },
                { "PRODUCT:IRONXLSILVER,PRODUCTID:PIS", false },
                { "PRODUCT:IRONXLBRONZE,PRODUCTID:PIS", false },
                { "PRODUCT:IRONXLITE,PRODUCTID:PIS", false },
                { "PRODUCT:IRONXLITELIGHT,PRODUCTID:PIS", false },
                { "PRODUCT:READONLYGOLD,PRODUCTID:PIS", false },
                { "PRODUCT:PDFGOLD,PRODUCTID:PID", false },
                { "PRODUCT:DEVELOPERGOLD,PRODUCTID:PID", false },
                { "PRODUCT:PDFSILVER,PRODUCTID:PID", false },
                { "PRODUCT:PDFBRONZE,PRODUCTID:PID", false },
                { "PRODUCT:WEBGOLD,PRODUCTID:PID", false },
                { "PRODUCT:WEBSILVER,PRODUCTID:PID", false },
                { "PRODUCT:WEBBRONZE,PRODUCTID:PID", false },
                { "PRODUCT:CVITAGOLD,PRODUCTID:PISSUITE", false },
                { "PRODUCT:CVITASILVER,PRODUCTID:PISSUITE", false },
                { "PRODUCT:CVITABRONZE,PRODUCTID:PISSUITE", false },
                { "PRODUCT:CVITALITE,PRODUCTID:PISSUITE", false },
                { "PRODUCT:CVITALTELIGHT,PRODUCTID:PISSUITE", false },
                { "PRODUCT:WEBGOLD,PRODUCTID:PISSUITE", false },
                { "PRODUCT:WEBSILVER,PRODUCTID:PISSUITE", false },
                { "PRODUCT:WEBBRONZE,PRODUCTID:PISSUITE", false },
                { "PRODUCT:DEVELOPERGOLD,PRODUCTID:PISSUITE", false },
                { "PRODUCT:READONLYGOLD,PRODUCTID:PISSUITE", false },
                { "PRODUCT:IRONXLGOLD,PRODUCTID:PISSUITE", false },
                { "PRODUCT:IRONXLSILVER,PRODUCTID:PISSUITE", false },
                { "PRODUCT:IRONXLBRONZE,PRODUCTID:PISSUITE", false },
                { "PRODUCT:PURPLE,PRODUCTID:PIS", false },
                { "PRODUCT:PURPLE,PRODUCTID:PID", false },
                { "PRODUCT:PURPLE,PRODUCTID:PISSUITE", false },
                { "PRODUCT:IRONXLITELIGHT,PRODUCTID:PISSUITE", false },
                { "PRODUCT:IRONXLITE,PRODUCTID:PISSUITE", false },
            };

        private static Dictionary<string, bool> RequiresCheck { get => requiresCheck; set => requiresCheck = value; }

        /// <summary>
        /// Returns true with a null message only when the normalized product is a key in both
        /// wwvmkg and wwvmkh, e.g. "Product:Purple, ProductId:PID" becomes
        /// "PRODUCT:PURPLE,PRODUCTID:PID", which both default tables hold.
        /// </summary>
        public static bool ocgrys(qmdzia license, out string? message)
        {
            // Same normalization as ocgryu, so both look up identical keys.
            var product = license.rkqsef.ToUpperInvariant().Trim().Replace(" ", "");
            if (!wwvmkg.ContainsKey(product))
            {
                IronSoftware.Logger.Log(
                    "License key matched product key from this assembly. Use version specific license key if you have one.",
                    ConsoleColor.DarkYellow);
                var details = "by product key matched with license value for product " + product;
                message = qmdzgn.cngdrm(license, details);
                return false;
            }

            // Reached only when the product is already in wwvmkg; with the default tables, which
            // share the same six keys, this fails only if one table was replaced through its
            // setter.
            if (!wwvmkh.ContainsKey(product))
            {
                // An empty details string makes cngdrm leave out the DETAILS suffix.
                var promoMessage = "";
                message = qmdzgn.cngdrm(license, promoMessage);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Passes when no check is required for the product; otherwise fails only if gsurht, gsurhq
        /// and gsurhv are all false, so any one true flag is enough. The qmdzgt instance is built
        /// even when its flags are never read.
        /// </summary>
        public static bool ocgryt(string licenseKey, qmdzia license, out string? message)
        {
            var check = new qmdzgt(licenseKey, license);
            if (ocgryu(license))
            {
                if (!check.gsurht)
                {
                    if (!check.gsurhq)
                    {
                        if (!check.gsurhv)
                        {
                            var details = "by license " + license.rkqsef + " is not valid";
                            message = qmdzgn.cngdrm(license, details);
                            return false;
                        }
                    }
                }
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Normalizes the product like ocgrys and returns the table value, or false for a product
        /// not in the table.
        /// </summary>
        public static bool ocgryu(qmdzia license)
        {
            var product = license.rkqsef.ToUpperInvariant().Trim().Replace(" ", "");
            if (RequiresCheck.ContainsKey(product))
            {
                return RequiresCheck[product];
            }

            return false;
        }
    }
    internal static class qmdzgi
    {
        /// <summary>
        /// Returns true only for a non-blank key whose hash matches an entry with sxyyxe set; the
        /// message is then built by cngdrn with that entry's sxyyxb as details, and stays null on
        /// every false return.
        /// </summary>
        public static bool xgspep(string? licenseKey, qmdzia license, out string? message)
        {
            message = null;
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return false;
            }

            // The hash is compared with each entry's vxwrtt value.
            var keyHash = qmdzgv.gpmdcm(licenseKey ?? "");
            // The resource is read and parsed again on every call; nothing is cached.
            var suiteData = ReadSuiteData();
            var entries = xgspeq(suiteData);
            // Find returns the first entry with a matching hash, or null when none matches.
            var entry = entries.Find(item => item.vxwrtt == keyHash);
            if (entry != null && entry.sxyyxe)
            {
                message = qmdzgn.cngdrn(license, entry.sxyyxb);
                return true;
            }

            return false;
        }

        /// <summary>
        /// A null deserialization result becomes an empty list. Any exception is logged and also
        /// gives an empty list, so xgspep then finds no entry and returns false.
        /// </summary>
        public static List<qmdzhj> xgspeq(string json)
        {
            try
            {
                return Newtonsoft.Json.ijv.DeserializeObject<List<qmdzhj>>(json) ?? new List<qmdzhj>();
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(
                    "Failed to decompress the IronSuite data required for evaluation due \n" + ex.Message +
                    "\nYou can still evaluate with this product alone but you must remove and reinstall  the 'AlleNo' NuGet package which is split by product.\n  nuget unistall IronPdf \n  nuget Install IronXL.Excel",
                    ConsoleColor.DarkYellow);
                return new List<qmdzhj>();
            }
        }

        /// <summary>
        /// Counterpart of xgspeq: writes the entries back as indented JSON.
        /// </summary>
        public static string xgsper(List<qmdzhj> entries)
        {
            return Newtonsoft.Json.ijv.SerializeObject(entries, Newtonsoft.Json.ijp.Indented);
        }

        /// <summary>
        /// Turns the embedded resource bytes into text; StreamReader detects a byte-order mark and
        /// otherwise reads UTF-8.
        /// </summary>
        private static string ReadSuiteData()
        {
            var byteData = TorteNo.Properties.Resources.qugdgp;
            using var stream = new MemoryStream(byteData);
            using var reader = new StreamReader(stream);
            return reader.ReadToEnd();
        }
    }
    internal static class qmdzgl
    {
        /// <summary>
        /// Thrown by lukeqx when the input holds a character outside the alphabet.
        /// </summary>
        public class frbcll : Exception
        {
            internal frbcll(string message) : base(message)
            {
            }
        }

        /// <summary>
        /// Alphabet, Mask and Shift are set once in the static constructor; CharMap maps each
        /// alphabet character back to its index.
        /// </summary>
        private static readonly char[] Alphabet;
        private static readonly int Mask;
        private static readonly int Shift;
        private static readonly Dictionary<char, int> CharMap = new Dictionary<char, int>();
        /// <summary>
        /// Used as a regex pattern; a lone hyphen matches itself literally.
        /// </summary>
        private const string Separator = "-";
        /// <summary>
        /// With 32 alphabet characters, Mask becomes 31 and Shift becomes 5, the number of bits
        /// each character carries.
        /// </summary>
        static qmdzgl()
        {
            Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".ToCharArray();
            Mask = Alphabet.Length - 1;
            Shift = NumberOfTrailingZeros(Alphabet.Length);
            for (var index = 0; index < Alphabet.Length; index++)
            {
                CharMap[Alphabet[index]] = index;
            }
        }

        /// <summary>
        /// Binary search for the lowest set bit: each step shifts left and keeps the shift only
        /// while bits remain. For 32, shifts by 16, 8 and 2 survive (count 31→15→7→5), the shift by
        /// 4 overflows to zero, and the final bit test subtracts 0, giving 5. Zero returns 32.
        /// </summary>
        private static int NumberOfTrailingZeros(int value)
        {
            if (value == 0)
            {
                return 32;
            }

            var count = 31;
            int shifted;
            shifted = value << 16;
            if (shifted != 0)
            {
                count -= 16;
                value = shifted;
            }

            shifted = value << 8;
            if (shifted != 0)
            {
                count -= 8;
                value = shifted;
            }

            shifted = value << 4;
            if (shifted != 0)
            {
                count -= 4;
                value = shifted;
            }

            shifted = value << 2;
            if (shifted != 0)
            {
                count -= 2;
                value = shifted;
            }

            return count - (int)((uint)(value << 1) >> 31);
        }

        /// <summary>
        /// Padding '=' and hyphens are removed and letters are upper-cased, so lower-case input is
        /// accepted; an empty result gives an empty array.
        /// </summary>
        public static byte[] lukeqx(string encoded)
        {
            encoded = encoded.Trim().Replace("=", "");
            encoded = Regex.Replace(encoded, Separator, "");
            encoded = encoded.ToUpper();
            if (encoded.Length == 0)
            {
                return new byte[0];
            }

            var encodedLength = encoded.Length;
            // Integer division drops trailing bits that do not fill a byte, e.g. 2 characters give
            // 10 bits and 1 output byte.
            var outputLength = encodedLength * Shift / 8;
            var result = new byte[outputLength];
            var buffer = 0;
            var next = 0;
            var bitsLeft = 0;
            var chars = encoded.ToCharArray();
            for (var index = 0; index < chars.Length; index++)
            {
                var current = chars[index];
                if (!CharMap.ContainsKey(current))
                {
                    throw new frbcll("invalid character " + current);
                }

                // Each character shifts five new bits in; once 8 or more bits are pending, the top
                // 8 of them form the next output byte.
                buffer <<= Shift;
                buffer |= CharMap[current] & Mask;
                bitsLeft += Shift;
                if (bitsLeft < 8)
                {
                    continue;
                }

                // The cast keeps only the low 8 bits, so bits already emitted that remain higher
                // in the buffer are ignored.
                result[next++] = (byte)(buffer >> (bitsLeft - 8));
                bitsLeft -= 8;
            }

            return result;
        }

        /// <summary>
        /// Empty input gives an empty string, and inputs of 229 bytes or more throw. One byte 0xFF
        /// gives "7" from its top five bits, then the remaining three bits padded with two zero
        /// bits give 11100 = 28, "4", so "74", or "74======" when padOutput is set.
        /// </summary>
        public static string lukeqy(byte[] decodedBytes, bool padOutput = false)
        {
            if (decodedBytes.Length == 0)
            {
                return "";
            }

            if (decodedBytes.Length >= 229)
            {
                throw new ArgumentOutOfRangeException("decodedBytes");
            }

            // Capacity is the rounded-up character count, ceil(bits / 5).
            var outputLength = (decodedBytes.Length * 8 + Shift - 1) / Shift;
            var result = new StringBuilder(outputLength);
            int buffer = decodedBytes[0];
            var next = 1;
            var bitsLeft = 8;
            // Loops until every input byte is consumed and no pending bits are left; the last
            // partial group is zero-padded on the right.
            while (bitsLeft > 0 || next < decodedBytes.Length)
            {
                if (bitsLeft < Shift)
                {
                    if (next < decodedBytes.Length)
                    {
                        buffer <<= 8;
                        buffer |= decodedBytes[next++] & 0xFF;
                        bitsLeft += 8;
                    }
                    else
                    {
                        var pad = Shift - bitsLeft;
                        buffer <<= pad;
                        bitsLeft += pad;
                    }
                }

                // Mask keeps only the five bits being emitted, so older bits still held higher in
                // the int buffer do no harm.
                var index = Mask & (buffer >> (bitsLeft - Shift));
                bitsLeft -= Shift;
                result.Append(Alphabet[index]);
            }

            if (padOutput)
            {
                // Pads to a multiple of 8 characters; when the length already is one, padding is 8
                // and the appended string is empty.
                var padding = 8 - result.Length % 8;
                if (padding > 0)
                {
                    result.Append(new string('=', padding == 8 ? 0 : padding));
                }
            }

            return result.ToString();
        }
    }
}
