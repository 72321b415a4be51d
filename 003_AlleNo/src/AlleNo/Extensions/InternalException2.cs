using System;
using System.Security.Permissions;
using System.Security;

namespace AlleNo.Extensions
{
    internal sealed class InternalException2 : Exception
    {
        #region --------------- Class Ctor Methods  ---------------

        /// <summary>Class constuctor.</summary>
        public InternalException2(string message)
            : base(message)
        {
            //No special handling required
        }

        #endregion
    }

}
