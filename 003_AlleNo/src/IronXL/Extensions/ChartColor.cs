/*
 * Defines a fixed set of named chart colors, each pairing an integer index with its own palette
 * entry object of a yexpuv subtype, and two lookups to find them. The public static instances are
 * built first. A field initializer then maps each index to its instance, and the static
 * constructor fills a lowercase name map, adding alternate spellings and skipping names already
 * taken. Get(string) and Get(int) only read these maps and return null when nothing matches, while
 * each instance exposes its palette bytes as Rgb, as a hex string, and its index as a short.
 */
using IronXL.Xml.Dml.Chart;
using System.Collections.Generic;
using System.Text;

namespace IronXL.Extensions
{
    /// <summary>
    /// The constructor is private and the class is sealed, so the static fields are the only
    /// instances. Two lookups for the same color return the same object, and callers can compare
    /// colors by reference.
    /// </summary>
    internal sealed class ChartColor
    {
        /// <summary>
        /// Each color takes the int returned by yexryu.qobowp for its argument as its index and
        /// gets a new palette entry object. The same qobowp argument is repeated in colorsByIndex,
        /// which is what lets Get(int) return this exact instance.
        /// </summary>
        public static readonly ChartColor Green = new ChartColor(yexryu.qobowp(12), new yexpuv.akemtu());

        public static readonly ChartColor Blue = new ChartColor(yexryu.qobowp(29), new yexpuv.akemvh());

        public static readonly ChartColor Red = new ChartColor(yexryu.qobowp(26), new yexpuv.akemuk());

        public static readonly ChartColor RacingGreen = new ChartColor(yexryu.qobowp(28), new yexpuv.akemuv());

        public static readonly ChartColor LightGreen = new ChartColor(yexryu.qobowp(13), new yexpuv.akemuh());

        public static readonly ChartColor LightBlue = new ChartColor(yexryu.qobowp(25), new yexpuv.akemuu());

        public static readonly ChartColor Yellow = new ChartColor(yexryu.qobowp(33), new yexpuv.akemus());

        public static readonly ChartColor Pink = new ChartColor(yexryu.qobowp(34), new yexpuv.akemuw());

        public static readonly ChartColor Turquoise = new ChartColor(yexryu.qobowp(35), new yexpuv.akemuc());

        public static readonly ChartColor Black = new ChartColor(yexryu.qobowp(36), new yexpuv.akemuf());

        public static readonly ChartColor White = new ChartColor(yexryu.qobowp(37), new yexpuv.akemtz());

        public static readonly ChartColor BrightBlue = new ChartColor(yexryu.qobowp(38), new yexpuv.akemue());

        public static readonly ChartColor DarkRed = new ChartColor(yexryu.qobowp(10), new yexpuv.akemuq());

        public static readonly ChartColor DarkGreen = new ChartColor(yexryu.qobowp(39), new yexpuv.akemug());

        public static readonly ChartColor DarkBlue = new ChartColor(yexryu.qobowp(6), new yexpuv.akemuz());

        public static readonly ChartColor DarkYellow = new ChartColor(yexryu.qobowp(633), new yexpuv.akemuj());

        public static readonly ChartColor Gold = new ChartColor(yexryu.qobowp(730), new yexpuv.akemvi());

        public static readonly ChartColor DarkTeal = new ChartColor(yexryu.qobowp(443), new yexpuv.akemvk());

        public static readonly ChartColor Teal = new ChartColor(yexryu.qobowp(47), new yexpuv.akemvj());

        public static readonly ChartColor LightOrange = new ChartColor(yexryu.qobowp(732), new yexpuv.akemvl());

        public static readonly ChartColor Orange = new ChartColor(yexryu.qobowp(731), new yexpuv.akemvm());

        public static readonly ChartColor Rose = new ChartColor(yexryu.qobowp(568), new yexpuv.akemvn());

        public static readonly ChartColor Violet = new ChartColor(yexryu.qobowp(474), new yexpuv.akemvo());

        public static readonly ChartColor FromCurrent = new ChartColor(yexryu.qobowp(43), new yexpuv.akemux());

        public static readonly ChartColor Grey25 = new ChartColor(yexryu.qobowp(2067), new yexpuv.akemve());

