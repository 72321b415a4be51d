/*
 * Carries the name of a restriction that needs a custom implementation. It also has a settable
 * slot where an event handler can place the Restriction it creates.
 */
using System;
using Babel.Licensing;

namespace Babel.Licensing
{
    internal class CreateCustomRestrictionEventArgs : EventArgs
    {
        private string restrictionName;

        private Restriction restriction;

        public string RestrictionName => restrictionName;

        public Restriction Restriction
        {
            get
            {
                return restriction;
            }
            set
            {
                restriction = value;
            }
        }

        /// <summary>
        /// A null name throws ArgumentNullException, but an empty string is accepted. Restriction
        /// stays null until some handler assigns it.
        /// </summary>
        public CreateCustomRestrictionEventArgs(string restrictionName)
        {
            if (restrictionName == null)
            {
                throw new ArgumentNullException("restrictionName cannot be null.");
            }
            this.restrictionName = restrictionName;
        }
    }
}
