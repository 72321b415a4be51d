/*
 * Writes a CDATA section's content, after passing it through yexmum.girtks, as text or as UTF-8
 * bytes for a hash, and only while the node is marked as included.
 */
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace IronXL.Extensions
{
    internal sealed class yexmsm : XmlCDataSection, yexmsb
    {
        private bool inNodeSet;

        public yexmsm(string data, XmlDocument doc, bool defaultNodeSetInclusionState)
            : base(data, doc)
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
            if (this.yogfeh)
            {
                // Only the transformed data is appended; no section markers are added here.
                builder.Append(yexmum.girtks(this.Data));
            }
        }

        public void uaftnh(HashAlgorithm hash, int docPos, yexmsr context)
        {
            if (this.yogfeh)
            {
                // Hashing encodes the same girtks result that the text path appends, fed with
                // TransformBlock so the caller finishes the digest.
                byte[] subData = new UTF8Encoding(false).GetBytes(yexmum.girtks(this.Data));
                hash.TransformBlock(subData, 0, subData.Length, subData, 0);
            }
        }
    }
}
