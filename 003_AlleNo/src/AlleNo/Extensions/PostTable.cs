/*
 * Reads the OpenType post table header and its optional glyph name data, then keeps the values in
 * an immutable object. Load asks the font reader for the table, disposes the table reader when
 * done, and hands it to Read. Read takes the header fields in stream order, then, for one specific
 * version pair, maps each glyph to a name. A name comes either from the shared StandardGlyphNames
 * lookup or from a length-prefixed ASCII string that follows in the stream. The static constructor
 * fills that lookup before the type is first used, and GetGlyphName later searches the stored
 * entries by their stored index.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Immutable holder for one font's post table; every field is set once in the constructor and
    /// only read afterwards through the properties.
    /// </summary>
    internal sealed class PostTable : qqyqxf
    {
        /// <summary>
        /// Four-character tag that names the post table in an OpenType font's table directory.
        /// </summary>
        internal const string Tag = "post";

        /// <summary>
        /// Shared lookup for the predefined glyph names, filled once by the static constructor;
        /// Read indexes it directly with any name index at or below its threshold.
        /// </summary>
        private static readonly string[] StandardGlyphNames;

        /// <summary>
        /// One entry per glyph slot, built by Read; GetGlyphName searches it by each entry's rjnefu
        /// value, not by array position.
        /// </summary>
        private readonly qqyqyp[] glyphNames;
        private readonly ushort majorVersion;
        private readonly ushort minorVersion;
        private readonly short underlinePosition;
        private readonly short underlineThickness;
        /// <summary>
        /// Stored as whatever float tocxym produced from the third header field; no further
        /// conversion happens here.
        /// </summary>
        private readonly float italicAngle;
        /// <summary>
        /// In the post table format a nonzero value marks a monospaced font; the raw uint is kept
        /// so callers can make that test themselves.
        /// </summary>
        private readonly uint isFixedPitch;
        /// <summary>
        /// The four memory fields are hints carried from the header for Type 42 and Type 1
        /// downloads; nothing in this class uses them.
        /// </summary>
        private readonly uint minMemType42;
        private readonly uint maxMemType42;
        private readonly uint minMemType1;
        private readonly uint maxMemType1;

        /// <summary>
        /// Stores every argument as given, with no range checks; the glyphNames array reference is
        /// kept, so later writes to the caller's array show through GlyphNames.
        /// </summary>
        public PostTable(ushort majorVersion, ushort minorVersion, short underlinePosition, short underlineThickness, float italicAngle, uint isFixedPitch, uint minMemType42, uint maxMemType42, uint minMemType1, uint maxMemType1, qqyqyp[] glyphNames)
        {
            this.majorVersion = majorVersion;
            this.minorVersion = minorVersion;
            this.underlinePosition = underlinePosition;
            this.underlineThickness = underlineThickness;
            this.italicAngle = italicAngle;
            this.isFixedPitch = isFixedPitch;
            this.minMemType42 = minMemType42;
            this.maxMemType42 = maxMemType42;
            this.minMemType1 = minMemType1;
            this.maxMemType1 = maxMemType1;
            this.glyphNames = glyphNames;
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so a caller that writes into it changes
        /// what GetGlyphName finds afterwards.
        /// </summary>
        public qqyqyp[] GlyphNames
        {
            get
            {
                return glyphNames;
            }
        }

        public ushort MajorVersion
        {
            get
            {
                return majorVersion;
            }
        }

        public ushort MinorVersion
        {
            get
            {
                return minorVersion;
            }
        }

        public short UnderlinePosition
        {
            get
            {
                return underlinePosition;
            }
        }

        public short UnderlineThickness
        {
            get
            {
                return underlineThickness;
            }
        }

        public float ItalicAngle
        {
            get
            {
                return italicAngle;
            }
        }

        public uint IsFixedPitch
        {
            get
            {
                return isFixedPitch;
            }
        }

        public uint MinMemType42
        {
            get
            {
                return minMemType42;
            }
        }

        public uint MaxMemType42
        {
            get
            {
                return maxMemType42;
            }
        }

        public uint MinMemType1
        {
            get
            {
                return minMemType1;
            }
        }

        public uint MaxMemType1
        {
            get
            {
                return maxMemType1;
            }
        }

        /// <summary>
        /// Entry point from a whole-font reader: it returns null when the font has no such table,
        /// otherwise it returns the parsed table.
        /// </summary>
        public static PostTable Load(qqyqvo fontReader)
        {
            qqyqvh tableReader;
            // Try-get pattern: a false result means the table is absent, which is reported as null
            // rather than as an exception.
            if (!fontReader.pgehvv(qqytdy.bvtfwe(949045), out tableReader))
            {
                return null;
            }

            // The using block disposes the table reader once Read returns, and also when Read
            // throws, for example on an unsupported version.
            using (tableReader)
            {
                return Read(tableReader);
            }
        }

        /// <summary>
        /// Parses from the reader's current position and advances it; the calls must stay in this
        /// exact order because each one consumes the bytes of one field in turn.
        /// </summary>
        public static PostTable Read(qqyqvh reader)
        {
            // Header fields in post table order: version halves, italic angle, underline position
            // and thickness, fixed-pitch flag, then the four memory hints.
            ushort major = reader.tocxyp();
            ushort minor = reader.tocxyp();
            float angle = reader.tocxym();
            short position = reader.tocxyj();
            short thickness = reader.tocxyj();
            uint fixedPitch = reader.tocxza();
            uint minType42 = reader.tocxza();
            uint maxType42 = reader.tocxza();
            uint minType1 = reader.tocxza();
            uint maxType1 = reader.tocxza();
            // Default name array, kept for every version that does not reach the per-glyph parsing
            // branch below.
            qqyqyp[] names = new qqyqyp[qqytdz.bvtfwh(1)];

            // Chooses how much follows the header: one version pair gets per-glyph names, majors
            // above a second constant are rejected, and all other versions keep the default array.
            if (major != qqytdz.bvtfwh(0))
            {
                // Only this exact major/minor pair triggers name parsing; the same major with any
                // other minor falls through with the default array.
                if (major == qqytdz.bvtfwh(5) && minor == 0)
                {
                    // Glyph count, read immediately after the fixed header; it sizes both the
                    // result array and the index array.
                    ushort glyphCount = reader.tocxyp();
                    // With a count of 3 this allocates three entries and the next call reads three
                    // indices; with a count of zero both arrays are empty and the loop body never
                    // runs.
                    names = new qqyqyp[(int)glyphCount];
                    // All name indices are read as one block before any inline string, because the
                    // strings come after the index block in the stream.
                    ushort[] nameIndices = reader.tocxys(glyphCount);

                    // Walks glyphs in order, and that order matters: inline strings are consumed
                    // from the stream as glyphs above the threshold are met, so reordering the
                    // loop would pair names with the wrong glyphs. Any slot the loop does not
                    // assign stays null.
                    for (int glyph = qqytdz.bvtfwh(1); glyph < glyphCount; glyph += qqytdz.bvtfwh(0))
                    {
                        // The index for this glyph decides below whether its name comes from the
                        // shared lookup or from the stream.
                        ushort nameIndex = nameIndices[glyph];
                        string name;
                        // The threshold uses the same bvtfwh argument as the last slot the static
                        // constructor fills, so every index that passes the test falls inside the
                        // filled part of the lookup.
                        if (nameIndex <= qqytdz.bvtfwh(2304))
                        {
                            // Plain array lookup; a slot the static constructor never assigned
                            // yields null, and that null is stored as the glyph's name.
                            name = StandardGlyphNames[(int)nameIndex];
                        }
                        else
                        {
                            // Length-prefixed string: one length byte, then that many bytes
                            // decoded as ASCII. If the first glyph above the threshold reads a
                            // length byte of 4, its name is the next four bytes, and the next such
                            // glyph reads from just after them.
                            byte length = reader.tocxye();
                            name = reader.tocxzd(length, System.Text.Encoding.ASCII);
                        }

                        // The entry keeps both the raw index and the resolved name, so
                        // GetGlyphName can match on the stored index later.
                        names[glyph] = new qqyqyp(nameIndex, name);
                    }
                }
                else if (major > qqytdz.bvtfwh(6))
                {
                    // Versions whose major is above the constant are refused with
                    // NotSupportedException; versions in between skip this branch and keep the
                    // default name array.
                    throw new System.NotSupportedException(string.Format(qqytdy.bvtfwe(949002), qqytdy.bvtfwe(949093), major, minor));
                }
            }

            // Header values are stored whichever branch ran, so callers get them even when no
            // glyph names were parsed.
            return new PostTable(major, minor, position, thickness, angle, fixedPitch, minType42, maxType42, minType1, maxType1, names);
        }

        /// <summary>
        /// Linear search over the stored entries: it returns the Name of the first entry whose
        /// rjnefu equals index, or null when nothing matches.
        /// </summary>
        public string GetGlyphName(int index)
        {
            qqyqyp[] names = GlyphNames;
            // Guards against a table built through the constructor with a null array; Read itself
            // always supplies an array.
            if (names == null)
            {
                return null;
            }

            // Scans in array order, so when several entries carry the same value the earliest one
            // wins; the cost grows with the glyph count on every call.
            for (int i = qqytdz.bvtfwh(1); i < GlyphNames.Length; i += qqytdz.bvtfwh(0))
            {
                qqyqyp entry = GlyphNames[i];
                // Compares against the value stored in the entry, not against the loop position,
                // so the argument is matched to what Read stored from the name index.
                if (entry.rjnefu == index)
                {
                    return entry.Name;
                }
            }

            // Reached when the array holds no matching entry, including the case of an empty
            // array.
            return null;
        }

        /// <summary>
        /// The runtime runs this once, before the type is first used, so StandardGlyphNames is
        /// filled before Load or Read can index it.
        /// </summary>
        static PostTable()
        {
            // Lookup size comes from bvtfwh; any slot not assigned below keeps the default null.
            string[] names = new string[qqytdz.bvtfwh(3083)];
            // Each statement writes one computed slot, so the order of the statements only matters
            // if two calls return the same slot, in which case the later write wins.
            names[qqytdz.bvtfwh(1)] = qqytdy.bvtfwe(949114);
            names[qqytdz.bvtfwh(0)] = qqytdy.bvtfwe(949106);
            names[qqytdz.bvtfwh(5)] = qqytdy.bvtfwe(949064);
            names[qqytdz.bvtfwh(6)] = qqytdy.bvtfwe(949081);
            names[qqytdz.bvtfwh(7)] = qqytdy.bvtfwe(949087);
            names[qqytdz.bvtfwh(4)] = qqytdy.bvtfwe(949078);
            names[qqytdz.bvtfwh(8)] = qqytdy.bvtfwe(949167);
            names[qqytdz.bvtfwh(16)] = qqytdy.bvtfwe(949178);
            names[qqytdz.bvtfwh(9)] = qqytdy.bvtfwe(949169);
            names[qqytdz.bvtfwh(22)] = qqytdy.bvtfwe(949129);
            names[qqytdz.bvtfwh(18)] = qqytdy.bvtfwe(949123);
            names[qqytdz.bvtfwh(21)] = qqytdy.bvtfwe(949151);
            names[qqytdz.bvtfwh(28)] = qqytdy.bvtfwe(949225);
            names[qqytdz.bvtfwh(17)] = qqytdy.bvtfwe(949220);
            names[qqytdz.bvtfwh(29)] = qqytdy.bvtfwe(949245);
            names[qqytdz.bvtfwh(26)] = qqytdy.bvtfwe(949234);
            names[qqytdz.bvtfwh(30)] = qqytdy.bvtfwe(949192);
            names[qqytdz.bvtfwh(31)] = qqytdy.bvtfwe(949199);
            names[qqytdz.bvtfwh(32)] = qqytdy.bvtfwe(949190);
            names[qqytdz.bvtfwh(33)] = qqytdy.bvtfwe(949212);
            names[qqytdz.bvtfwh(20)] = qqytdy.bvtfwe(949201);
            names[qqytdz.bvtfwh(34)] = qqytdy.bvtfwe(949205);
            names[qqytdz.bvtfwh(3)] = qqytdy.bvtfwe(943145);
            names[qqytdz.bvtfwh(678)] = qqytdy.bvtfwe(943151);
            names[qqytdz.bvtfwh(383)] = qqytdy.bvtfwe(943140);
            names[qqytdz.bvtfwh(385)] = qqytdy.bvtfwe(943161);
            names[qqytdz.bvtfwh(43)] = qqytdy.bvtfwe(943165);
            names[qqytdz.bvtfwh(418)] = qqytdy.bvtfwe(943155);
            names[qqytdz.bvtfwh(386)] = qqytdy.bvtfwe(943113);
            names[qqytdz.bvtfwh(382)] = qqytdy.bvtfwe(943118);
            names[qqytdz.bvtfwh(447)] = qqytdy.bvtfwe(943108);
            names[qqytdz.bvtfwh(846)] = qqytdy.bvtfwe(943134);
            names[qqytdz.bvtfwh(24)] = qqytdy.bvtfwe(943123);
            names[qqytdz.bvtfwh(1255)] = qqytdy.bvtfwe(943209);
            names[qqytdz.bvtfwh(1849)] = qqytdy.bvtfwe(943201);
            names[qqytdz.bvtfwh(644)] = qqytdy.bvtfwe(943226);
            names[qqytdz.bvtfwh(2212)] = qqytdy.bvtfwe(943229);
            names[qqytdz.bvtfwh(35)] = qqytdy.bvtfwe(943231);
            names[qqytdz.bvtfwh(36)] = qqytdy.bvtfwe(943217);
            names[qqytdz.bvtfwh(37)] = qqytdy.bvtfwe(943219);
            names[qqytdz.bvtfwh(38)] = qqytdy.bvtfwe(943221);
            names[qqytdz.bvtfwh(2213)] = qqytdy.bvtfwe(943223);
            names[qqytdz.bvtfwh(2214)] = qqytdy.bvtfwe(943177);
            names[qqytdz.bvtfwh(2210)] = qqytdy.bvtfwe(943179);
            names[qqytdz.bvtfwh(1785)] = qqytdy.bvtfwe(943181);
            names[qqytdz.bvtfwh(39)] = qqytdy.bvtfwe(943183);
            names[qqytdz.bvtfwh(40)] = qqytdy.bvtfwe(943169);
            names[qqytdz.bvtfwh(41)] = qqytdy.bvtfwe(943171);
            names[qqytdz.bvtfwh(27)] = qqytdy.bvtfwe(943173);
            names[qqytdz.bvtfwh(42)] = qqytdy.bvtfwe(943175);
            names[qqytdz.bvtfwh(297)] = qqytdy.bvtfwe(943193);
            names[qqytdz.bvtfwh(294)] = qqytdy.bvtfwe(943195);
            names[qqytdz.bvtfwh(574)] = qqytdy.bvtfwe(943197);
            names[qqytdz.bvtfwh(301)] = qqytdy.bvtfwe(943199);
            names[qqytdz.bvtfwh(366)] = qqytdy.bvtfwe(943185);
            names[qqytdz.bvtfwh(573)] = qqytdy.bvtfwe(943187);
            names[qqytdz.bvtfwh(368)] = qqytdy.bvtfwe(943189);
            names[qqytdz.bvtfwh(559)] = qqytdy.bvtfwe(943191);
            names[qqytdz.bvtfwh(11)] = qqytdy.bvtfwe(943273);
            names[qqytdz.bvtfwh(1361)] = qqytdy.bvtfwe(943275);
            names[qqytdz.bvtfwh(365)] = qqytdy.bvtfwe(943277);
            names[qqytdz.bvtfwh(364)] = qqytdy.bvtfwe(943279);
            names[qqytdz.bvtfwh(695)] = qqytdy.bvtfwe(943265);
            names[qqytdz.bvtfwh(369)] = qqytdy.bvtfwe(943293);
            names[qqytdz.bvtfwh(19)] = qqytdy.bvtfwe(943287);
            names[qqytdz.bvtfwh(44)] = qqytdy.bvtfwe(943236);
            names[qqytdz.bvtfwh(1256)] = qqytdy.bvtfwe(943248);
            names[qqytdz.bvtfwh(2316)] = qqytdy.bvtfwe(943339);
            names[qqytdz.bvtfwh(2317)] = qqytdy.bvtfwe(943329);
            names[qqytdz.bvtfwh(2315)] = qqytdy.bvtfwe(943331);
            names[qqytdz.bvtfwh(1983)] = qqytdy.bvtfwe(943333);
            names[qqytdz.bvtfwh(1421)] = qqytdy.bvtfwe(943335);
            names[qqytdz.bvtfwh(3144)] = qqytdy.bvtfwe(943353);
            names[qqytdz.bvtfwh(3098)] = qqytdy.bvtfwe(943355);
            names[qqytdz.bvtfwh(2939)] = qqytdy.bvtfwe(943357);
            names[qqytdz.bvtfwh(3090)] = qqytdy.bvtfwe(943359);
            names[qqytdz.bvtfwh(2699)] = qqytdy.bvtfwe(943345);
            names[qqytdz.bvtfwh(3091)] = qqytdy.bvtfwe(943347);
            names[qqytdz.bvtfwh(3078)] = qqytdy.bvtfwe(943349);
            names[qqytdz.bvtfwh(2449)] = qqytdy.bvtfwe(943351);
            names[qqytdz.bvtfwh(2448)] = qqytdy.bvtfwe(943305);
            names[qqytdz.bvtfwh(290)] = qqytdy.bvtfwe(943307);
            names[qqytdz.bvtfwh(291)] = qqytdy.bvtfwe(943309);
            names[qqytdz.bvtfwh(311)] = qqytdy.bvtfwe(943311);
            names[qqytdz.bvtfwh(276)] = qqytdy.bvtfwe(943297);
            names[qqytdz.bvtfwh(293)] = qqytdy.bvtfwe(943299);
            names[qqytdz.bvtfwh(306)] = qqytdy.bvtfwe(943301);
            names[qqytdz.bvtfwh(309)] = qqytdy.bvtfwe(943303);
            names[qqytdz.bvtfwh(310)] = qqytdy.bvtfwe(943321);
            names[qqytdz.bvtfwh(283)] = qqytdy.bvtfwe(943323);
            names[qqytdz.bvtfwh(275)] = qqytdy.bvtfwe(943325);
            names[qqytdz.bvtfwh(282)] = qqytdy.bvtfwe(943327);
            names[qqytdz.bvtfwh(279)] = qqytdy.bvtfwe(943313);
            names[qqytdz.bvtfwh(319)] = qqytdy.bvtfwe(943315);
            names[qqytdz.bvtfwh(295)] = qqytdy.bvtfwe(943317);
            names[qqytdz.bvtfwh(23)] = qqytdy.bvtfwe(943407);
            names[qqytdz.bvtfwh(292)] = qqytdy.bvtfwe(943395);
            names[qqytdz.bvtfwh(278)] = qqytdy.bvtfwe(943422);
            names[qqytdz.bvtfwh(296)] = qqytdy.bvtfwe(943369);
            names[qqytdz.bvtfwh(277)] = qqytdy.bvtfwe(943363);
            names[qqytdz.bvtfwh(25)] = qqytdy.bvtfwe(943385);
            names[qqytdz.bvtfwh(363)] = qqytdy.bvtfwe(943378);
            names[qqytdz.bvtfwh(381)] = qqytdy.bvtfwe(943465);
            names[qqytdz.bvtfwh(314)] = qqytdy.bvtfwe(943456);
            names[qqytdz.bvtfwh(323)] = qqytdy.bvtfwe(943482);
            names[qqytdz.bvtfwh(331)] = qqytdy.bvtfwe(943476);
            names[qqytdz.bvtfwh(316)] = qqytdy.bvtfwe(943435);
            names[qqytdz.bvtfwh(315)] = qqytdy.bvtfwe(943426);
            names[qqytdz.bvtfwh(12)] = qqytdy.bvtfwe(943454);
            names[qqytdz.bvtfwh(321)] = qqytdy.bvtfwe(943528);
            names[qqytdz.bvtfwh(395)] = qqytdy.bvtfwe(943535);
            names[qqytdz.bvtfwh(14)] = qqytdy.bvtfwe(943525);
            names[qqytdz.bvtfwh(377)] = qqytdy.bvtfwe(943550);
            names[qqytdz.bvtfwh(380)] = qqytdy.bvtfwe(943541);
            names[qqytdz.bvtfwh(334)] = qqytdy.bvtfwe(943500);
            names[qqytdz.bvtfwh(13)] = qqytdy.bvtfwe(943512);
            names[qqytdz.bvtfwh(15)] = qqytdy.bvtfwe(943506);
            names[qqytdz.bvtfwh(324)] = qqytdy.bvtfwe(943593);
            names[qqytdz.bvtfwh(371)] = qqytdy.bvtfwe(943584);
            names[qqytdz.bvtfwh(392)] = qqytdy.bvtfwe(943612);
            names[qqytdz.bvtfwh(335)] = qqytdy.bvtfwe(943606);
            names[qqytdz.bvtfwh(404)] = qqytdy.bvtfwe(943565);
            names[qqytdz.bvtfwh(342)] = qqytdy.bvtfwe(943556);
            names[qqytdz.bvtfwh(338)] = qqytdy.bvtfwe(943579);
            names[qqytdz.bvtfwh(339)] = qqytdy.bvtfwe(943575);
            names[qqytdz.bvtfwh(349)] = qqytdy.bvtfwe(943649);
            names[qqytdz.bvtfwh(405)] = qqytdy.bvtfwe(943672);
            names[qqytdz.bvtfwh(408)] = qqytdy.bvtfwe(943679);
            names[qqytdz.bvtfwh(347)] = qqytdy.bvtfwe(943670);
            names[qqytdz.bvtfwh(350)] = qqytdy.bvtfwe(943618);
            names[qqytdz.bvtfwh(348)] = qqytdy.bvtfwe(943644);
            names[qqytdz.bvtfwh(337)] = qqytdy.bvtfwe(943635);
            names[qqytdz.bvtfwh(420)] = qqytdy.bvtfwe(943722);
            names[qqytdz.bvtfwh(433)] = qqytdy.bvtfwe(943727);
            names[qqytdz.bvtfwh(351)] = qqytdy.bvtfwe(943736);
            names[qqytdz.bvtfwh(414)] = qqytdy.bvtfwe(943728);
            names[qqytdz.bvtfwh(436)] = qqytdy.bvtfwe(943735);
            names[qqytdz.bvtfwh(413)] = qqytdy.bvtfwe(943681);
            names[qqytdz.bvtfwh(346)] = qqytdy.bvtfwe(943708);
            names[qqytdz.bvtfwh(421)] = qqytdy.bvtfwe(943703);
            names[qqytdz.bvtfwh(477)] = qqytdy.bvtfwe(943777);
            names[qqytdz.bvtfwh(443)] = qqytdy.bvtfwe(943803);
            names[qqytdz.bvtfwh(438)] = qqytdy.bvtfwe(943793);
            names[qqytdz.bvtfwh(435)] = qqytdy.bvtfwe(943754);
            names[qqytdz.bvtfwh(444)] = qqytdy.bvtfwe(943747);
            names[qqytdz.bvtfwh(481)] = qqytdy.bvtfwe(943750);
            names[qqytdz.bvtfwh(437)] = qqytdy.bvtfwe(943773);
            names[qqytdz.bvtfwh(431)] = qqytdy.bvtfwe(943766);
            names[qqytdz.bvtfwh(442)] = qqytdy.bvtfwe(943840);
            names[qqytdz.bvtfwh(432)] = qqytdy.bvtfwe(943866);
            names[qqytdz.bvtfwh(548)] = qqytdy.bvtfwe(943863);
            names[qqytdz.bvtfwh(480)] = qqytdy.bvtfwe(943819);
            names[qqytdz.bvtfwh(558)] = qqytdy.bvtfwe(943822);
            names[qqytdz.bvtfwh(536)] = qqytdy.bvtfwe(943834);
            names[qqytdz.bvtfwh(461)] = qqytdy.bvtfwe(943828);
            names[qqytdz.bvtfwh(510)] = qqytdy.bvtfwe(943916);
            names[qqytdz.bvtfwh(460)] = qqytdy.bvtfwe(943919);
            names[qqytdz.bvtfwh(642)] = qqytdy.bvtfwe(943928);
            names[qqytdz.bvtfwh(532)] = qqytdy.bvtfwe(943924);
            names[qqytdz.bvtfwh(489)] = qqytdy.bvtfwe(943873);
            names[qqytdz.bvtfwh(531)] = qqytdy.bvtfwe(943879);
            names[qqytdz.bvtfwh(491)] = qqytdy.bvtfwe(943898);
            names[qqytdz.bvtfwh(527)] = qqytdy.bvtfwe(943889);
            names[qqytdz.bvtfwh(572)] = qqytdy.bvtfwe(943982);
            names[qqytdz.bvtfwh(528)] = qqytdy.bvtfwe(943993);
            names[qqytdz.bvtfwh(577)] = qqytdy.bvtfwe(943988);
            names[qqytdz.bvtfwh(490)] = qqytdy.bvtfwe(943948);
            names[qqytdz.bvtfwh(515)] = qqytdy.bvtfwe(943939);
            names[qqytdz.bvtfwh(533)] = qqytdy.bvtfwe(943967);
            names[qqytdz.bvtfwh(492)] = qqytdy.bvtfwe(943957);
            names[qqytdz.bvtfwh(700)] = qqytdy.bvtfwe(944035);
            names[qqytdz.bvtfwh(658)] = qqytdy.bvtfwe(944050);
            names[qqytdz.bvtfwh(681)] = qqytdy.bvtfwe(944011);
            names[qqytdz.bvtfwh(671)] = qqytdy.bvtfwe(944028);
            names[qqytdz.bvtfwh(677)] = qqytdy.bvtfwe(944019);
            names[qqytdz.bvtfwh(682)] = qqytdy.bvtfwe(944106);
            names[qqytdz.bvtfwh(657)] = qqytdy.bvtfwe(944097);
            names[qqytdz.bvtfwh(659)] = qqytdy.bvtfwe(944100);
            names[qqytdz.bvtfwh(666)] = qqytdy.bvtfwe(944103);
            names[qqytdz.bvtfwh(691)] = qqytdy.bvtfwe(944126);
            names[qqytdz.bvtfwh(667)] = qqytdy.bvtfwe(944117);
            names[qqytdz.bvtfwh(749)] = qqytdy.bvtfwe(944066);
            names[qqytdz.bvtfwh(664)] = qqytdy.bvtfwe(944080);
            names[qqytdz.bvtfwh(791)] = qqytdy.bvtfwe(942122);
            names[qqytdz.bvtfwh(672)] = qqytdy.bvtfwe(942117);
            names[qqytdz.bvtfwh(674)] = qqytdy.bvtfwe(942140);
            names[qqytdz.bvtfwh(688)] = qqytdy.bvtfwe(942132);
            names[qqytdz.bvtfwh(777)] = qqytdy.bvtfwe(942094);
            names[qqytdz.bvtfwh(670)] = qqytdy.bvtfwe(942104);
            names[qqytdz.bvtfwh(665)] = qqytdy.bvtfwe(942097);
            names[qqytdz.bvtfwh(2347)] = qqytdy.bvtfwe(942186);
            names[qqytdz.bvtfwh(692)] = qqytdy.bvtfwe(942200);
            names[qqytdz.bvtfwh(869)] = qqytdy.bvtfwe(942199);
            names[qqytdz.bvtfwh(879)] = qqytdy.bvtfwe(942154);
            names[qqytdz.bvtfwh(693)] = qqytdy.bvtfwe(942157);
            names[qqytdz.bvtfwh(694)] = qqytdy.bvtfwe(942151);
            names[qqytdz.bvtfwh(870)] = qqytdy.bvtfwe(942166);
            names[qqytdz.bvtfwh(874)] = qqytdy.bvtfwe(942245);
            names[qqytdz.bvtfwh(866)] = qqytdy.bvtfwe(942258);
            names[qqytdz.bvtfwh(1028)] = qqytdy.bvtfwe(942222);
            names[qqytdz.bvtfwh(878)] = qqytdy.bvtfwe(942234);
            names[qqytdz.bvtfwh(889)] = qqytdy.bvtfwe(942230);
            names[qqytdz.bvtfwh(868)] = qqytdy.bvtfwe(942317);
            names[qqytdz.bvtfwh(867)] = qqytdy.bvtfwe(942311);
            names[qqytdz.bvtfwh(888)] = qqytdy.bvtfwe(942334);
            names[qqytdz.bvtfwh(924)] = qqytdy.bvtfwe(942325);
            names[qqytdz.bvtfwh(961)] = qqytdy.bvtfwe(942273);
            names[qqytdz.bvtfwh(880)] = qqytdy.bvtfwe(942299);
            names[qqytdz.bvtfwh(873)] = qqytdy.bvtfwe(942290);
            names[qqytdz.bvtfwh(962)] = qqytdy.bvtfwe(942377);
            names[qqytdz.bvtfwh(1026)] = qqytdy.bvtfwe(942373);
            names[qqytdz.bvtfwh(1153)] = qqytdy.bvtfwe(942395);
            names[qqytdz.bvtfwh(1078)] = qqytdy.bvtfwe(942386);
            names[qqytdz.bvtfwh(1027)] = qqytdy.bvtfwe(942345);
            names[qqytdz.bvtfwh(1082)] = qqytdy.bvtfwe(942341);
            names[qqytdz.bvtfwh(1093)] = qqytdy.bvtfwe(942364);
            names[qqytdz.bvtfwh(1107)] = qqytdy.bvtfwe(942357);
            names[qqytdz.bvtfwh(1030)] = qqytdy.bvtfwe(942432);
            names[qqytdz.bvtfwh(1029)] = qqytdy.bvtfwe(942438);
            names[qqytdz.bvtfwh(1086)] = qqytdy.bvtfwe(942461);
            names[qqytdz.bvtfwh(4181)] = qqytdy.bvtfwe(942451);
            names[qqytdz.bvtfwh(3097)] = qqytdy.bvtfwe(942413);
            names[qqytdz.bvtfwh(4421)] = qqytdy.bvtfwe(942402);
            names[qqytdz.bvtfwh(3522)] = qqytdy.bvtfwe(942426);
            names[qqytdz.bvtfwh(2419)] = qqytdy.bvtfwe(942423);
            names[qqytdz.bvtfwh(3458)] = qqytdy.bvtfwe(942510);
            names[qqytdz.bvtfwh(4230)] = qqytdy.bvtfwe(942500);
            names[qqytdz.bvtfwh(4242)] = qqytdy.bvtfwe(942523);
            names[qqytdz.bvtfwh(4422)] = qqytdy.bvtfwe(942514);
            names[qqytdz.bvtfwh(3998)] = qqytdy.bvtfwe(942473);
            names[qqytdz.bvtfwh(4423)] = qqytdy.bvtfwe(942464);
            names[qqytdz.bvtfwh(3914)] = qqytdy.bvtfwe(942471);
            names[qqytdz.bvtfwh(4202)] = qqytdy.bvtfwe(942494);
            names[qqytdz.bvtfwh(2938)] = qqytdy.bvtfwe(942568);
            names[qqytdz.bvtfwh(4424)] = qqytdy.bvtfwe(942572);
            names[qqytdz.bvtfwh(4157)] = qqytdy.bvtfwe(942560);
            names[qqytdz.bvtfwh(4425)] = qqytdy.bvtfwe(942567);
            names[qqytdz.bvtfwh(4426)] = qqytdy.bvtfwe(942590);
            names[qqytdz.bvtfwh(3096)] = qqytdy.bvtfwe(942580);
            names[qqytdz.bvtfwh(2418)] = qqytdy.bvtfwe(942538);
            names[qqytdz.bvtfwh(1160)] = qqytdy.bvtfwe(942528);
            names[qqytdz.bvtfwh(4427)] = qqytdy.bvtfwe(942553);
            names[qqytdz.bvtfwh(4301)] = qqytdy.bvtfwe(942549);
            names[qqytdz.bvtfwh(4428)] = qqytdy.bvtfwe(942625);
            names[qqytdz.bvtfwh(3863)] = qqytdy.bvtfwe(942655);
            names[qqytdz.bvtfwh(3817)] = qqytdy.bvtfwe(942647);
            names[qqytdz.bvtfwh(4429)] = qqytdy.bvtfwe(942594);
            names[qqytdz.bvtfwh(3707)] = qqytdy.bvtfwe(942608);
            names[qqytdz.bvtfwh(415)] = qqytdy.bvtfwe(942614);
            names[qqytdz.bvtfwh(412)] = qqytdy.bvtfwe(942701);
            names[qqytdz.bvtfwh(3525)] = qqytdy.bvtfwe(942692);
            names[qqytdz.bvtfwh(411)] = qqytdy.bvtfwe(942719);
            names[qqytdz.bvtfwh(341)] = qqytdy.bvtfwe(942664);
            names[qqytdz.bvtfwh(340)] = qqytdy.bvtfwe(942657);
            names[qqytdz.bvtfwh(353)] = qqytdy.bvtfwe(942680);
            names[qqytdz.bvtfwh(343)] = qqytdy.bvtfwe(942687);
            names[qqytdz.bvtfwh(1157)] = qqytdy.bvtfwe(942678);
            // Uses the same bvtfwh argument as the threshold test in Read, so this slot is the
            // highest index that Read looks up here.
            names[qqytdz.bvtfwh(2304)] = qqytdy.bvtfwe(942765);
            // The field is published only after every slot has been written, so no reader ever
            // sees a partly filled lookup.
            StandardGlyphNames = names;
        }
    }
}
