/*
 * Groups a source reference with four arrays whose lengths come from qqytdz.bvtfwh when an
 * instance is created.
 */
namespace AlleNo.Extensions
{
    internal sealed class LookupTables
    {
        public qqyoff Source;
        public int[] FirstTable = new int[qqytdz.bvtfwh(32)];
        public int[] SecondTable = new int[qqytdz.bvtfwh(31)];
        /// <summary>
        /// Values and Bytes get their lengths from the same call with the same argument.
        /// </summary>
        public int[] Values = new int[qqytdz.bvtfwh(1157)];
        public byte[] Bytes = new byte[qqytdz.bvtfwh(1157)];
    }
}
