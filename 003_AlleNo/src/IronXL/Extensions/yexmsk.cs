/*
 * Writes a processing-instruction node, when it is marked as included, either as text into a
 * StringBuilder or as UTF-8 bytes into a running HashAlgorithm. Both paths take the same steps in
 * the same order. They add an optional leading character chosen by docPos, an opening string, the
 * target name, the data only when it is non-empty, and a closing string. They end with an optional
 * trailing character when docPos is 0. The yogfeh flag starts from the constructor argument and
 * can be changed later, so callers decide inclusion before writing.
 */
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace IronXL.Extensions
{
    internal sealed class yexmsk : XmlProcessingInstruction, yexmsb
    {
        /// <summary>
        /// Backs yogfeh; when false, both write methods add nothing at all.
        /// </summary>
        private bool inNodeSet;

        public yexmsk(string target, string data, XmlDocument doc, bool defaultNodeSetInclusionState)
            : base(target, data, doc)
        {
            this.inNodeSet = defaultNodeSetInclusionState;
        }

        public bool yogfeh
        {
            get { return inNodeSet; }
            set { inNodeSet = value; }
        }

        public void uaftng(StringBuilder builder, int docPos, yexmsr context)
        {
            if (this.yogfeh)
            {
                // The leading and trailing extras depend on where the node sits, as given by
                // docPos; the context argument is not read in this method.
                if (docPos == yexryu.qobowp(3))
                {
                    builder.Append((char)yexryu.qobowp(26));
                }

                builder.Append(yexnkv.crgplb(yexryt.qobowp(64329), yexryu.qobowp(404)));
                builder.Append(this.Name);

                string value = this.Value;
                // A null or empty value adds neither the separator nor any data, so a node with
                // only a target ends right after its name.
                if (value != null)
                {
                    if (value.Length > 0)
                    {
                        builder.Append(yexnkv.crgplb(yexryt.qobowp(64326), yexryu.qobowp(405)) + value);
                    }
                }

                builder.Append(yexnkv.crgplb(yexryt.qobowp(64322), yexryu.qobowp(249)));

                if (docPos == 0)
                {
                    builder.Append((char)yexryu.qobowp(26));
                }
            }
        }

        public void uaftnh(HashAlgorithm hash, int docPos, yexmsr context)
        {
            if (this.yogfeh)
            {
                // Each piece is fed through TransformBlock only and the hash is never finished
                // here, so several nodes can feed one digest in order and the caller finishes it.
                UTF8Encoding utf8Encoding = new UTF8Encoding(false);
                byte[] data;

                if (docPos == yexryu.qobowp(3))
                {
                    data = utf8Encoding.GetBytes(yexnkv.crgplb(yexryt.qobowp(64347), yexryu.qobowp(406)));
                    hash.TransformBlock(data, 0, data.Length, data, 0);
                }

                data = utf8Encoding.GetBytes(yexnkv.crgplb(yexryt.qobowp(64383), yexryu.qobowp(407)));
                hash.TransformBlock(data, 0, data.Length, data, 0);

                data = utf8Encoding.GetBytes(this.Name);
                hash.TransformBlock(data, 0, data.Length, data, 0);
                string value = this.Value;

                if ((value != null) && (this.Value.Length > 0))
                {
                    data = utf8Encoding.GetBytes(yexnkv.crgplb(yexryt.qobowp(64372), yexryu.qobowp(411)) + this.Value);
                    hash.TransformBlock(data, 0, data.Length, data, 0);
                }

                data = utf8Encoding.GetBytes(yexnkv.crgplb(yexryt.qobowp(64368), yexryu.qobowp(412)));
                hash.TransformBlock(data, 0, data.Length, data, 0);

                if (docPos == 0)
                {
                    data = utf8Encoding.GetBytes(yexnkv.crgplb(yexryt.qobowp(64347), yexryu.qobowp(406)));
                    hash.TransformBlock(data, 0, data.Length, data, 0);
                }
            }
        }
    }
}
