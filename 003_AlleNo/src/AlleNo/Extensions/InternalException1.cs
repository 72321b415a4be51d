using System;
using System.Security.Permissions;
using System.Security;

namespace AlleNo.Extensions
{
    internal sealed class InternalException1 : Exception
    {
        #region --------------- Class Ctor Methods  ---------------

        /// <summary>Class constuctor.</summary>
        public InternalException1(string message)
            : base(message)
        {
            //No special handling required
        }

        #endregion
    }
}
