/*
 * Groups the parts of one font file as separate objects behind settable properties, and derives
 * from maflff. The constructor requires nine of these parts. The other eight stay at their default
 * value until a caller sets them, so code that reads GlyphLocations, GlyphData, Kerning,
 * ControlValues, FontProgram, PreProgram, GridFitting or VerticalHeader must allow for them being
 * unset. No property checks or converts what it is given.
 */
namespace AlleNo.Extensions {
    internal sealed class FontFile : maflff {
        private maflgh header;
        private maflgj horizontalHeader;
        private maflgk maximumProfile;
        private maflgl os2;
        private maflgm postScript;
        private maflgt name;
        private maflgn horizontalMetrics;
        private maflgr characterMap;
        private maflje glyphLocations;
        private mafljg glyphData;
        private mafljf kerning;
        private maflhb controlValues;
        private maflgi fontProgram;
        private maflgy preProgram;
        private maflgo gridFitting;
        private maflgp verticalHeader;
        private maflid glyphMapping;

        /// <summary>
        /// Arguments are stored through the property setters exactly as given, with no checks. The
        /// same public setters let any part be replaced after construction.
        /// </summary>
        public FontFile(maflgh header, maflgj horizontalHeader, maflgk maximumProfile, maflgl os2, maflgm postScript, maflgt name, maflgn horizontalMetrics, maflgr characterMap, maflid glyphMapping) {
            Header = header;
            HorizontalHeader = horizontalHeader;
            MaximumProfile = maximumProfile;
            Os2 = os2;
            PostScript = postScript;
            Name = name;
            HorizontalMetrics = horizontalMetrics;
            CharacterMap = characterMap;
            GlyphMapping = glyphMapping;
        }

        /// <summary>
        /// Header, like the other constructor-set parts, can be replaced at any time, because no
        /// property here is read-only.
        /// </summary>
        public maflgh Header {
            get {
                return header;
            }
            set {
                header = value;
            }
        }

        public maflgj HorizontalHeader {
            get {
                return horizontalHeader;
            }
            set {
                horizontalHeader = value;
            }
        }

        public maflgk MaximumProfile {
            get {
                return maximumProfile;
            }
            set {
                maximumProfile = value;
            }
        }

        public maflgl Os2 {
            get {
                return os2;
            }
            set {
                os2 = value;
            }
        }

        public maflgm PostScript {
            get {
                return postScript;
            }
            set {
                postScript = value;
            }
        }

        public maflgt Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }

        public maflgn HorizontalMetrics {
            get {
                return horizontalMetrics;
            }
            set {
                horizontalMetrics = value;
            }
        }

        /// <summary>
        /// CharacterMap holds a maflgr, and nothing in this class connects it to CharacterMapping
        /// or CodeMapper.
        /// </summary>
        public maflgr CharacterMap {
            get {
                return characterMap;
            }
            set {
                characterMap = value;
            }
        }

        /// <summary>
        /// From here on the properties have no constructor argument, so whoever builds the FontFile
        /// must assign them afterwards if they are needed.
        /// </summary>
        public maflje GlyphLocations {
            get {
                return glyphLocations;
            }
            set {
                glyphLocations = value;
            }
        }

        public mafljg GlyphData {
            get {
                return glyphData;
            }
            set {
                glyphData = value;
            }
        }

        public mafljf Kerning {
            get {
                return kerning;
            }
            set {
                kerning = value;
            }
        }

        public maflhb ControlValues {
            get {
                return controlValues;
            }
            set {
                controlValues = value;
            }
        }

        public maflgi FontProgram {
            get {
                return fontProgram;
            }
            set {
                fontProgram = value;
            }
        }

        public maflgy PreProgram {
            get {
                return preProgram;
            }
            set {
                preProgram = value;
            }
        }

        public maflgo GridFitting {
            get {
                return gridFitting;
            }
            set {
                gridFitting = value;
            }
        }

        public maflgp VerticalHeader {
            get {
                return verticalHeader;
            }
            set {
                verticalHeader = value;
            }
        }

        /// <summary>
        /// GlyphMapping is the last constructor argument, even though it is declared after the
        /// optional parts.
        /// </summary>
        public maflid GlyphMapping {
            get {
                return glyphMapping;
            }
            set {
                glyphMapping = value;
            }
        }
    }
}
