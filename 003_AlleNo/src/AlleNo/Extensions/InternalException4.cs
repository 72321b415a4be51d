using System;
using System.Security.Permissions;
using System.Security;

namespace AlleNo.Extensions
{
    internal sealed class InternalException4 : Exception
    {
        #region --------------- Class Ctor Methods  ---------------

        /// <summary>Class constuctor.</summary>
        public InternalException4(string message)
            : base(message)
        {
            //No special handling required
        }

        #endregion
    }

}
