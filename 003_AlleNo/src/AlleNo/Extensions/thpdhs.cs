/*
 * Freezes a snapshot of another thpdiz: the constructor copies the source's assembly, timestamp
 * and text values into readonly fields, and the getters only return them. Only nteyiw differs: it
 * becomes a fixed string decoded by thpdkv.nixbtn, while the source's own nteyiw is kept and
 * exposed as mxvqlr. Copying nteyiv once matters when the source is a thpdht, whose getter reads
 * the clock on every call, because here the time stays at the moment of construction.
 */
using System;


namespace AlleNo.Extensions
{
    internal class thpdhs : thpdiz
    {
        public System.Reflection.Assembly nteyiu
        {
            get
            {
                return this.assembly;
            }
        }

        public System.DateTime nteyiv
        {
            get
            {
                return this.timestamp;
            }
        }

        public string nteyiw
        {
            get
            {
                return this.fixedText;
            }
        }

        /// <summary>
        /// Returns the source's nteyiw as it was at construction, which nteyiw on this object no
        /// longer shows.
        /// </summary>
        public string mxvqlr
        {
            get
            {
                return this.originalText;
            }
        }

        public string nteyix
        {
            get
            {
                return this.firstDetail;
            }
        }

        public string nteyiy
        {
            get
            {
                return this.secondDetail;
            }
        }

        public string nteyiz
        {
            get
            {
                return this.thirdDetail;
            }
        }

        public string nteyja
        {
            get
            {
                return this.fourthDetail;
            }
        }

        public string nteyjb
        {
            get
            {
                return this.productText;
            }
        }

        /// <summary>
        /// Reads each source property once; a null source throws on the first access.
        /// </summary>
        public thpdhs(thpdiz source)
        {
            this.assembly = source.nteyiu;
            this.timestamp = source.nteyiv;
            this.fixedText = thpdkv.nixbtn(15719);
            this.originalText = source.nteyiw;
            this.firstDetail = source.nteyix;
            this.secondDetail = source.nteyiy;
            this.thirdDetail = source.nteyiz;
            this.fourthDetail = source.nteyja;
            this.productText = source.nteyjb;
        }

        private readonly System.Reflection.Assembly assembly;

        private readonly System.DateTime timestamp;

        private readonly string fixedText;

        private readonly string originalText;

        private readonly string firstDetail;

        private readonly string secondDetail;

        private readonly string thirdDetail;

        private readonly string fourthDetail;

        private readonly string productText;
    }
}