        public static readonly ChartColor Grey50 = new ChartColor(yexryu.qobowp(2068), new yexpuv.akemvd());

        public static readonly ChartColor Grey75 = new ChartColor(yexryu.qobowp(2069), new yexpuv.akemvc());

        public static readonly ChartColor SkyBlue = new ChartColor(yexryu.qobowp(1175), new yexpuv.akemvf());

        public static readonly ChartColor Plum = new ChartColor(yexryu.qobowp(11), new yexpuv.akemva());

        public static readonly ChartColor Tan = new ChartColor(yexryu.qobowp(44), new yexpuv.akemvg());

        public static readonly ChartColor LightYellow = new ChartColor(yexryu.qobowp(45), new yexpuv.akemvb());

        public static readonly ChartColor Unnamed = new ChartColor(yexryu.qobowp(32), new yexpuv.akemup());

        public static readonly ChartColor LightGreen2 = new ChartColor(yexryu.qobowp(46), new yexpuv.akemuo());

        public static readonly ChartColor PaleBlue = new ChartColor(yexryu.qobowp(1184), new yexpuv.akemum());

        public static readonly ChartColor LightTurquoise = new ChartColor(yexryu.qobowp(1183), new yexpuv.akemut());

        public static readonly ChartColor Lavender = new ChartColor(yexryu.qobowp(1148), new yexpuv.akemul());

        public static readonly ChartColor Aqua = new ChartColor(yexryu.qobowp(967), new yexpuv.akemud());

        public static readonly ChartColor Lime = new ChartColor(yexryu.qobowp(1024), new yexpuv.akemui());

        public static readonly ChartColor Gold2 = new ChartColor(yexryu.qobowp(965), new yexpuv.akemur());

        public static readonly ChartColor LightOrange2 = new ChartColor(yexryu.qobowp(974), new yexpuv.akemty());

        public static readonly ChartColor Orange2 = new ChartColor(yexryu.qobowp(343), new yexpuv.akemun());

        public static readonly ChartColor BlueGray = new ChartColor(yexryu.qobowp(344), new yexpuv.akemtx());

        public static readonly ChartColor DarkTeal2 = new ChartColor(yexryu.qobowp(288), new yexpuv.akemtw());

        public static readonly ChartColor SeaGreen = new ChartColor(yexryu.qobowp(7), new yexpuv.akemtv());

        public static readonly ChartColor DarkGrey = new ChartColor(yexryu.qobowp(298), new yexpuv.akemuy());

        public static readonly ChartColor LightGrey = new ChartColor(yexryu.qobowp(290), new yexpuv.akemua());

        public static readonly ChartColor LightGreyBlocks = new ChartColor(yexryu.qobowp(299), new yexpuv.akemub());

        public static readonly ChartColor Transparent = new ChartColor(yexryu.qobowp(24), new yexpuv.akemvp());

        /// <summary>
        /// Keys must be lowercase. Get(string) lowercases its input, and the default string
        /// comparer is case-sensitive, so a key with any uppercase letter could never be matched.
        /// </summary>
        private static Dictionary<string, ChartColor> colorsByName = new Dictionary<string, ChartColor>();

