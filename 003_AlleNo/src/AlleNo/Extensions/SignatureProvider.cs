/*
 * Abstract disposable base for signers that records a qqysca kind fixed at construction and
 * exposes it through Kind. Subclasses supply Dispose and Sign, which takes a request, certificate,
 * key and two certificate collections and also has an out Exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace AlleNo.Extensions
{
    internal abstract class SignatureProvider : IDisposable
    {
        readonly qqysca kind;

        public abstract qqysbo Sign(qqysbz request, X509Certificate2 certificate, AsymmetricAlgorithm privateKey, X509Certificate2Collection chain, X509Certificate2Collection extraStore, out Exception error);

        public abstract void Dispose();

        internal SignatureProvider(qqysca kind)
        {
            this.kind = kind;
        }

        public qqysca Kind => kind;
    }
}
