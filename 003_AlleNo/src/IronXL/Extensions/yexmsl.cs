/*
 * Wraps an entity-reference node so it can be written to text or fed to a hash, handing both jobs
 * to yexmsc.dknrvt only while yogfeh is true.
 */
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace IronXL.Extensions
{
    internal sealed class yexmsl : XmlEntityReference, yexmsb
    {
        private bool inNodeSet;

        public yexmsl(string name, XmlDocument doc, bool defaultNodeSetInclusionState)
            : base(name, doc)
        {
            this.inNodeSet = defaultNodeSetInclusionState;
        }

        public bool yogfeh
        {
            get { return inNodeSet; }
            set { this.inNodeSet = value; }
        }

        public void uaftng(StringBuilder builder, int docPos, yexmsr context)
        {
            // Excluded nodes write nothing; the same instance and arguments go to yexmsc.dknrvt
            // for both outputs.
            if (this.yogfeh)
            {
                yexmsc.dknrvt(this, builder, docPos, context);
            }
        }

        public void uaftnh(HashAlgorithm hash, int docPos, yexmsr context)
        {
            if (this.yogfeh)
            {
                yexmsc.dknrvt(this, hash, docPos, context);
            }
        }
    }
}
