/*
 * Declares the exception types used in this namespace: three of them derive from kcxwci and two
 * derive directly from Exception. CodedException also maps numeric codes to negative values
 * through a fixed table.
 */
using System;

namespace AlleNo.Extensions
{
    internal class AggregatedException : kcxwci
    {
        /// <summary>
        /// Unlike the two-argument overload, this one does not pass the message on unchanged: it
        /// wraps it between two values from kcxwdv.scsrmh, called with fixed arguments.
        /// </summary>
        public AggregatedException(string message) : base(kcxwdv.scsrmh(5923) + message + kcxwdv.scsrmh(5375))
        {
        }
        public AggregatedException(string message, Exception ex) : base(message, ex)
        {
        }
    }

    internal class ExtensionException : Exception
    {
        public ExtensionException()
        {
        }

        public ExtensionException(string message) : base(message)
        {
        }

        public ExtensionException(string message, Exception ex) : base(message, ex)
        {
        }
    }

    internal class NotWriteableSheetException : kcxwci
    {
        public NotWriteableSheetException(string message) : base(message)
        {
        }
        public NotWriteableSheetException(string message, Exception ex) : base(message, ex)
        {
        }
    }

    /// <summary>
    /// Inside AlleNo.Extensions, an unqualified ArgumentNullException resolves to this class rather
    /// than System.ArgumentNullException.
    /// </summary>
    internal class ArgumentNullException : kcxwci
    {
        public ArgumentNullException(string message) : base(message)
        {
        }
        public ArgumentNullException(string message, Exception ex) : base(message, ex)
        {
        }
    }

    internal class CodedException : Exception
    {
        public CodedException()
        {
        }

        public CodedException(string message) : base(message)
        {
        }

        public CodedException(string message, Exception ex) : base(message, ex)
        {
        }

        /// <summary>
        /// Maps the eleven listed codes to their negative counterparts, so 131 returns -7. Any
        /// other input, including zero or a negative code, falls to the default and returns -1.
        /// </summary>
        internal static int TranslateCode(int code)
        {
            switch (code)
            {
                case 126: return -243;
                case 128: return -248;
                case 131: return -7;
                case 132: return -246;
                case 135: return -29;
                case 136: return -16;
                case 137: return -242;
                case 138: return -254;
                case 140: return -250;
                case 142: return -30;
                case 144: return -256;
                default: return -1;
            }
        }
    }
}
