/*
 * Tags messages with a diagnostic code and defines the internal exception types the program
 * throws. WithCode is a standalone helper. The other types are exception classes that only forward
 * to Exception, except BadDataException, which builds its own message, and BadImageFormatExce,
 * which wraps its message. Most types derive from AbstractException, so one catch of that type
 * covers them.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class DebugExtensions
    {
        /// <summary>
        /// Example: message " Failed / ", source "A", mark " x ", no group: trimming gives
        /// "Failed", then the fixed code tag, then "-G-A-", then "-C-X-", joined with no separator,
        /// so a double dash falls between the two segments.
        /// </summary>
        public static string WithCode(string message, string source, string mark = null, string currentGroupGuid = null)
        {
            try
            {
                // Returns before any trimming, so the caller gets the message exactly as passed,
                // even null, when there is nothing to append.
                if (string.IsNullOrWhiteSpace(source) && string.IsNullOrWhiteSpace(mark))
                {
                    return message;
                }

                // Strips outer spaces and slashes so the tag follows the text directly; a null
                // message throws here and the catch returns null.
                message = message.Trim().Trim('/').Trim();
                message += " :IX2" + "021-"
                                   + "0" + "432-"
                                   + "2" + "37";
                if (!string.IsNullOrWhiteSpace(source))
                {
                    message += "-G-" + source + "-";
                }

                if (!string.IsNullOrWhiteSpace(mark))
                {
                    // The group id is written only together with a mark; a group id given without
                    // a mark is ignored.
                    if (string.IsNullOrWhiteSpace(currentGroupGuid))
                    {
                        message += "-C-" + mark.Trim().ToUpper() + "-";
                    }
                    else
                    {
                        message += "-C-" + mark.Trim().ToUpper() + "-X-" + currentGroupGuid.Trim() + "-";
                    }
                }

                return message.Trim();
            }
            catch 
            {
                return message;
            }
        }
    }


    internal class HandledException : Exception
	{
		public HandledException()
		{ }

		public HandledException(string message) : base(message)
		{ }

		public HandledException(string message, Exception innerException) : base(message, innerException)
		{ }
	}

	internal class ResourceException : Exception
	{
		public ResourceException() { }
		public ResourceException(string message) : base(message) { }
		public ResourceException(string message, Exception innerException) : base(message, innerException) { }
	}

	/// <summary>
	/// Base of the exception group below; catching it catches each of its subclasses.
	/// </summary>
	internal class AbstractException : Exception
	{

		public AbstractException()
		{
		}

		public AbstractException(string message) : base(message)
		{
		}

		public AbstractException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	internal class BinaryMissingException : AbstractException
	{

		public BinaryMissingException(string message) : base(message)
		{
		}

		public BinaryMissingException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	internal class EncodingFaultException : AbstractException
	{

		public EncodingFaultException(string message) : base(message)
		{
		}

		public EncodingFaultException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

    internal class PermissionsException : AbstractException
    {

        public PermissionsException(string message) : base(message)
        {
        }

        public PermissionsException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class AppNonFunctionalException : AbstractException
    {
        public AppNonFunctionalException(string message) : base(message)
        {
        }

        public AppNonFunctionalException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class BadDataException : AbstractException
    {
        /// <summary>
        /// These four fields are set only by the version constructor; the message constructors
        /// leave them null.
        /// </summary>
        private readonly string obsoleteVersion;
        private readonly Version foundVersion;
        private readonly Version requiredVersion;
        private readonly PlatformExploration env;

        public BadDataException(string message) : base(message)
        {
        }

        public BadDataException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// No message is passed to the base, so base.Message is the default Exception text.
        /// </summary>
        public BadDataException(string programVersion, Version found, Version required, PlatformExploration env)
        {
            this.obsoleteVersion = programVersion;
            this.foundVersion = found;
            this.requiredVersion = required;
            this.env = env;
        }

        public override string Message
        {
            get 
	        {
                // A null env means one of the message constructors was used, so the plain message
                // is returned unchanged.
                if (this.env == null)
                {
                    return base.Message;
                }

                string message = string.Empty;
                string obsolete = string.Format("The version {0} is obsolete.", obsoleteVersion, foundVersion, requiredVersion);
                string oldbin = "The binary is out of date with the supplied *.cs code.";
                string nuget = "Please upgrade using a more recent Nuget package. Rebuild & deploy binaries for IronXL dependency to run.";
                // The host line comes entirely from env, through GetOsString and
                // GetAvailableOsVersion.
                string hostVersions = this.env.GetOsString() + " Host:Version(s):Release(s): " + this.env.GetAvailableOsVersion();
                string newbin = "Version of " + hostVersions + Environment.NewLine;
                string separator = Environment.NewLine + Environment.NewLine;

                // The four parts are joined with blank lines between them, and the text ends with
                // a single newline taken from newbin.
                message = string.Concat(
                    message,
                    obsolete,
                    separator,
                    oldbin,
                    separator,
                    nuget,
                    separator,
                    newbin);
                return message;
	        }
        }
    }

    internal class FileTypeException : AbstractException
    {

        public FileTypeException(string message) : base(message)
        {
        }

        public FileTypeException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal partial class BadImageFormatExce : AbstractException
    {

        /// <summary>
        /// Places the message between messagePrefix and messageSuffix; the constructor that takes
        /// an inner exception passes the message unwrapped.
        /// </summary>
        public BadImageFormatExce(string message) : base(string.Concat(messagePrefix, message, messageSuffix))
        {
        }

        public BadImageFormatExce(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
