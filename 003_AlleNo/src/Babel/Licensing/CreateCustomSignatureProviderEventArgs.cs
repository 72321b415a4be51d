/*
 * Carries a signature algorithm name together with a settable slot where an event handler can
 * supply its own ISignatureProvider.
 */
using System;

namespace Babel.Licensing
{
    internal class CreateCustomSignatureProviderEventArgs : EventArgs
    {
        private string algorithmname;

        private ISignatureProvider signatureProvider;

        public string AlgorithmName => algorithmname;

        public ISignatureProvider SignatureProvider
        {
            get
            {
                return signatureProvider;
            }
            set
            {
                signatureProvider = value;
            }
        }

        /// <summary>
        /// A null name throws ArgumentNullException, but any other string, including an empty one,
        /// is stored. SignatureProvider stays null until a handler sets it.
        /// </summary>
        public CreateCustomSignatureProviderEventArgs(string algorithmName)
        {
            if (algorithmName == null)
            {
                throw new ArgumentNullException("algorithmName cannot be null.");
            }
            algorithmname = algorithmName;
        }
    }
}
