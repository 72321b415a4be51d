/*
 * Defines a small exception hierarchy for the extensions namespace, plus a lookup that turns
 * integer codes into negative result codes. MissingNameException, ExtensionErrorException and
 * ExtensionStateException derive from ExtensionException, so one catch of that type handles all
 * three. ExtensionFailureException and ExtensionRuntimeException derive directly from Exception,
 * so such a catch does not handle them. Every constructor forwards its message and inner exception
 * to the base class unchanged, except the one-argument MissingNameException constructor, which
 * builds its own message.
 */
using System;

namespace AlleNo.Extensions
{
    class ExtensionException : Exception
    {
        public ExtensionException() : base()
        {
        }

        public ExtensionException(String message) : base(message)
        {
        }

        public ExtensionException(String message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Maps ten specific codes to fixed negative values: 53 gives -125 and 67 gives -111. Any
        /// other input, including zero or a negative number, falls to the default and yields -1. No
        /// listed case returns -1, so that result always marks an unmapped code.
        /// </summary>
        internal static int GetResultCode(int code)
        {
            switch (code)
            {
                case 53:
                    {
                        return -125;
                    }
                case 55:
                    {
                        return -124;
                    }
                case 56:
                    {
                        return -113;
                    }
                case 57:
                    {
                        return -126;
                    }
                case 58:
                    {
                        return -127;
                    }
                case 62:
                    {
                        return -121;
                    }
                case 63:
                    {
                        return -123;
                    }
                case 64:
                    {
                        return -115;
                    }
                case 65:
                    {
                        return -116;
                    }
                case 67:
                    {
                        return -111;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }
    }

    class MissingNameException : ExtensionException
    {
        /// <summary>
        /// Builds its message by placing the given name between two strings looked up through
        /// esasdp.repwcw.
        /// </summary>
        public MissingNameException(String missingName) : base(esasdp.repwcw(10291) + missingName + esasdp.repwcw(10244))
        {
        }

        /// <summary>
        /// Unlike the one-argument form, uses the given name as the whole message, without the
        /// looked-up text around it.
        /// </summary>
        public MissingNameException(String missingName, Exception e) : base(missingName, e)
        {
        }
    }

    class ExtensionFailureException : Exception
    {
        public ExtensionFailureException() : base()
        {
        }

        public ExtensionFailureException(String message) : base(message)
        {
        }

        public ExtensionFailureException(String message, Exception innerException) : base(message, innerException)
        {
        }
    }

    class ExtensionErrorException : ExtensionException
    {
        public ExtensionErrorException(String error) : base(error)
        {
        }

        public ExtensionErrorException(String error, Exception rootCause) : base(error, rootCause)
        {
        }
    }

    class ExtensionStateException : ExtensionException
    {
        public ExtensionStateException(String message) : base(message)
        {
        }

        public ExtensionStateException(String message, Exception innerException) : base(message, innerException)
        {
        }
    }

    class ExtensionRuntimeException : Exception
    {
        public ExtensionRuntimeException() : base()
        {
        }

        public ExtensionRuntimeException(String message) : base(message)
        {
        }

        public ExtensionRuntimeException(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
