/*
 * Defines the exception types that the extension code throws. Most of them derive from
 * ExcelExtensionException, so one catch of that type handles them all. ExtensionException,
 * GeneralException and UnexpectedException derive straight from Exception and escape such a catch.
 * PackageVersionException builds its message from stored package and version data, and
 * OperationFailedException wraps the caller's text in looked-up strings. OperationFailedException
 * also turns numeric codes into negative result codes.
 */
using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Extends Exception directly rather than ExcelExtensionException, so handlers for that base
    /// type do not receive it.
    /// </summary>
    internal class ExtensionException : Exception
    {
        public ExtensionException() { }

        public ExtensionException(string message) : base(message) { }

        public ExtensionException(string message, Exception innerException) : base(message, innerException) { }
    }

    internal class RestrictionException : ExcelExtensionException
    {
        public RestrictionException(string message)
            : base(message)
        {
        }

        public RestrictionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    internal class UnsupportedException : ExcelExtensionException
    {
        public UnsupportedException(string message)
            : base(message)
        {
        }

        public UnsupportedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    internal class PackageVersionException : ExcelExtensionException
    {
        private readonly string package;
        private readonly Version minVersion;
        private readonly Version curVersion;
        private readonly ffeuns vendorProductInfo;

        public PackageVersionException(string message) : base(message)
        {
        }

        public PackageVersionException(string message, Exception innerException) : base(message, innerException)
        {
        }
        /// <summary>
        /// Only stores the four values for the Message override to use later; no text goes to the
        /// base constructor.
        /// </summary>
        public PackageVersionException(string package, Version minVersion, Version curVersion, ffeuns vendorProductInfo)
        {
            this.package = package;
            this.minVersion = minVersion;
            this.curVersion = curVersion;
            this.vendorProductInfo = vendorProductInfo;
        }

        /// <summary>
        /// Builds fresh text on each read. It formats package, minimum and current version into an
        /// error line, then joins explanation, solutions and a vendor line with the same looked-up
        /// separator. A null vendorProductInfo makes both ?. calls yield null, which concatenates
        /// as empty. This override serves every constructor, so the message given to the one- and
        /// two-argument constructors is not what Message returns.
        /// </summary>
        public override string Message
        {
            get
            {
                var output = "";
                var error = string.Format(ffeupp.oktnyk(16330), package, minVersion, curVersion);
                var Explanation = ffeupp.oktnyk(16175);
                var Solutions = ffeupp.oktnyk(16233);
                var Vendor = vendorProductInfo?.yyakyk() + ffeupp.oktnyk(16110) + vendorProductInfo?.yyakyl();
                var NuGetPackage = ffeupp.oktnyk(15892) + Vendor + ffeupp.oktnyk(15906);

                output = error + ffeupp.oktnyk(15964) + Explanation + ffeupp.oktnyk(15964) + Solutions + ffeupp.oktnyk(15964) + NuGetPackage ;
                return output;
            }
        }
    }

    internal class InternalExtensionException : ExcelExtensionException
    {
        public InternalExtensionException(string message)
            : base(message)
        {
        }

        public InternalExtensionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Common base for most types here. It is declared after the classes that extend it, which C#
    /// allows.
    /// </summary>
    internal class ExcelExtensionException : Exception
    {
        public ExcelExtensionException(){ }

        public ExcelExtensionException(string message) : base(message) { }

        public ExcelExtensionException(string message, Exception innerException) : base(message, innerException) { }
    }

    internal class OperationFailedException : ExcelExtensionException
    {
        /// <summary>
        /// Places the caller's message between two looked-up strings; the overload taking an inner
        /// exception passes its message through unchanged.
        /// </summary>
        public OperationFailedException(string message) : base(string.Concat(ffeupp.oktnyk(15787), message, ffeupp.oktnyk(15844))) { }

        public OperationFailedException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Maps a code by its offset from 107 to a negative result. For example, 117 has offset 10
        /// and returns -29, and 107 returns -26. Any offset without a case, including codes below
        /// 107, returns -1.
        /// </summary>
        internal static int MapCode(int code)
        {
            int result;
            switch (code - 107)
            {
                case 0:
                    result = -26;
                    break;
                case 10:
                    result = -29;
                    break;
                case 3:
                    result = -18;
                    break;
                case 2:
                    result = -32;
                    break;
                case 6:
                    result = -22;
                    break;
                case 5:
                    result = -23;
                    break;
                case 9:
                    result = -20;
                    break;
                default:
                    result = -1;
                    break;
            }
            return result;
        }
    }

    /// <summary>
    /// Like ExtensionException, this type sits outside the ExcelExtensionException hierarchy.
    /// </summary>
    internal class GeneralException : Exception
    {
        public GeneralException()
        {
        }

        public GeneralException(string message)
            : base(message)
        {
        }

        public GeneralException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    internal class ValidationException : ExcelExtensionException
    {
        public ValidationException(string message)
            : base(message)
        {
        }

        public ValidationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    internal class ArgumentValidationException : ExcelExtensionException
    {
        public ArgumentValidationException(string message)
            : base(message)
        {
        }

        public ArgumentValidationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Also derives directly from Exception, so catching ExcelExtensionException does not cover it.
    /// </summary>
    internal class UnexpectedException : Exception
    {
        public UnexpectedException() { }

        public UnexpectedException(string message) : base(message) { }

        public UnexpectedException(string message, Exception innerException) : base(message, innerException) { }
    }

}
