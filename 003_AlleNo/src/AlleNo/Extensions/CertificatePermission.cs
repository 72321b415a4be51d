/*
 * Defines a permission object that is tied to an X509 certificate and derives from mafkry. The
 * certificate is held in one field, which only the Certificate property reads and writes. The
 * permission-set overrides give back fixed results or this same instance.
 */
using System.Security ;
using System.Security.Permissions ;
using System.Security.Cryptography.X509Certificates ;

namespace AlleNo.Extensions
{
    internal sealed class CertificatePermission : mafkry
    {
        private X509Certificate certificate;
        
        public CertificatePermission(X509Certificate certificate)
        {
        }

        public CertificatePermission(mafkwm state)
        {
        }

        public X509Certificate Certificate
        {
            get { return this.certificate;}
            set { this.certificate = value;}
        }

        public override System.Security.IPermission Copy()
        {
            // Returns this instance rather than a new one, so setting a certificate on the result
            // also changes the original.
            return this;
        }

        public override void FromXml(SecurityElement esd)
        {
        }

        public override System.Security.IPermission Intersect(IPermission target)
        {
            return null;
        }

        public override bool IsSubsetOf(IPermission target)
        {
            // The answer depends only on whether maflmq.lhgaqa(1) is nonzero, and target is never
            // read.
            return maflmq.lhgaqa(1) != 0 ;
        }

        public override System.Security.SecurityElement ToXml()
        {
            return null;
        }

        public override System.Security.IPermission Union(IPermission target)
        {
            return null ;
        }
    }
}
