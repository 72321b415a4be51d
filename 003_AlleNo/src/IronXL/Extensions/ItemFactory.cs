/*
 * Supplies a new yexnbp instance on every call to ywtitb.
 */
namespace IronXL.Extensions
{
    internal sealed class ItemFactory : yexmwy<yexnbo>, yexmwx
    {
        public yexmwz ywtitb()
        {
            return new yexnbp();
        }
    }
}
