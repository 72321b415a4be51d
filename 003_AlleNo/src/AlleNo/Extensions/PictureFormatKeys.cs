/*
 * Builds four gfvgfs keys once, from compile-time names. Root comes from the IPictureFormat
 * interface name. The other three come from its members, each taken alone without being combined
 * with Root.
 */
using AlleNo.Access.Picture;

namespace AlleNo.Extensions
{
    internal abstract class PictureFormatKeys
    {
        public static readonly gfvgfs Root;
        public static readonly gfvgfs FirstKey;
        public static readonly gfvgfs SecondKey;
        public static readonly gfvgfs ThirdKey;

        static PictureFormatKeys()
        {
            Root = new gfvgfs(nameof(IPictureFormat));
            FirstKey = new gfvgfs(nameof(IPictureFormat.lmpucuz));
            SecondKey = new gfvgfs(nameof(IPictureFormat.lmpucva));
            ThirdKey = new gfvgfs(nameof(IPictureFormat.lmpucvb));
        }
    }
}
