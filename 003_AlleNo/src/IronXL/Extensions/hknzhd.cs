/*
 * Parser-backed view of a tagged item. It holds the constructed flag, the tag number and the
 * parser. ijfuir turns these into a nested parser, and xtqpcd turns them into a fully read object.
 */
namespace IronXL.Extensions
{
    internal sealed class hknzhd
        : hknzgr, hknzil
    {
        private bool constructed;
        private int tagNumber;
        private hknzgp parser;
        internal hknzhd(
            bool constructed,
            int tagNumber,
            hknzgp parser)
        {
            this.constructed = constructed;
            this.tagNumber = tagNumber;
            this.parser = parser;
        }

        public int qrlvix
        {
            get { return tagNumber; }
        }

        public hknzil ijfuir(
            int tag,
            bool isExplicit)
        {
            // Explicit tagging requires a constructed item, otherwise an IOException is thrown.
            // When the item is constructed, the inner item is simply the parser's next one.
            if (isExplicit)
            {
                if (!constructed)
                    throw new System.IO.IOException(
                        hknzkg.nwhvvs(hkocxb.eudxrw("ՋնվբէխէպԮպկթսԮգջսպԮլիԮխաՠսպռջխպիժԮԦսիիԮՖԠԸԷԾԮԶԠԿԺԠԼԧ", 59733),
                        hkocwy.eudxrm(1904)));
                return parser.ngufpu();
            }
            return parser.ngufpq(constructed, tag);
        }

        public hknzgg xtqpcd()
        {
            try
            {
                return parser.ngufpr(constructed, tagNumber);
            }
            catch (System.IO.IOException ioe)
            {
                throw new hknzgk(ioe.Message);
            }
        }
    }
}
