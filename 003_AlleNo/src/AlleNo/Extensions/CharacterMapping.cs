/*
 * Carries the settings of one character mapping: identifying strings, a default width, a code
 * span, a supplement number, the mapping kind and two lookup forms. CodeMapper reads MappingKind,
 * Ranges and Codes once, when it is built. It uses Codes for kind 0 and Ranges for its other
 * supported kind, so these should be filled in before a mapper is created.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions {
    internal sealed class CharacterMapping {
        private string                registry;
        private string                ordering;
        private string                encodingName;
        private double                defaultWidth;
        private int                   firstCode;
        private int                   lastCode;
        private int                   supplement;
        private int                   mappingKind;
        /// <summary>
        /// Starts as an empty array so CodeMapper can read Length without a null check; assigning
        /// null through Ranges removes that guarantee.
        /// </summary>
        private CodeRange[]       ranges = System.Array.Empty<CodeRange>();
        /// <summary>
        /// CodeMapper keeps a reference to this same dictionary, so entries added later are visible
        /// to it; replacing the dictionary through Codes after a mapper exists is not.
        /// </summary>
        private Dictionary<int, byte> codes = new Dictionary<int, byte>();

        public string Registry {
            get {
                return registry;
            }
            set {
                registry = value;
            }
        }

        public string Ordering {
            get {
                return ordering;
            }
            set {
                ordering = value;
            }
        }

        public string EncodingName {
            get {
                return encodingName;
            }
            set {
                encodingName = value;
            }
        }

        public double DefaultWidth {
            get {
                return defaultWidth;
            }
            set {
                defaultWidth = value;
            }
        }

        public int FirstCode {
            get {
                return firstCode;
            }
            set {
                firstCode = value;
            }
        }

        public int LastCode {
            get {
                return lastCode;
            }
            set {
                lastCode = value;
            }
        }

        public int Supplement {
            get {
                return supplement;
            }
            set {
                supplement = value;
            }
        }

        public int MappingKind {
            get {
                return mappingKind;
            }
            set {
                mappingKind = value;
            }
        }

        public CodeRange[] Ranges {
            get {
                return ranges;
            }
            set {
                ranges = value;
            }
        }

        public Dictionary<int, byte> Codes {
            get {
                return codes;
            }
            set {
                codes = value;
            }
        }
    }
}
