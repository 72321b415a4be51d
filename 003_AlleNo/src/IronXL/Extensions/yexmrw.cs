namespace IronXL.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    /// <summary>
    /// Lookup of known strings and their replacements.
    /// </summary>
    internal static class StringReplacements
    {
        /// <summary>
        /// Returns the replacement for a known string, otherwise the input itself.
        /// </summary>
        /// <param name="input">input</param>
        /// <returns>resolved</returns>
        internal static string Resolve(string input)
        {
            string replacement;
            // A null input throws ArgumentNullException from TryGetValue, so callers must pass a
            // non-null string. Matching uses the dictionary's default comparer, which is ordinal
            // and case-sensitive. The first call also runs the static initializer for
            // Replacements. If two entries there share a key, Add throws and every later use of
            // this class fails with TypeInitializationException.
            if ((Replacements.TryGetValue(input, out replacement) ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                // TryGetValue leaves replacement as the stored value after a hit and as null after
                // a miss.
                return replacement;
            }
            // The same string reference the caller passed in is handed back, not a copy.
            return input;
        }

        /// <summary>
        /// Known strings and their replacements.
        /// </summary>
        private static readonly Dictionary<string, string> Replacements = new Dictionary<string, string>
        {
            { yexnkv.crgplb(yexryt.qobowp(29552), yexryu.qobowp(55)), yexnkv.crgplb(yexryt.qobowp(29387), yexryu.qobowp(56)) },
            { yexnkv.crgplb(yexryt.qobowp(29120), yexryu.qobowp(57)), yexnkv.crgplb(yexryt.qobowp(29093), yexryu.qobowp(58)) },
            { yexnkv.crgplb(yexryt.qobowp(28970), yexryu.qobowp(59)), yexnkv.crgplb(yexryt.qobowp(28903), yexryu.qobowp(60)) },
            { yexnkv.crgplb(yexryt.qobowp(30511), yexryu.qobowp(61)), yexnkv.crgplb(yexryt.qobowp(30349), yexryu.qobowp(62)) },
            { yexnkv.crgplb(yexryt.qobowp(30273), yexryu.qobowp(63)), yexnkv.crgplb(yexryt.qobowp(30209), yexryu.qobowp(64)) },
            { yexnkv.crgplb(yexryt.qobowp(30158), yexryu.qobowp(65)), yexnkv.crgplb(yexryt.qobowp(30199), yexryu.qobowp(66)) },
            { yexnkv.crgplb(yexryt.qobowp(30001), yexryu.qobowp(67)), yexnkv.crgplb(yexryt.qobowp(29937), yexryu.qobowp(68)) },
            { yexnkv.crgplb(yexryt.qobowp(29783), yexryu.qobowp(69)), yexnkv.crgplb(yexryt.qobowp(29724), yexryu.qobowp(70)) },
            { yexnkv.crgplb(yexryt.qobowp(27607), yexryu.qobowp(71)), yexnkv.crgplb(yexryt.qobowp(27554), yexryu.qobowp(72)) },
            { yexnkv.crgplb(yexryt.qobowp(27278), yexryu.qobowp(73)), yexnkv.crgplb(yexryt.qobowp(27252), yexryu.qobowp(74)) },
            { yexnkv.crgplb(yexryt.qobowp(27016), yexryu.qobowp(75)), yexnkv.crgplb(yexryt.qobowp(26906), yexryu.qobowp(76)) },
            { yexnkv.crgplb(yexryt.qobowp(26797), yexryu.qobowp(77)), yexnkv.crgplb(yexryt.qobowp(28626), yexryu.qobowp(78)) },
            { yexnkv.crgplb(yexryt.qobowp(28475), yexryu.qobowp(79)), yexnkv.crgplb(yexryt.qobowp(28338), yexryu.qobowp(80)) },
            { yexnkv.crgplb(yexryt.qobowp(28032), yexryu.qobowp(81)), yexnkv.crgplb(yexryt.qobowp(27854), yexryu.qobowp(82)) },
            { yexnkv.crgplb(yexryt.qobowp(27701), yexryu.qobowp(83)), yexnkv.crgplb(yexryt.qobowp(25512), yexryu.qobowp(84)) },
            { yexnkv.crgplb(yexryt.qobowp(25348), yexryu.qobowp(85)), yexnkv.crgplb(yexryt.qobowp(25312), yexryu.qobowp(86)) },
            { yexnkv.crgplb(yexryt.qobowp(25157), yexryu.qobowp(87)), yexnkv.crgplb(yexryt.qobowp(25134), yexryu.qobowp(88)) },
            { yexnkv.crgplb(yexryt.qobowp(24843), yexryu.qobowp(89)), yexnkv.crgplb(yexryt.qobowp(24706), yexryu.qobowp(90)) },
            { yexnkv.crgplb(yexryt.qobowp(24607), yexryu.qobowp(91)), yexnkv.crgplb(yexryt.qobowp(26609), yexryu.qobowp(92)) },
            { yexnkv.crgplb(yexryt.qobowp(26373), yexryu.qobowp(93)), yexnkv.crgplb(yexryt.qobowp(26266), yexryu.qobowp(94)) },
            { yexnkv.crgplb(yexryt.qobowp(26166), yexryu.qobowp(95)), yexnkv.crgplb(yexryt.qobowp(25950), yexryu.qobowp(96)) },
            { yexnkv.crgplb(yexryt.qobowp(25700), yexryu.qobowp(97)), yexnkv.crgplb(yexryt.qobowp(7144), yexryu.qobowp(98)) },
            { yexnkv.crgplb(yexryt.qobowp(6822), yexryu.qobowp(99)), yexnkv.crgplb(yexryt.qobowp(6675), yexryu.qobowp(100)) },
            { yexnkv.crgplb(yexryt.qobowp(6469), yexryu.qobowp(101)), yexnkv.crgplb(yexryt.qobowp(6348), yexryu.qobowp(102)) },
            { yexnkv.crgplb(yexryt.qobowp(7840), yexryu.qobowp(103)), yexnkv.crgplb(yexryt.qobowp(7708), yexryu.qobowp(104)) },
            { yexnkv.crgplb(yexryt.qobowp(7667), yexryu.qobowp(105)), yexnkv.crgplb(yexryt.qobowp(7488), yexryu.qobowp(106)) },
            { yexnkv.crgplb(yexryt.qobowp(7444), yexryu.qobowp(107)), yexnkv.crgplb(yexryt.qobowp(7307), yexryu.qobowp(108)) },
            { yexnkv.crgplb(yexryt.qobowp(7172), yexryu.qobowp(109)), yexnkv.crgplb(yexryt.qobowp(5014), yexryu.qobowp(110)) },
            { yexnkv.crgplb(yexryt.qobowp(4923), yexryu.qobowp(111)), yexnkv.crgplb(yexryt.qobowp(4769), yexryu.qobowp(112)) },
            { yexnkv.crgplb(yexryt.qobowp(4728), yexryu.qobowp(113)), yexnkv.crgplb(yexryt.qobowp(4597), yexryu.qobowp(114)) },
            { yexnkv.crgplb(yexryt.qobowp(4347), yexryu.qobowp(115)), yexnkv.crgplb(yexryt.qobowp(4183), yexryu.qobowp(116)) },
            { yexnkv.crgplb(yexryt.qobowp(4159), yexryu.qobowp(117)), yexnkv.crgplb(yexryt.qobowp(6076), yexryu.qobowp(118)) },
            { yexnkv.crgplb(yexryt.qobowp(5930), yexryu.qobowp(119)), yexnkv.crgplb(yexryt.qobowp(5783), yexryu.qobowp(120)) },
            { yexnkv.crgplb(yexryt.qobowp(5615), yexryu.qobowp(121)), yexnkv.crgplb(yexryt.qobowp(5471), yexryu.qobowp(122)) },
            { yexnkv.crgplb(yexryt.qobowp(5281), yexryu.qobowp(123)), yexnkv.crgplb(yexryt.qobowp(5140), yexryu.qobowp(124)) },
            { yexnkv.crgplb(yexryt.qobowp(2946), yexryu.qobowp(125)), yexnkv.crgplb(yexryt.qobowp(2858), yexryu.qobowp(126)) },
            { yexnkv.crgplb(yexryt.qobowp(2640), yexryu.qobowp(61)), yexnkv.crgplb(yexryt.qobowp(2503), yexryu.qobowp(127)) },
            { yexnkv.crgplb(yexryt.qobowp(2467), yexryu.qobowp(128)), yexnkv.crgplb(yexryt.qobowp(2305), yexryu.qobowp(129)) },
            { yexnkv.crgplb(yexryt.qobowp(2242), yexryu.qobowp(130)), yexnkv.crgplb(yexryt.qobowp(2115), yexryu.qobowp(131)) },
            { yexnkv.crgplb(yexryt.qobowp(4044), yexryu.qobowp(132)), yexnkv.crgplb(yexryt.qobowp(3986), yexryu.qobowp(133)) },
            { yexnkv.crgplb(yexryt.qobowp(3878), yexryu.qobowp(134)), yexnkv.crgplb(yexryt.qobowp(3714), yexryu.qobowp(135)) },
            { yexnkv.crgplb(yexryt.qobowp(3689), yexryu.qobowp(136)), yexnkv.crgplb(yexryt.qobowp(3543), yexryu.qobowp(137)) },
            { yexnkv.crgplb(yexryt.qobowp(3285), yexryu.qobowp(138)), yexnkv.crgplb(yexryt.qobowp(3164), yexryu.qobowp(139)) },
            { yexnkv.crgplb(yexryt.qobowp(953), yexryu.qobowp(140)), yexnkv.crgplb(yexryt.qobowp(792), yexryu.qobowp(141)) },
            { yexnkv.crgplb(yexryt.qobowp(699), yexryu.qobowp(142)), yexnkv.crgplb(yexryt.qobowp(540), yexryu.qobowp(143)) },
            { yexnkv.crgplb(yexryt.qobowp(380), yexryu.qobowp(144)), yexnkv.crgplb(yexryt.qobowp(193), yexryu.qobowp(145)) },
            { yexnkv.crgplb(yexryt.qobowp(150), yexryu.qobowp(146)), yexnkv.crgplb(yexryt.qobowp(114), yexryu.qobowp(147)) },
            { yexnkv.crgplb(yexryt.qobowp(2018), yexryu.qobowp(148)), yexnkv.crgplb(yexryt.qobowp(1883), yexryu.qobowp(149)) },
            { yexnkv.crgplb(yexryt.qobowp(1827), yexryu.qobowp(150)), yexnkv.crgplb(yexryt.qobowp(1683), yexryu.qobowp(151)) },
            { yexnkv.crgplb(yexryt.qobowp(1564), yexryu.qobowp(152)), yexnkv.crgplb(yexryt.qobowp(1420), yexryu.qobowp(153)) },
            { yexnkv.crgplb(yexryt.qobowp(1401), yexryu.qobowp(154)), yexnkv.crgplb(yexryt.qobowp(1154), yexryu.qobowp(155)) },
            { yexnkv.crgplb(yexryt.qobowp(1083), yexryu.qobowp(156)), yexnkv.crgplb(yexryt.qobowp(15295), yexryu.qobowp(157)) },
            { yexnkv.crgplb(yexryt.qobowp(15160), yexryu.qobowp(158)), yexnkv.crgplb(yexryt.qobowp(15013), yexryu.qobowp(159)) },
            { yexnkv.crgplb(yexryt.qobowp(14826), yexryu.qobowp(160)), yexnkv.crgplb(yexryt.qobowp(14717), yexryu.qobowp(161)) },
            { yexnkv.crgplb(yexryt.qobowp(14515), yexryu.qobowp(162)), yexnkv.crgplb(yexryt.qobowp(16320), yexryu.qobowp(163)) },
            { yexnkv.crgplb(yexryt.qobowp(16177), yexryu.qobowp(164)), yexnkv.crgplb(yexryt.qobowp(16050), yexryu.qobowp(165)) },
            { yexnkv.crgplb(yexryt.qobowp(15926), yexryu.qobowp(166)), yexnkv.crgplb(yexryt.qobowp(15801), yexryu.qobowp(167)) },
            { yexnkv.crgplb(yexryt.qobowp(15647), yexryu.qobowp(168)), yexnkv.crgplb(yexryt.qobowp(15493), yexryu.qobowp(169)) },
            { yexnkv.crgplb(yexryt.qobowp(15480), yexryu.qobowp(170)), yexnkv.crgplb(yexryt.qobowp(13266), yexryu.qobowp(171)) },
            { yexnkv.crgplb(yexryt.qobowp(13133), yexryu.qobowp(172)), yexnkv.crgplb(yexryt.qobowp(13003), yexryu.qobowp(173)) },
            { yexnkv.crgplb(yexryt.qobowp(12888), yexryu.qobowp(174)), yexnkv.crgplb(yexryt.qobowp(12852), yexryu.qobowp(175)) },
            { yexnkv.crgplb(yexryt.qobowp(12706), yexryu.qobowp(176)), yexnkv.crgplb(yexryt.qobowp(12544), yexryu.qobowp(177)) },
            { yexnkv.crgplb(yexryt.qobowp(12497), yexryu.qobowp(178)), yexnkv.crgplb(yexryt.qobowp(12464), yexryu.qobowp(179)) },
            { yexnkv.crgplb(yexryt.qobowp(12327), yexryu.qobowp(180)), yexnkv.crgplb(yexryt.qobowp(14322), yexryu.qobowp(181)) },
            { yexnkv.crgplb(yexryt.qobowp(14114), yexryu.qobowp(182)), yexnkv.crgplb(yexryt.qobowp(13972), yexryu.qobowp(183)) },
            { yexnkv.crgplb(yexryt.qobowp(13837), yexryu.qobowp(184)), yexnkv.crgplb(yexryt.qobowp(13809), yexryu.qobowp(185)) },
            { yexnkv.crgplb(yexryt.qobowp(13638), yexryu.qobowp(186)), yexnkv.crgplb(yexryt.qobowp(13631), yexryu.qobowp(187)) },
            { yexnkv.crgplb(yexryt.qobowp(13558), yexryu.qobowp(188)), yexnkv.crgplb(yexryt.qobowp(13416), yexryu.qobowp(189)) },
            { yexnkv.crgplb(yexryt.qobowp(13372), yexryu.qobowp(190)), yexnkv.crgplb(yexryt.qobowp(11168), yexryu.qobowp(191)) },
            { yexnkv.crgplb(yexryt.qobowp(11011), yexryu.qobowp(192)), yexnkv.crgplb(yexryt.qobowp(10960), yexryu.qobowp(193)) },
            { yexnkv.crgplb(yexryt.qobowp(10846), yexryu.qobowp(194)), yexnkv.crgplb(yexryt.qobowp(10689), yexryu.qobowp(195)) },
            { yexnkv.crgplb(yexryt.qobowp(10601), yexryu.qobowp(196)), yexnkv.crgplb(yexryt.qobowp(10515), yexryu.qobowp(197)) },
            { yexnkv.crgplb(yexryt.qobowp(10476), yexryu.qobowp(198)), yexnkv.crgplb(yexryt.qobowp(10410), yexryu.qobowp(199)) },
            { yexnkv.crgplb(yexryt.qobowp(10346), yexryu.qobowp(200)), yexnkv.crgplb(yexryt.qobowp(10302), yexryu.qobowp(201)) },
            { yexnkv.crgplb(yexryt.qobowp(12209), yexryu.qobowp(202)), yexnkv.crgplb(yexryt.qobowp(12057), yexryu.qobowp(203)) },
            { yexnkv.crgplb(yexryt.qobowp(12024), yexryu.qobowp(204)), yexnkv.crgplb(yexryt.qobowp(11869), yexryu.qobowp(205)) },
            { yexnkv.crgplb(yexryt.qobowp(11833), yexryu.qobowp(206)), yexnkv.crgplb(yexryt.qobowp(11750), yexryu.qobowp(207)) },
            { yexnkv.crgplb(yexryt.qobowp(11542), yexryu.qobowp(208)), yexnkv.crgplb(yexryt.qobowp(11517), yexryu.qobowp(209)) },
            { yexnkv.crgplb(yexryt.qobowp(11315), yexryu.qobowp(210)), yexnkv.crgplb(yexryt.qobowp(9097), yexryu.qobowp(211)) },
            { yexnkv.crgplb(yexryt.qobowp(8973), yexryu.qobowp(212)), yexnkv.crgplb(yexryt.qobowp(9008), yexryu.qobowp(213)) },
            { yexnkv.crgplb(yexryt.qobowp(8953), yexryu.qobowp(214)), yexnkv.crgplb(yexryt.qobowp(8887), yexryu.qobowp(215)) },
            { yexnkv.crgplb(yexryt.qobowp(8823), yexryu.qobowp(216)), yexnkv.crgplb(yexryt.qobowp(8654), yexryu.qobowp(217)) },
            { yexnkv.crgplb(yexryt.qobowp(8453), yexryu.qobowp(218)), yexnkv.crgplb(yexryt.qobowp(8399), yexryu.qobowp(219)) },
            { yexnkv.crgplb(yexryt.qobowp(8284), yexryu.qobowp(220)), yexnkv.crgplb(yexryt.qobowp(8235), yexryu.qobowp(221)) },
            { yexnkv.crgplb(yexryt.qobowp(10165), yexryu.qobowp(222)), yexnkv.crgplb(yexryt.qobowp(10001), yexryu.qobowp(102)) },
            { yexnkv.crgplb(yexryt.qobowp(9867), yexryu.qobowp(223)), yexnkv.crgplb(yexryt.qobowp(9836), yexryu.qobowp(224)) },
            { yexnkv.crgplb(yexryt.qobowp(9705), yexryu.qobowp(225)), yexnkv.crgplb(yexryt.qobowp(9601), yexryu.qobowp(226)) },
            { yexnkv.crgplb(yexryt.qobowp(9522), yexryu.qobowp(227)), yexnkv.crgplb(yexryt.qobowp(9347), yexryu.qobowp(228)) },
            { yexnkv.crgplb(yexryt.qobowp(9333), yexryu.qobowp(229)), yexnkv.crgplb(yexryt.qobowp(56268), yexryu.qobowp(230)) },
            { yexnkv.crgplb(yexryt.qobowp(56239), yexryu.qobowp(231)), yexnkv.crgplb(yexryt.qobowp(56175), yexryu.qobowp(232)) },
            { yexnkv.crgplb(yexryt.qobowp(56084), yexryu.qobowp(233)), yexnkv.crgplb(yexryt.qobowp(56000), yexryu.qobowp(234)) },
            { yexnkv.crgplb(yexryt.qobowp(55752), yexryu.qobowp(235)), yexnkv.crgplb(yexryt.qobowp(55793), yexryu.qobowp(236)) },
            { yexnkv.crgplb(yexryt.qobowp(55672), yexryu.qobowp(237)), yexnkv.crgplb(yexryt.qobowp(55585), yexryu.qobowp(238)) },
            { yexnkv.crgplb(yexryt.qobowp(55464), yexryu.qobowp(239)), yexnkv.crgplb(yexryt.qobowp(55418), yexryu.qobowp(148)) },
            { yexnkv.crgplb(yexryt.qobowp(57146), yexryu.qobowp(147)), yexnkv.crgplb(yexryt.qobowp(57082), yexryu.qobowp(240)) },
            { yexnkv.crgplb(yexryt.qobowp(56699), yexryu.qobowp(241)), yexnkv.crgplb(yexryt.qobowp(56617), yexryu.qobowp(242)) },
            { yexnkv.crgplb(yexryt.qobowp(56392), yexryu.qobowp(243)), yexnkv.crgplb(yexryt.qobowp(56335), yexryu.qobowp(244)) },
            { yexnkv.crgplb(yexryt.qobowp(54020), yexryu.qobowp(245)), yexnkv.crgplb(yexryt.qobowp(53991), yexryu.qobowp(246)) },
            { yexnkv.crgplb(yexryt.qobowp(53849), yexryu.qobowp(247)), yexnkv.crgplb(yexryt.qobowp(53816), yexryu.qobowp(248)) },
            { yexnkv.crgplb(yexryt.qobowp(53468), yexryu.qobowp(249)), yexnkv.crgplb(yexryt.qobowp(53392), yexryu.qobowp(250)) },
            { yexnkv.crgplb(yexryt.qobowp(55170), yexryu.qobowp(251)), yexnkv.crgplb(yexryt.qobowp(55223), yexryu.qobowp(252)) },
            { yexnkv.crgplb(yexryt.qobowp(54987), yexryu.qobowp(253)), yexnkv.crgplb(yexryt.qobowp(54916), yexryu.qobowp(254)) },
            { yexnkv.crgplb(yexryt.qobowp(54880), yexryu.qobowp(255)), yexnkv.crgplb(yexryt.qobowp(54748), yexryu.qobowp(256)) },
            { yexnkv.crgplb(yexryt.qobowp(54781), yexryu.qobowp(257)), yexnkv.crgplb(yexryt.qobowp(54617), yexryu.qobowp(258)) },
            { yexnkv.crgplb(yexryt.qobowp(54654), yexryu.qobowp(259)), yexnkv.crgplb(yexryt.qobowp(54489), yexryu.qobowp(260)) },
            { yexnkv.crgplb(yexryt.qobowp(54423), yexryu.qobowp(261)), yexnkv.crgplb(yexryt.qobowp(54281), yexryu.qobowp(262)) },
            { yexnkv.crgplb(yexryt.qobowp(52187), yexryu.qobowp(263)), yexnkv.crgplb(yexryt.qobowp(52126), yexryu.qobowp(264)) },
            { yexnkv.crgplb(yexryt.qobowp(51995), yexryu.qobowp(265)), yexnkv.crgplb(yexryt.qobowp(51934), yexryu.qobowp(266)) },
            { yexnkv.crgplb(yexryt.qobowp(51807), yexryu.qobowp(267)), yexnkv.crgplb(yexryt.qobowp(51762), yexryu.qobowp(268)) },
            { yexnkv.crgplb(yexryt.qobowp(51525), yexryu.qobowp(269)), yexnkv.crgplb(yexryt.qobowp(51489), yexryu.qobowp(270)) },
            { yexnkv.crgplb(yexryt.qobowp(51365), yexryu.qobowp(137)), yexnkv.crgplb(yexryt.qobowp(51311), yexryu.qobowp(271)) },
            { yexnkv.crgplb(yexryt.qobowp(53151), yexryu.qobowp(272)), yexnkv.crgplb(yexryt.qobowp(53088), yexryu.qobowp(273)) },
            { yexnkv.crgplb(yexryt.qobowp(52718), yexryu.qobowp(274)), yexnkv.crgplb(yexryt.qobowp(52641), yexryu.qobowp(275)) },
            { yexnkv.crgplb(yexryt.qobowp(52423), yexryu.qobowp(276)), yexnkv.crgplb(yexryt.qobowp(52364), yexryu.qobowp(277)) },
            { yexnkv.crgplb(yexryt.qobowp(52323), yexryu.qobowp(278)), yexnkv.crgplb(yexryt.qobowp(52244), yexryu.qobowp(279)) },
            { yexnkv.crgplb(yexryt.qobowp(50141), yexryu.qobowp(280)), yexnkv.crgplb(yexryt.qobowp(50065), yexryu.qobowp(281)) },
            { yexnkv.crgplb(yexryt.qobowp(49958), yexryu.qobowp(282)), yexnkv.crgplb(yexryt.qobowp(49796), yexryu.qobowp(283)) },
        };
    }
    /// <summary>
    /// Signature description that uses <see cref="PrimaryHashAlgorithm"/> as its digest.
    /// </summary>
    internal sealed class PrimarySignatureDescription : SignatureDescription
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrimarySignatureDescription" /> class.
        /// </summary>
        public PrimarySignatureDescription()
        {
            // The SignatureDescription base reads these four names through CryptoConfig. The base
            // CreateFormatter resolves FormatterAlgorithm, and CreateDeformatter here resolves
            // DeformatterAlgorithm.
            KeyAlgorithm = yexnkv.crgplb(yexryt.qobowp(49643), yexryu.qobowp(284));
            // CreateDigest in this class builds PrimaryHashAlgorithm directly and does not read
            // DigestAlgorithm. Only code outside this class that looks the name up sees this
            // value.
            DigestAlgorithm = yexnkv.crgplb(yexryt.qobowp(49337), yexryu.qobowp(293));
            FormatterAlgorithm = yexnkv.crgplb(yexryt.qobowp(51157), yexryu.qobowp(294));
            // The deformatter name must resolve through CryptoConfig to a type deriving from
            // AsymmetricSignatureDeformatter, or the cast in CreateDeformatter fails.
            DeformatterAlgorithm = yexnkv.crgplb(yexryt.qobowp(49418), yexryu.qobowp(292));
        }
        /// <summary>
        /// Creates the <see cref="AsymmetricSignatureDeformatter"/>
        /// </summary>
        /// <param name="key">
        /// The <see cref="AsymmetricAlgorithm"/> containing the public key to use for decryption.
        /// </param>
        /// <returns>
        /// The <see cref="AsymmetricSignatureDeformatter"/>
        /// </returns>
        public override AsymmetricSignatureDeformatter CreateDeformatter(AsymmetricAlgorithm key)
        {
            // CryptoConfig.CreateFromName returns null for a name it does not know, and then
            // SetKey throws NullReferenceException. A registered name for an unrelated type throws
            // InvalidCastException at the cast.
            AsymmetricSignatureDeformatter rsaPkcs1SignatureDeformatter = (AsymmetricSignatureDeformatter)CryptoConfig.CreateFromName(DeformatterAlgorithm);
            // The key and the hash algorithm must both be set before VerifySignature is called.
            // Neither is validated here, so a bad key only surfaces when verifying.
            rsaPkcs1SignatureDeformatter.SetKey(key);
            // The hash name comes from this separate value, not from DigestAlgorithm. Changing one
            // of them leaves the other unchanged.
            rsaPkcs1SignatureDeformatter.SetHashAlgorithm(yexnkv.crgplb(yexryt.qobowp(51058), yexryu.qobowp(295)));
            // A new deformatter is created on every call, so callers never share key state.
            return rsaPkcs1SignatureDeformatter;
        }
        /// <summary>
        /// Creates the <see cref="AsymmetricSignatureFormatter" />.
        /// </summary>
        /// <param name="key">The <see cref="AsymmetricAlgorithm" /> containing the private key to use for encryption. </param>
        /// <returns>
        /// The <see cref="AsymmetricSignatureFormatter" />.
        /// </returns>
        public override AsymmetricSignatureFormatter CreateFormatter(AsymmetricAlgorithm key)
        {
            // The base implementation creates the formatter from FormatterAlgorithm and sets only
            // its key. No hash algorithm is assigned here, unlike in CreateDeformatter.
            return base.CreateFormatter(key);
        }
        /// <summary>
        /// Create and correctly initialize the <see cref="HashAlgorithm"/>
        /// </summary>
        /// <returns>
        /// The <see cref="HashAlgorithm"/>
        /// </returns>
        public override HashAlgorithm CreateDigest()
        {
            // Each call returns a fresh instance. The caller owns it and should dispose it, since
            // HashAlgorithm is IDisposable.
            return new PrimaryHashAlgorithm();
        }
    }
    /// <summary>
    /// Hash algorithm wrapping a managed digest implementation.
    /// </summary>
    internal sealed class PrimaryHashAlgorithm : HashAlgorithm
    {
        /// <summary>
        /// Underlying digest
        /// </summary>
        private yexngl digest;
        /// <summary>
        /// Initialises a new instance of the <see cref="PrimaryHashAlgorithm"/> class.
        /// </summary>
        public PrimaryHashAlgorithm()
        {
            // The digest is created once per instance and only reset afterwards. One
            // PrimaryHashAlgorithm can therefore run several ComputeHash calls in sequence, but
            // not concurrently.
            digest = new yexngl();
        }
        /// <summary>
        ///   Resets the current cryptographic operation to its initial state. <br /> Do not call or override <see cref="M:System.Security.Cryptography.HashAlgorithm.Initialize" /> manually. Other classes, such as <see cref="T:System.Security.Cryptography.CryptoStream" />, call the base class <see cref="M:System.Security.Cryptography.HashAlgorithm.Initialize" /> method when resetting a cryptographic decryption or encryption transform.
        /// </summary>
        public override void Initialize()
        {
            // HashAlgorithm calls Initialize after HashFinal inside ComputeHash and
            // TransformFinalBlock. The base constructor never calls it, so a newly built instance
            // relies on new yexngl() already being in its starting state.
            digest.whjebh();
        }
        /// <summary>
        /// When implemented in a derived class, routes data written to the object into the hash algorithm for computing the hash.
        /// </summary>
        /// <param name="array">The input to compute the hash code for.</param>
        /// <param name="ibStart">The offset into the byte array from which to begin using data.</param>
        /// <param name="cbSize">The number of bytes in the byte array to use as data.</param>
        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            // Offset and count are passed through unchanged. The public ComputeHash and
            // TransformBlock entry points check them against the array before HashCore runs.
            digest.qeapxl(array, ibStart, cbSize);
        }
        /// <summary>
        /// When overridden in a derived class, finalizes the hash computation after the last data is processed by the cryptographic stream object.
        /// </summary>
        /// <returns>
        /// The computed hash code.
        /// </returns>
        protected override byte[] HashFinal()
        {
            // The output length is whatever yexryu.qobowp(10) yields. Callers that expect a fixed
            // digest size depend on that value and on what whjebg writes.
            byte[] array = new byte[yexryu.qobowp(10)];
            // The second argument is passed to whjebg as yexryu.qobowp(1). The array must be long
            // enough for everything whjebg writes from that point on.
            digest.whjebg(array, yexryu.qobowp(1));
            // A new array is returned on each call, and the base class stores it as HashValue.
            return array;
        }
        /// <summary>
        /// Returns a <see cref="T:System.String" /> that represents the current
        /// <see cref="T:System.String" />.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> that represents the current
        /// <see cref="T:System.String" />.
        /// </returns>
        public override string ToString()
        {
            // This returns a fixed name rather than any hash result, so it is the same before and
            // after hashing.
            return yexnkv.crgplb(yexryt.qobowp(50945), yexryu.qobowp(296));
        }
    }
    /// <summary>
    /// Signature description that uses <see cref="SecondaryHashAlgorithm"/> as its digest.
    /// </summary>
    internal sealed class SecondarySignatureDescription : SignatureDescription
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SecondarySignatureDescription" /> class.
        /// </summary>
        public SecondarySignatureDescription()
        {
            // As in PrimarySignatureDescription, the base class reads these names through
            // CryptoConfig.
            KeyAlgorithm = yexnkv.crgplb(yexryt.qobowp(50964), yexryu.qobowp(297));
            // CreateDigest below builds SecondaryHashAlgorithm directly and does not read
            // DigestAlgorithm.
            DigestAlgorithm = yexnkv.crgplb(yexryt.qobowp(50435), yexryu.qobowp(307));
            FormatterAlgorithm = yexnkv.crgplb(yexryt.qobowp(50871), yexryu.qobowp(304));
            // The deformatter name must resolve through CryptoConfig to an
            // AsymmetricSignatureDeformatter, or the cast in CreateDeformatter fails.
            DeformatterAlgorithm = yexnkv.crgplb(yexryt.qobowp(50668), yexryu.qobowp(306));
        }
        /// <summary>
        /// Creates the <see cref="AsymmetricSignatureDeformatter"/>
        /// </summary>
        /// <param name="key">
        /// The <see cref="AsymmetricAlgorithm"/> containing the public key to use for decryption.
        /// </param>
        /// <returns>
        /// The <see cref="AsymmetricSignatureDeformatter"/>.
        /// </returns>
        public override AsymmetricSignatureDeformatter CreateDeformatter(AsymmetricAlgorithm key)
        {
            // An unknown name makes CreateFromName return null, so SetKey throws
            // NullReferenceException. A name bound to another type throws InvalidCastException
            // here.
            AsymmetricSignatureDeformatter rsaPkcs1SignatureDeformatter = (AsymmetricSignatureDeformatter)CryptoConfig.CreateFromName(DeformatterAlgorithm);
            // Both the key and the hash algorithm have to be set before VerifySignature. Neither
            // is checked at this point.
            rsaPkcs1SignatureDeformatter.SetKey(key);
            // This hash name is separate from DigestAlgorithm, so editing one does not change the
            // other.
            rsaPkcs1SignatureDeformatter.SetHashAlgorithm(yexnkv.crgplb(yexryt.qobowp(50357), yexryu.qobowp(308)));
            return rsaPkcs1SignatureDeformatter;
        }
        /// <summary>
        /// Creates the <see cref="AsymmetricSignatureFormatter" />.
        /// </summary>
        /// <param name="key">The <see cref="AsymmetricAlgorithm" /> containing the private key to use for encryption. </param>
        /// <returns>
        /// The <see cref="AsymmetricSignatureFormatter" />.
        /// </returns>
        public override AsymmetricSignatureFormatter CreateFormatter(AsymmetricAlgorithm key)
        {
            // The base implementation creates the formatter from FormatterAlgorithm and only sets
            // its key.
            return base.CreateFormatter(key);
        }
        /// <summary>
        /// Create and correctly initialize the <see cref="HashAlgorithm"/>
        /// </summary>
        /// <returns>
        /// The <see cref="HashAlgorithm"/>
        /// </returns>
        public override HashAlgorithm CreateDigest()
        {
            // A fresh digest is returned per call, and the caller is responsible for disposing it.
            return new SecondaryHashAlgorithm();
        }
    }
    /// <summary>
    /// Hash algorithm wrapping a second managed digest implementation.
    /// </summary>
    internal sealed class SecondaryHashAlgorithm : HashAlgorithm
    {
        /// <summary>
        /// Underlying digest
        /// </summary>
        private yexngn digest;
        /// <summary>
        /// Initializes a new instance of the <see cref="SecondaryHashAlgorithm"/> class.
        /// </summary>
        public SecondaryHashAlgorithm()
        {
            // This is built once and then reset by Initialize. A single instance serves sequential
            // ComputeHash calls but must not be shared across threads at once.
            digest = new yexngn();
        }
        /// <summary>
        ///   Resets the current cryptographic operation to its initial state. <br /> Do not call or override <see cref="M:System.Security.Cryptography.HashAlgorithm.Initialize" /> manually. Other classes, such as <see cref="T:System.Security.Cryptography.CryptoStream" />, call the base class <see cref="M:System.Security.Cryptography.HashAlgorithm.Initialize" /> method when resetting a cryptographic decryption or encryption transform.
        /// </summary>
        public override void Initialize()
        {
            // This runs after every completed hash through the HashAlgorithm base class. The
            // constructor does not call it, so the new yexngn must already be ready to take data.
            digest.whjebh();
        }
        /// <summary>
        /// When implemented in a derived class, routes data written to the object into the hash algorithm for computing the hash.
        /// </summary>
        /// <param name="array">The input to compute the hash code for.</param>
        /// <param name="ibStart">The offset into the byte array from which to begin using data.</param>
        /// <param name="cbSize">The number of bytes in the byte array to use as data.</param>
        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            // The arguments are forwarded as given. Range checks happen in the public
            // HashAlgorithm methods before this is reached.
            digest.qeapxl(array, ibStart, cbSize);
        }
        /// <summary>
        /// When overridden in a derived class, finalizes the hash computation after the last data is processed by the cryptographic stream object.
        /// </summary>
        /// <returns>
        /// The computed hash code.
        /// </returns>
        protected override byte[] HashFinal()
        {
            // This length comes from yexryu.qobowp(31), which differs from the one
            // PrimaryHashAlgorithm uses. The two wrappers can therefore return hashes of different
            // sizes.
            byte[] array = new byte[yexryu.qobowp(31)];
            // The array must hold everything whjebg writes from the position given by
            // yexryu.qobowp(1).
            digest.whjebg(array, yexryu.qobowp(1));
            // A new array is returned on each call, and it becomes the base class HashValue.
            return array;
        }
        /// <summary>
        /// Returns a <see cref="T:System.String" /> that represents the current
        /// <see cref="T:System.String" />.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> that represents the current
        /// <see cref="T:System.String" />.
        /// </returns>
        public override string ToString()
        {
            // This is a fixed name, not the computed hash, and it does not depend on the digest
            // state.
            return yexnkv.crgplb(yexryt.qobowp(50246), yexryu.qobowp(90));
        }
    }
}
