/*
 * Holds descriptive text for a product event: an identifier and a category set by the constructor,
 * five editable and three read-only text values whose defaults come from epdfnd.vyicfx, plus the
 * assembly holding this type and the current UTC time. Values are only read and replaced through
 * the properties; nothing here combines or checks them.
 */
using System;
using System.Reflection;
namespace AlleNo.Extensions {
    internal class ProductEventInfo : epdflf {

        /// <summary>
        /// Always the assembly that defines ProductEventInfo, even when read through a derived
        /// class, because it uses typeof rather than GetType.
        /// </summary>
        public global::System.Reflection.Assembly SourceAssembly {
            get {
                return typeof(global::AlleNo.Extensions.ProductEventInfo).Assembly;
            }
        }

        /// <summary>
        /// Not stored: each read returns a fresh DateTime.UtcNow, so two reads can differ; copy it
        /// once if one moment is needed.
        /// </summary>
        public global::System.DateTime Timestamp {
            get {
                return global::System.DateTime.UtcNow;
            }
        }

        private string identifier;

        public string Identifier {
            get {
                return this.identifier;
            }
            set {
                this.identifier = value;
            }
        }

        /// <summary>
        /// Each text field starts with the string epdfnd.vyicfx returns for its number; the setter
        /// can replace it with any value, null included.
        /// </summary>
        private string firstText = global::AlleNo.Extensions.epdfnd.vyicfx(55306);

        public string FirstText {
            get {
                return this.firstText;
            }
            set {
                this.firstText = value;
            }
        }

        private string secondText = global::AlleNo.Extensions.epdfnd.vyicfx(55354);

        public string SecondText {
            get {
                return this.secondText;
            }
            set {
                this.secondText = value;
            }
        }

        private string thirdText = global::AlleNo.Extensions.epdfnd.vyicfx(55343);

        public string ThirdText {
            get {
                return this.thirdText;
            }
            set {
                this.thirdText = value;
            }
        }

        private string fourthText = global::AlleNo.Extensions.epdfnd.vyicfx(59350);

        public string FourthText {
            get {
                return this.fourthText;
            }
            set {
                this.fourthText = value;
            }
        }

        /// <summary>
        /// The fixed texts have no setter and the constructor leaves them alone, so they keep their
        /// initializer values for the object's lifetime.
        /// </summary>
        private readonly string fixedFirstText = global::AlleNo.Extensions.epdfnd.vyicfx(59329);

        public string FixedFirstText {
            get {
                return this.fixedFirstText;
            }
        }

        private readonly string fixedSecondText = global::AlleNo.Extensions.epdfnd.vyicfx(59379);

        public string FixedSecondText {
            get {
                return this.fixedSecondText;
            }
        }

        private readonly string fixedThirdText = global::AlleNo.Extensions.epdfnd.vyicfx(59266);

        public string FixedThirdText {
            get {
                return this.fixedThirdText;
            }
        }

        private string fifthText = global::AlleNo.Extensions.epdfnd.vyicfx(59317);

        public string FifthText {
            get {
                return this.fifthText;
            }
            set {
                this.fifthText = value;
            }
        }

        /// <summary>
        /// Has no initializer; it stays null only until the constructor assigns it.
        /// </summary>
        private string category;

        public string Category {
            get {
                return this.category;
            }
            set {
                this.category = value;
            }
        }

        /// <summary>
        /// Field initializers run before the base constructor and this body, so every text default
        /// is in place first; the body then stores identifier unchecked and gives Category its own
        /// default.
        /// </summary>
        public ProductEventInfo(string identifier) : 
                base() {
            this.Identifier = identifier;
            this.Category = global::AlleNo.Extensions.epdfnd.vyicfx(59230);
        }
    }
}
