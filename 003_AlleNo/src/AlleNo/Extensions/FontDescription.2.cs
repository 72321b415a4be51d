/*
 * Gathers the descriptive data of a font: name strings, ascent and descent, an array of widths and
 * a CharacterMapping. It is a plain holder with no checks. Widths starts as an empty array and
 * Mapping is created by the constructor, so neither is null unless a caller assigns null.
 */
using System;

namespace AlleNo.Extensions {
    internal sealed class FontDescription {
        private string         fontName;
        private string         familyName;
        private string         styleName;
        private string         fullName;
        private string         version;
        private string         copyright;
        private double         ascent;
        private double         descent;
        /// <summary>
        /// The array is shared by reference through Widths, so callers that change its elements
        /// also change this description.
        /// </summary>
        private double[]       widths = Array.Empty<double>();
        private CharacterMapping mapping;
        public string FontName {
            get {
                return fontName;
            }
            set {
                fontName = value;
            }
        }

        public string FamilyName {
            get {
                return familyName;
            }
            set {
                familyName = value;
            }
        }

        public string StyleName {
            get {
                return styleName;
            }
            set {
                styleName = value;
            }
        }

        public string FullName {
            get {
                return fullName;
            }
            set {
                fullName = value;
            }
        }

        public string Version {
            get {
                return version;
            }
            set {
                version = value;
            }
        }

        public string Copyright {
            get {
                return copyright;
            }
            set {
                copyright = value;
            }
        }

        public double Ascent {
            get {
                return ascent;
            }
            set {
                ascent = value;
            }
        }

        public double Descent {
            get {
                return descent;
            }
            set {
                descent = value;
            }
        }

        public double[] Widths {
            get {
                return widths;
            }
            set {
                widths = value;
            }
        }

        /// <summary>
        /// Returns the same CharacterMapping object each time, so settings written through it stay
        /// with this description.
        /// </summary>
        public CharacterMapping Mapping {
            get {
                return mapping;
            }
            set {
                mapping = value;
            }
        }

        /// <summary>
        /// Each description gets its own CharacterMapping, whose Ranges and Codes start out empty
        /// rather than null; replacing Mapping later drops that instance.
        /// </summary>
        public FontDescription() {
            Mapping = new CharacterMapping();
        }
    }
}