        /// <summary>
        /// This initializer runs after the color fields above because static initializers run in
        /// textual order. If it were moved above them, every entry would hold null. The collection
        /// initializer calls Add, so if two qobowp calls returned the same int, type initialization
        /// would fail with an exception.
        /// </summary>
        private static Dictionary<int, ChartColor> colorsByIndex = new Dictionary<int, ChartColor>
        {
            { yexryu.qobowp(12), Green },
            { yexryu.qobowp(29), Blue },
            { yexryu.qobowp(26), Red },
            { yexryu.qobowp(28), RacingGreen },
            { yexryu.qobowp(13), LightGreen },
            { yexryu.qobowp(25), LightBlue },
            { yexryu.qobowp(33), Yellow },
            { yexryu.qobowp(34), Pink },
            { yexryu.qobowp(35), Turquoise },
            { yexryu.qobowp(36), Black },
            { yexryu.qobowp(37), White },
            { yexryu.qobowp(38), BrightBlue },
            { yexryu.qobowp(10), DarkRed },
            { yexryu.qobowp(39), DarkGreen },
            { yexryu.qobowp(6), DarkBlue },
            { yexryu.qobowp(633), DarkYellow },
            { yexryu.qobowp(730), Gold },
            { yexryu.qobowp(443), DarkTeal },
            { yexryu.qobowp(47), Teal },
            { yexryu.qobowp(732), LightOrange },
            { yexryu.qobowp(731), Orange },
            { yexryu.qobowp(568), Rose },
            { yexryu.qobowp(474), Violet },
            { yexryu.qobowp(43), FromCurrent },
            { yexryu.qobowp(2067), Grey25 },
            { yexryu.qobowp(2068), Grey50 },
            { yexryu.qobowp(2069), Grey75 },
            { yexryu.qobowp(1175), SkyBlue },
            { yexryu.qobowp(11), Plum },
            { yexryu.qobowp(44), Tan },
            { yexryu.qobowp(45), LightYellow },
            { yexryu.qobowp(32), Unnamed },
            { yexryu.qobowp(46), LightGreen2 },
            { yexryu.qobowp(1184), PaleBlue },
            { yexryu.qobowp(1183), LightTurquoise },
            { yexryu.qobowp(1148), Lavender },
            { yexryu.qobowp(967), Aqua },
            { yexryu.qobowp(1024), Lime },
            { yexryu.qobowp(965), Gold2 },
            { yexryu.qobowp(974), LightOrange2},
            { yexryu.qobowp(343), Orange2 },
            { yexryu.qobowp(344), BlueGray },
            { yexryu.qobowp(288), DarkTeal2 },
            { yexryu.qobowp(7), SeaGreen },
            { yexryu.qobowp(298), DarkGrey },
            { yexryu.qobowp(290), LightGrey },
            { yexryu.qobowp(299), LightGreyBlocks },
            { yexryu.qobowp(24), Transparent }
        };

        /// <summary>
        /// The value given to the constructor, returned narrowed to short by Index and used as the
        /// key in colorsByIndex.
        /// </summary>
        private int index;

        /// <summary>
        /// Supplies the RGB bytes behind both Rgb and Hex. It is set once in the constructor and
        /// never reassigned.
        /// </summary>
        private yexpuv paletteEntry;        

        /// <summary>
        /// Only called from the static field initializers, so every index and palette entry is
        /// fixed when the type loads.
        /// </summary>
        private ChartColor(int value, yexpuv entry)
        {
            index = value;
            paletteEntry = entry;            
        }

