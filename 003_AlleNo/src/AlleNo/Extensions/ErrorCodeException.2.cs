using System;

namespace AlleNo.Extensions
{
    internal sealed class ErrorCodeException : Exception
    {
        private int _errorCode;

        /// <summary>Code representing the encountered error.</summary>
        public int ErrorCode => _errorCode;

        /// <summary>
        /// Constructs a new ErrorCodeException without an error code
        /// </summary>
        /// <param name="message"></param>
        public ErrorCodeException(string message)
          : base(message)
        {
        }

        /// <summary>
        /// Constructs a new ErrorCodeException
        /// </summary>
        /// <param name="message"></param>
        /// <param name="code"></param>
        public ErrorCodeException(string message, int code)
          : base(message) => _errorCode = code;

        /// <summary>
        /// Built on every read. Without a code the value stays 0, so the message reads "ODBC error
        /// 0: ..."; code 7 with message "x" gives "ODBC error 7: x".
        /// </summary>
        public override string Message => "ODBC error " + ErrorCode + ": " + base.Message;
    }
}
