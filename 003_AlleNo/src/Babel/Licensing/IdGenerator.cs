/*
 * Configures random identifiers made of a prefix and a set length. Each instance uses Base36 as
 * its default format and creates its own cryptographic random number source. The parameterless
 * constructor chains to the prefix "W-" with length 9. Create is a one-shot helper that builds a
 * generator and calls CreateId, and TransformToString turns random bytes into uppercase
 * hexadecimal text.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Babel.Licensing
{
    internal sealed partial class IdGenerator
    {
        private string prefix;
        private int length;
        /// <summary>
        /// Created once in the constructor and kept for the lifetime of the instance.
        /// </summary>
        private RNGCryptoServiceProvider provider;
        private IdFormat format;

        public string Prefix
        {
            get
            {
                return prefix;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                prefix = value;
            }
        }

        public int Length
        {
            get
            {
                return length;
            }
            set
            {
                // Rejects negatives, 0 and 1, so 2 is the smallest accepted length.
                if (value <= 1)
                {
                    throw new ArgumentOutOfRangeException("value", "Minimum length is 2.");
                }
                length = value;
            }
        }

        public IdFormat Format
        {
            get
            {
                return format;
            }
            set
            {
                format = value;
            }
        }

        public IdGenerator(string prefix, int length)
        {
            if (prefix == null)
            {
                throw new ArgumentNullException("prefix");
            }
            // Applies the same rules as the setters, checked first so that the exceptions name the
            // constructor's own parameters.
            if (length <= 1)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            Prefix = prefix;
            Length = length;
            Format = IdFormat.Base36;
            provider = new RNGCryptoServiceProvider();
        }

        /// <summary>
        /// Uses the default length of 9.
        /// </summary>
        public IdGenerator(string prefix)
            : this(prefix, 9)
        {
        }

        public IdGenerator()
            : this("W-")
        {
        }

        public static string Create(string prefix, int length)
        {
            var generator = new IdGenerator(prefix, length);
            return generator.CreateId();
        }

        /// <summary>
        /// Each byte becomes two uppercase hex digits, so {0x0A, 0xFF} gives "0AFF" and the output
        /// is twice the input length. The builder reserves three characters per byte.
        /// </summary>
        private static string TransformToString(byte[] random)
        {
            var s = new StringBuilder(random.Length * 3);
            for (var i = 0; i < random.Length; ++i)
            {
                s.AppendFormat("{0:X2}", random[i]);
            }
            return s.ToString();
        }
    }
}
