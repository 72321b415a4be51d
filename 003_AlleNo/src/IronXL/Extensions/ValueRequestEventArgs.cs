/*
 * Mutable result holder that event handlers fill in. Value stays null until a handler assigns it.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class ValueRequestEventArgs : EventArgs
    {
        private string value;
        public string Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }
    }
}
