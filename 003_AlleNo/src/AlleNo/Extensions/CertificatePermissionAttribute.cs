/*
 * Declares an attribute that can be applied several times to a class or method but is not
 * inherited. It carries IsEnabled, Name and Text values alongside a security action.
 * CreatePermission returns null whatever those values are.
 */
using System.Security.Permissions ;

namespace AlleNo.Extensions
{
    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Method , AllowMultiple=true , Inherited=false)]
    internal sealed class CertificatePermissionAttribute : System.Security.Permissions.CodeAccessSecurityAttribute
    {
        private bool isEnabled ;
        private string name ;
        private string text ;

        /// <summary>
        /// The action argument is ignored, and the base instead receives the SecurityAction cast
        /// from maflmq.lhgaqa(1).
        /// </summary>
        public CertificatePermissionAttribute(System.Security.Permissions.SecurityAction action) : base((System.Security.Permissions.SecurityAction) maflmq.lhgaqa(1))
        {
        }

        public bool IsEnabled
        {
            get { return this.isEnabled ; }
            set { this.isEnabled = value ; }
        }

        public string Name
        {
            get { return this.name ; }
            set { this.name = value ; }
        }

        public string Text
        {
            get { return this.text ; }
            set { this.text = value ; }
        }

        public override System.Security.IPermission CreatePermission()
        {
            return null ;
        }
    }
}
