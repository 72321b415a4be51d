/*
 * Defines the library's exception types in three roots that derive directly from Exception:
 * GeneralException, InternalException and ProductException. Six further classes derive from
 * ProductException, so a handler catching ProductException also receives the configuration, data,
 * version, format, named-item and runtime variants. VersionMismatchException composes its Message
 * from fields set by its four-argument constructor, and NamedItemException also carries a static
 * code-mapping helper.
 */
using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Derives from Exception rather than ProductException, so catch blocks for ProductException do
    /// not see it.
    /// </summary>
    internal class GeneralException : Exception
    {
        public GeneralException()
        {
        }

        public GeneralException(string message) : base(message)
        {
        }

        public GeneralException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class ProductConfigurationException : ProductException
    {
        public ProductConfigurationException(string message) : base(message)
        {
        }

        public ProductConfigurationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class ProductDataException : ProductException
    {
        public ProductDataException(string message) : base(message)
        {
        }

        public ProductDataException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class VersionMismatchException : ProductException
    {
        public VersionMismatchException(string message) : base(message)
        {
        }

        public VersionMismatchException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Passes nothing to the base constructor; the stored values are used only when Message is
        /// read. dependency may be null.
        /// </summary>
        public VersionMismatchException(string assemblyName, Version foundVersion, Version expectedVersion, kqbkdx dependency)
        {
            this.assemblyName = assemblyName;
            this.foundVersion = foundVersion;
            this.expectedVersion = expectedVersion;
            this.dependency = dependency;
        }

        private readonly string assemblyName;
        private readonly Version foundVersion;
        private readonly Version expectedVersion;
        private readonly kqbkdx dependency;

        public override string Message
        {
            get
            {
                string message = "";
                string version = string.Format(kqbkfu.deqibv(21621), assemblyName, foundVersion, expectedVersion);
                string license = kqbkfu.deqibv(21961);
                string parent = kqbkfu.deqibv(21786);
                // When dependency is null, both calls yield null and concatenate as empty, so
                // current is just the middle fragment.
                string current = dependency?.wdgvyd() + kqbkfu.deqibv(23213) + dependency?.wdgvye();
                string status = kqbkfu.deqibv(23227) + current + kqbkfu.deqibv(23274);
                // Only some slots are assigned, and string.Concat treats the remaining null
                // entries as empty; slots join in index order, not in the order they are assigned
                // here.
                string[] parts = new string[kqbkfv.deqiby(28)];
                // message is still empty at this point, so this slot contributes nothing.
                parts[kqbkfv.deqiby(0)] = message;
                parts[kqbkfv.deqiby(1)] = version;
                parts[kqbkfv.deqiby(5)] = kqbkfu.deqibv(23053);
                parts[kqbkfv.deqiby(6)] = license;
                parts[kqbkfv.deqiby(7)] = kqbkfu.deqibv(23053);
                parts[kqbkfv.deqiby(8)] = parent;
                parts[kqbkfv.deqiby(4)] = kqbkfu.deqibv(23053);
                parts[kqbkfv.deqiby(12)] = status;
                message = string.Concat(parts);
                return message;
            }
        }
    }

    internal class ProductFormatException : ProductException
    {
        public ProductFormatException(string message) : base(message)
        {
        }

        public ProductFormatException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Its parameterless constructor leaves the default Exception message.
    /// </summary>
    internal class ProductException : Exception
    {
        public ProductException()
        {
        }

        public ProductException(string message) : base(message)
        {
        }

        public ProductException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class NamedItemException : ProductException
    {
        /// <summary>
        /// The name is wrapped between two fixed fragments; a null name concatenates as empty.
        /// </summary>
        public NamedItemException(string name) : base(kqbkfu.deqibv(23161) + name + kqbkfu.deqibv(23447))
        {
        }

        public NamedItemException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Translates an input code into a negative result; inputs 58 through 76 reach a specific
        /// case, and anything else reaches the default branch.
        /// </summary>
        internal static int MapCode(int code)
        {
            int result;
            // Subtracting 58 turns the cases into offsets: code 58 is case 0 and returns -122,
            // code 61 is case 3 and returns -2, and code 72 is case 14 and returns -1.
            switch (code - 58)
            {
                case 0:
                    result = -122;
                    break;
                case 3:
                    result = -2;
                    break;
                case 6:
                    result = -128;
                    break;
                case 8:
                    result = -126;
                    break;
                case 9:
                    result = -3;
                    break;
                case 10:
                    result = -125;
                    break;
                case 11:
                    result = -127;
                    break;
                case 14:
                    result = -1;
                    break;
                case 17:
                    result = -9;
                    break;
                case 18:
                    result = -12;
                    break;
                // These offsets return the same -1 as the default branch, so together with case 14
                // they make -1 the result for ten of the nineteen offsets handled by the switch.
                case 1:
                case 2:
                case 4:
                case 5:
                case 7:
                case 12:
                case 13:
                case 15:
                case 16:
                    result = -1;
                    break;
                default:
                    // Outside 58 to 76, only the exact value -8925361 maps to -15. In an unchecked
                    // context, an input near int.MinValue wraps on the subtraction but still lands
                    // here and gives -1.
                    result = code == -8925361 ? -15 : -1;
                    break;
            }

            return result;
        }
    }

    /// <summary>
    /// Like GeneralException, this type sits outside the ProductException hierarchy.
    /// </summary>
    internal class InternalException : Exception
    {
        public InternalException()
        {
        }

        public InternalException(string message) : base(message)
        {
        }

        public InternalException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class ProductRuntimeException : ProductException
    {
        public ProductRuntimeException(string message) : base(message)
        {
        }

        public ProductRuntimeException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
