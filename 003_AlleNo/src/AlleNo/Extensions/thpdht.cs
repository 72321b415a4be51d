/*
 * Mutable thpdiz whose values come from live sources or editable fields. nteyiu reports the
 * assembly that defines thpdht, and nteyiv reads DateTime.UtcNow on every access, so two reads can
 * differ. The text is set through the constructor, and the four detail properties start from
 * strings decoded by thpdkv.nixbtn but can be overwritten, while nteyjb stays fixed.
 */
using System;


namespace AlleNo.Extensions
{
    internal class thpdht : thpdiz
    {
        public System.Reflection.Assembly nteyiu
        {
            get
            {
                return typeof(thpdht).Assembly;
            }
        }

        public System.DateTime nteyiv
        {
            get
            {
                return System.DateTime.UtcNow;
            }
        }

        public string nteyiw
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }

        public string nteyix
        {
            get
            {
                return this.firstDetail;
            }
            set
            {
                this.firstDetail = value;
            }
        }

        public string nteyiy
        {
            get
            {
                return this.secondDetail;
            }
            set
            {
                this.secondDetail = value;
            }
        }

        public string nteyiz
        {
            get
            {
                return this.thirdDetail;
            }
            set
            {
                this.thirdDetail = value;
            }
        }

        public string nteyja
        {
            get
            {
                return this.fourthDetail;
            }
            set
            {
                this.fourthDetail = value;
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
        /// Stores the text through the nteyiw setter; null is accepted and kept as is.
        /// </summary>
        public thpdht(string text)
        {
            nteyiw = text;
        }

        private string text;

        /// <summary>
        /// Field initializers run for each new instance, so every instance gets its own decoded
        /// defaults and changing one instance's details leaves the others unchanged.
        /// </summary>
        private string firstDetail = thpdkv.nixbtn(15948);

        private string secondDetail = thpdkv.nixbtn(15964);

        private string thirdDetail = thpdkv.nixbtn(15985);

        private string fourthDetail = thpdkv.nixbtn(16008);

        private readonly string productText = thpdkv.nixbtn(16043);
    }
}