        /// <summary>
        /// Runs after all static field initializers, so every color referenced here is already
        /// constructed. Dictionary.Add throws on a duplicate key, so each unguarded line must use a
        /// name not added before, or loading the type fails.
        /// </summary>
        static ChartColor()
        {
            colorsByName.Add("green", Green);
            colorsByName.Add("blue", Blue);
            colorsByName.Add("red", Red);
            // Both spellings map to RacingGreen, so input in either form resolves to the same
            // instance.
            colorsByName.Add("racingreen", RacingGreen);
            colorsByName.Add("racinggreen", RacingGreen);
            colorsByName.Add("lightgreen", LightGreen);
            colorsByName.Add("lightblue", LightBlue);
            colorsByName.Add("yellow", Yellow);
            colorsByName.Add("pink", Pink);
            // As with racing green, both spellings resolve to Turquoise; the same pairing is
            // repeated for the light turquoise keys below.
            colorsByName.Add("turqoise", Turquoise);
            colorsByName.Add("turquoise", Turquoise);
            colorsByName.Add("black", Black);
            colorsByName.Add("white", White);
            colorsByName.Add("brightblue", BrightBlue);
            colorsByName.Add("darkred", DarkRed);
            colorsByName.Add("darkgreen", DarkGreen);
            colorsByName.Add("darkblue", DarkBlue);
            colorsByName.Add("darkyellow", DarkYellow);
            colorsByName.Add("gold", Gold);
            colorsByName.Add("darkteal", DarkTeal);
            colorsByName.Add("teal", Teal);
            colorsByName.Add("lightorange", LightOrange);
            colorsByName.Add("orange", Orange);
            colorsByName.Add("rose", Rose);
            colorsByName.Add("violet", Violet);
            colorsByName.Add("fromcurrent", FromCurrent);
            colorsByName.Add("grey25", Grey25);
            colorsByName.Add("grey50", Grey50);
            colorsByName.Add("grey75", Grey75);
            colorsByName.Add("skyblue", SkyBlue);
            colorsByName.Add("plum", Plum);
            colorsByName.Add("tan", Tan);
            colorsByName.Add("lightyellow", LightYellow);
            colorsByName.Add("unnamed", Unnamed);
            // The guard keeps the earlier mapping when a name is already present and avoids the
            // exception Add would throw. Here "lightgreen" was added above, so it stays mapped to
            // LightGreen, and LightGreen2 is reached through its field or Get(int).
            if (!colorsByName.ContainsKey("lightgreen")) colorsByName.Add("lightgreen", LightGreen2);
            colorsByName.Add("paleblue", PaleBlue);
            colorsByName.Add("lightturqoise", LightTurquoise);
            colorsByName.Add("lightturquoise", LightTurquoise);
            colorsByName.Add("lavender", Lavender);
            colorsByName.Add("aqua", Aqua);
            colorsByName.Add("lime", Lime);
            // Same guard pattern as for light green. Gold, LightOrange, Orange and DarkTeal
            // already hold these names, so Gold2, LightOrange2, Orange2 and DarkTeal2 are found
            // only by field or by index.
            if (!colorsByName.ContainsKey("gold")) colorsByName.Add("gold", Gold2);
            if (!colorsByName.ContainsKey("lightorange")) colorsByName.Add("lightorange", LightOrange2);
            if (!colorsByName.ContainsKey("orange")) colorsByName.Add("orange", Orange2);
            colorsByName.Add("bluegray", BlueGray);
            if (!colorsByName.ContainsKey("darkteal")) colorsByName.Add("darkteal", DarkTeal2);
            colorsByName.Add("seagreen", SeaGreen);
            colorsByName.Add("darkgrey", DarkGrey);
            colorsByName.Add("lightgrey", LightGrey);
            // The parentheses are part of the key, and input is only lowercased, not trimmed or
            // stripped. "LightGrey(Blocks)" matches, but "Light Grey (Blocks)" returns null.
            colorsByName.Add("lightgrey(blocks)", LightGreyBlocks);
            colorsByName.Add("transparent", Transparent);
        }

        /// <summary>
        /// Case-insensitive lookup by name, done by lowercasing the input before checking the map.
        /// For example, "DarkRed" becomes "darkred" and returns DarkRed, while an unknown name
        /// returns null. A null argument throws on the ToLower call before any lookup.
        /// </summary>
        public static ChartColor Get(string value)
        {
            // ToLower without arguments uses the current culture, so the lowered text can differ
            // between cultures. Keys are plain ASCII words.
            if (colorsByName.ContainsKey(value.ToLower()))
            {
                return colorsByName[value.ToLower()];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Looks up the int that yexryu.qobowp produced for a color, as stored in colorsByIndex.
        /// Any value not in the map returns null rather than throwing.
        /// </summary>
        public static ChartColor Get(int value)
        {
            if (colorsByIndex.ContainsKey(value))
            {
                return colorsByIndex[value];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// RGB value of the color
        /// </summary>
        public byte[] Rgb
        {
            get
            {
                // Returns whatever byte array the palette entry holds. Hex reads the same array,
                // so the two always describe the same bytes.
                return paletteEntry.RGB;
            }
        }

        /// <summary>
        /// HEX value of the color
        /// </summary>
        public string Hex
        {
            // Builds the string from every byte in order, two uppercase hex digits each, with no
            // prefix or separator. For example, bytes {255, 128, 0} give "FF"+"80"+"00" =
            // "FF8000", and an empty array gives an empty string.
            get
            {
                var bytes = paletteEntry.RGB;
                var builder = new StringBuilder();
                for (var i = 0; i < bytes.Length; i++)
                {
                    // The "X2" format pads to two digits, so a byte of 5 becomes "05" and the
                    // string length is always twice the byte count.
                    builder.Append(bytes[i].ToString(("X2")));
                }
                return builder.ToString();
            }
        }

        public short Index
        {
            get
            {
                // The stored index is an int narrowed with an explicit cast. The value passed to
                // the constructor must lie within the short range for Index to return it
                // unchanged.
                return (short)index;
            }
        }       
    }
}
