/*
 * Defines a yexoez node of a fixed kind. It holds header, trailer and extension links, options and
 * settings objects, and a yexofh group that also answers the yexofd interface member. xlofnv is
 * not stored on this node but is forwarded to the group. tfkkge passes through the group before
 * the base class runs.
 */
using System.CodeDom.Compiler;
namespace IronXL.Extensions
{
    internal sealed class yexoen : yexoez, yexofd, yexofe
    {
        private yexoew header;
        private yexofh group;
        private yexohf properties;
        private yexocl options;
        private yexock settings;
        private yexoew extension;
        private yexoew trailer;
        public yexoen(yexogo owner)
            : base((yexobu)yexryu.qobowp(26), owner)
        {
        }
        public yexoew xlofnu
        {
            get
            {
                return header;
            }
            set
            {
                header = value;
            }
        }
        public yexofh xlofns
        {
            get
            {
                return group;
            }
            set
            {
                group = value;
            }
        }
        /// <summary>
        /// Reads and writes go straight to xlofns, so both throw a NullReferenceException while the
        /// group is unset.
        /// </summary>
        public yexoew xlofnv
        {
            get
            {
                return xlofns.xlofnv;
            }
            set
            {
                xlofns.xlofnv = value;
            }
        }
        public yexohf Properties
        {
            get
            {
                return properties;
            }
            set
            {
                properties = value;
            }
        }
        public yexocl Options
        {
            get
            {
                return options;
            }
            set
            {
                options = value;
            }
        }
        public yexock Settings
        {
            get
            {
                return settings;
            }
            set
            {
                settings = value;
            }
        }
        public yexoew Extension
        {
            get
            {
                return extension;
            }
            set
            {
                extension = value;
            }
        }
        public yexoew xlofnt
        {
            get
            {
                return trailer;
            }
            set
            {
                trailer = value;
            }
        }
        /// <summary>
        /// Explicit interface member: callers that hold the node as a yexofd get the group back,
        /// typed as yexogy.
        /// </summary>
        yexogy yexofd.tyjodd()
        {
            return xlofns;
        }
        /// <summary>
        /// The group's tfkkge runs first and then the base one. A null group is skipped rather than
        /// causing a failure.
        /// </summary>
        public override void tfkkge()
        {
            yexofh current = xlofns;
            if (current != null)
            {
                current.tfkkge();
            }
            base.tfkkge();
        }
    }
}
