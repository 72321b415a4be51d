using System;
using System.Diagnostics;

namespace AlleNo.Extensions
{
    /// <summary>Exception whose stack trace reports only its message.</summary>
    internal sealed class InternalFailureException : Exception
    {
        #region --------------- Class Ctor Methods  ---------------

        /// <summary>Throws a new instance with the given message.</summary>
        public static void Throw(string message)
        {
            throw new InternalFailureException(message);
        }

        /// <summary>Class default constructor.</summary>
        public InternalFailureException() : base()
        {
            //No special handling required
        }

        /// <summary>Class string constructor.</summary>
        public InternalFailureException(string message)
            : base(message)
        {
        }

        #endregion

        #region --------------- Class Property methods  ---------------

        /// <summary>Always null.</summary>
        public byte[] RawData
        {
            get { return null; }
        }

        /// <summary>Returns the message instead of the stack trace.</summary>
        public override string StackTrace
        {
            get { return this.Message; }
        }

        /// <summary>Returns the message.</summary>
        public string Text
        {
            get { return this.Message; }
        }
        #endregion
    }
}
