/*
 * Copies every member of another tmsjyd into readonly fields at construction, so later changes to
 * the source do not show through. The name is replaced with fixed text, and the source's name is
 * kept in OriginalName. The timestamp is read once, so unlike in ProductDetails it stays constant.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal class ProductSnapshot : tmsjyd
    {
        readonly Assembly assembly;
        readonly DateTime timestamp;
        readonly string name;
        readonly string tag;
        readonly string originalName;
        readonly string suffix;
        readonly string path;
        readonly string detailA;
        readonly string detailB;
        readonly string detailC;
        readonly string fixedA;
        readonly string fixedB;
        readonly string fixedC;

        public Assembly tphpft { get { return assembly; } }
        public DateTime tphpfu { get { return timestamp; } }
        public string tphpfv { get { return name; } }
        public string tphpge { get { return tag; } }
        public string OriginalName { get { return originalName; } }
        public string tphpgd { get { return suffix; } }
        public string tphpfw { get { return path; } }
        public string tphpfx { get { return detailA; } }
        public string tphpfy { get { return detailB; } }
        public string tphpfz { get { return detailC; } }
        public string tphpga { get { return fixedA; } }
        public string tphpgb { get { return fixedB; } }
        public string tphpgc { get { return fixedC; } }

        /// <summary>
        /// A null source throws NullReferenceException at the first member read; the Assembly
        /// reference is shared with the source.
        /// </summary>
        public ProductSnapshot(tmsjyd source)
        {
            assembly = source.tphpft;
            timestamp = source.tphpfu;
            // This is fixed text, not the source name; OriginalName holds the source name.
            name = tmskab.vsvfkf(3180);
            tag = source.tphpge;
            originalName = source.tphpfv;
            suffix = source.tphpgd;
            path = source.tphpfw;
            detailA = source.tphpfx;
            detailB = source.tphpfy;
            detailC = source.tphpfz;
            fixedA = source.tphpga;
            fixedB = source.tphpgb;
            fixedC = source.tphpgc;
        }
    }
}
