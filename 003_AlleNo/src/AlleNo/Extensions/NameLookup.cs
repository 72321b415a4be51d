namespace AlleNo.Extensions
{
    /// <summary>
    /// Maps a fixed set of names to stored replacements and passes any other name through as is.
    /// The table is filled once during type initialization. After that it is only read, so
    /// concurrent lookups never race with a write and need no locking.
    /// </summary>
    internal static class NameLookup
    {
        /// <summary>
        /// Only one lookup is made. A replacement that is also a key is not resolved again, so the
        /// table cannot loop or chain. Matching uses the dictionary's default comparer, which is
        /// ordinal and case-sensitive. A name that differs from a key only in case or in
        /// surrounding spaces is therefore a miss and comes back unchanged. An empty string is
        /// looked up like any other key. A null key is not passed through: TryGetValue throws
        /// ArgumentNullException.
        /// </summary>
        internal static string Resolve(string key)
        {
            string value;
            // TryGetValue hashes the key once. Pairing ContainsKey with the indexer would hash it
            // twice for every hit.
            if (Replacements.TryGetValue(key, out value))
            {
                return value;
            }

            // On a miss the caller gets back the very string instance it passed in, not a copy.
            return key;
        }

        /// <summary>
        /// Every key and value is computed by a call when the type initializes, not written as a
        /// literal. The collection initializer calls Add for each pair, and Add throws
        /// ArgumentException on a duplicate key. Any exception here, from a duplicate or from the
        /// calls that build the strings, happens inside the type initializer. Every later use of
        /// NameLookup would then throw TypeInitializationException, and Resolve would stop working
        /// entirely. When adding a pair, check that its key evaluates to a string distinct from
        /// every other key. Values may repeat freely, and pairs may appear in any order because
        /// lookup does not depend on position.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, string> Replacements = new System.Collections.Generic.Dictionary<string, string>
        {
            { qqyoen.nqiuyv(qqytdy.bvtfwe(2433), qqytdz.bvtfwh(47)), qqyoen.nqiuyv(qqytdy.bvtfwe(2522), qqytdz.bvtfwh(48)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(2769), qqytdz.bvtfwh(49)), qqyoen.nqiuyv(qqytdy.bvtfwe(2940), qqytdz.bvtfwh(50)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(3067), qqytdz.bvtfwh(51)), qqyoen.nqiuyv(qqytdy.bvtfwe(13374), qqytdz.bvtfwh(52)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(13798), qqytdz.bvtfwh(53)), qqyoen.nqiuyv(qqytdy.bvtfwe(13828), qqytdz.bvtfwh(54)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(13904), qqytdz.bvtfwh(55)), qqyoen.nqiuyv(qqytdy.bvtfwe(13968), qqytdz.bvtfwh(56)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(14023), qqytdz.bvtfwh(57)), qqyoen.nqiuyv(qqytdy.bvtfwe(14094), qqytdz.bvtfwh(58)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(14272), qqytdz.bvtfwh(59)), qqyoen.nqiuyv(qqytdy.bvtfwe(12288), qqytdz.bvtfwh(60)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(12462), qqytdz.bvtfwh(61)), qqyoen.nqiuyv(qqytdy.bvtfwe(12437), qqytdz.bvtfwh(62)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(12590), qqytdz.bvtfwh(63)), qqyoen.nqiuyv(qqytdy.bvtfwe(12659), qqytdz.bvtfwh(64)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(12807), qqytdz.bvtfwh(65)), qqyoen.nqiuyv(qqytdy.bvtfwe(12941), qqytdz.bvtfwh(66)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(13081), qqytdz.bvtfwh(67)), qqyoen.nqiuyv(qqytdy.bvtfwe(13291), qqytdz.bvtfwh(68)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(15460), qqytdz.bvtfwh(69)), qqyoen.nqiuyv(qqytdy.bvtfwe(15651), qqytdz.bvtfwh(70)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(15818), qqytdz.bvtfwh(71)), qqyoen.nqiuyv(qqytdy.bvtfwe(15939), qqytdz.bvtfwh(72)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(16145), qqytdz.bvtfwh(73)), qqyoen.nqiuyv(qqytdy.bvtfwe(16327), qqytdz.bvtfwh(74)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(14540), qqytdz.bvtfwh(75)), qqyoen.nqiuyv(qqytdy.bvtfwe(14713), qqytdz.bvtfwh(76)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(14749), qqytdz.bvtfwh(77)), qqyoen.nqiuyv(qqytdy.bvtfwe(14897), qqytdz.bvtfwh(78)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(14940), qqytdz.bvtfwh(79)), qqyoen.nqiuyv(qqytdy.bvtfwe(15079), qqytdz.bvtfwh(80)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(15258), qqytdz.bvtfwh(81)), qqyoen.nqiuyv(qqytdy.bvtfwe(9235), qqytdz.bvtfwh(82)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(9366), qqytdz.bvtfwh(83)), qqyoen.nqiuyv(qqytdy.bvtfwe(9472), qqytdz.bvtfwh(84)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(9628), qqytdz.bvtfwh(85)), qqyoen.nqiuyv(qqytdy.bvtfwe(9835), qqytdz.bvtfwh(86)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(9935), qqytdz.bvtfwh(87)), qqyoen.nqiuyv(qqytdy.bvtfwe(10071), qqytdz.bvtfwh(88)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(8381), qqytdz.bvtfwh(61)), qqyoen.nqiuyv(qqytdy.bvtfwe(8505), qqytdz.bvtfwh(89)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(8831), qqytdz.bvtfwh(90)), qqyoen.nqiuyv(qqytdy.bvtfwe(8930), qqytdz.bvtfwh(91)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(9052), qqytdz.bvtfwh(92)), qqyoen.nqiuyv(qqytdy.bvtfwe(9157), qqytdz.bvtfwh(93)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(11889), qqytdz.bvtfwh(94)), qqyoen.nqiuyv(qqytdy.bvtfwe(11925), qqytdz.bvtfwh(95)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(12034), qqytdz.bvtfwh(96)), qqyoen.nqiuyv(qqytdy.bvtfwe(12113), qqytdz.bvtfwh(97)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(12269), qqytdz.bvtfwh(98)), qqyoen.nqiuyv(qqytdy.bvtfwe(10266), qqytdz.bvtfwh(99)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(10397), qqytdz.bvtfwh(100)), qqyoen.nqiuyv(qqytdy.bvtfwe(10607), qqytdz.bvtfwh(101)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(10698), qqytdz.bvtfwh(102)), qqyoen.nqiuyv(qqytdy.bvtfwe(10864), qqytdz.bvtfwh(103)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(10889), qqytdz.bvtfwh(104)), qqyoen.nqiuyv(qqytdy.bvtfwe(11020), qqytdz.bvtfwh(105)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(21514), qqytdz.bvtfwh(106)), qqyoen.nqiuyv(qqytdy.bvtfwe(21678), qqytdz.bvtfwh(107)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(21750), qqytdz.bvtfwh(108)), qqyoen.nqiuyv(qqytdy.bvtfwe(21877), qqytdz.bvtfwh(109)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(22011), qqytdz.bvtfwh(110)), qqyoen.nqiuyv(qqytdy.bvtfwe(22126), qqytdz.bvtfwh(111)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(22310), qqytdz.bvtfwh(112)), qqyoen.nqiuyv(qqytdy.bvtfwe(22358), qqytdz.bvtfwh(113)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(20592), qqytdz.bvtfwh(114)), qqyoen.nqiuyv(qqytdy.bvtfwe(20717), qqytdz.bvtfwh(115)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(20755), qqytdz.bvtfwh(116)), qqyoen.nqiuyv(qqytdy.bvtfwe(20987), qqytdz.bvtfwh(117)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(21153), qqytdz.bvtfwh(118)), qqyoen.nqiuyv(qqytdy.bvtfwe(21214), qqytdz.bvtfwh(119)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(21362), qqytdz.bvtfwh(120)), qqyoen.nqiuyv(qqytdy.bvtfwe(21392), qqytdz.bvtfwh(121)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(21459), qqytdz.bvtfwh(122)), qqyoen.nqiuyv(qqytdy.bvtfwe(23634), qqytdz.bvtfwh(123)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(23749), qqytdz.bvtfwh(124)), qqyoen.nqiuyv(qqytdy.bvtfwe(23907), qqytdz.bvtfwh(125)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(24063), qqytdz.bvtfwh(126)), qqyoen.nqiuyv(qqytdy.bvtfwe(24083), qqytdz.bvtfwh(50)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(24248), qqytdz.bvtfwh(127)), qqyoen.nqiuyv(qqytdy.bvtfwe(24366), qqytdz.bvtfwh(128)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(22572), qqytdz.bvtfwh(129)), qqyoen.nqiuyv(qqytdy.bvtfwe(22613), qqytdz.bvtfwh(130)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(22856), qqytdz.bvtfwh(131)), qqyoen.nqiuyv(qqytdy.bvtfwe(23017), qqytdz.bvtfwh(132)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(23114), qqytdz.bvtfwh(68)), qqyoen.nqiuyv(qqytdy.bvtfwe(23189), qqytdz.bvtfwh(133)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(23477), qqytdz.bvtfwh(134)), qqyoen.nqiuyv(qqytdy.bvtfwe(23504), qqytdz.bvtfwh(135)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(17519), qqytdz.bvtfwh(136)), qqyoen.nqiuyv(qqytdy.bvtfwe(17539), qqytdz.bvtfwh(137)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(17715), qqytdz.bvtfwh(138)), qqyoen.nqiuyv(qqytdy.bvtfwe(17834), qqytdz.bvtfwh(139)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(17906), qqytdz.bvtfwh(140)), qqyoen.nqiuyv(qqytdy.bvtfwe(18018), qqytdz.bvtfwh(141)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(18069), qqytdz.bvtfwh(142)), qqyoen.nqiuyv(qqytdy.bvtfwe(18181), qqytdz.bvtfwh(143)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(18312), qqytdz.bvtfwh(144)), qqyoen.nqiuyv(qqytdy.bvtfwe(16403), qqytdz.bvtfwh(145)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(16586), qqytdz.bvtfwh(146)), qqyoen.nqiuyv(qqytdy.bvtfwe(16758), qqytdz.bvtfwh(147)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(16841), qqytdz.bvtfwh(148)), qqyoen.nqiuyv(qqytdy.bvtfwe(17020), qqytdz.bvtfwh(149)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(17211), qqytdz.bvtfwh(150)), qqyoen.nqiuyv(qqytdy.bvtfwe(17332), qqytdz.bvtfwh(151)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(19522), qqytdz.bvtfwh(126)), qqyoen.nqiuyv(qqytdy.bvtfwe(19665), qqytdz.bvtfwh(152)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(19904), qqytdz.bvtfwh(153)), qqyoen.nqiuyv(qqytdy.bvtfwe(20035), qqytdz.bvtfwh(154)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(20175), qqytdz.bvtfwh(155)), qqyoen.nqiuyv(qqytdy.bvtfwe(20296), qqytdz.bvtfwh(156)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(20374), qqytdz.bvtfwh(157)), qqyoen.nqiuyv(qqytdy.bvtfwe(18460), qqytdz.bvtfwh(158)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(18569), qqytdz.bvtfwh(159)), qqyoen.nqiuyv(qqytdy.bvtfwe(18723), qqytdz.bvtfwh(160)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(18756), qqytdz.bvtfwh(161)), qqyoen.nqiuyv(qqytdy.bvtfwe(18906), qqytdz.bvtfwh(162)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(19113), qqytdz.bvtfwh(163)), qqyoen.nqiuyv(qqytdy.bvtfwe(19149), qqytdz.bvtfwh(164)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(19315), qqytdz.bvtfwh(165)), qqyoen.nqiuyv(qqytdy.bvtfwe(19345), qqytdz.bvtfwh(166)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(29728), qqytdz.bvtfwh(167)), qqyoen.nqiuyv(qqytdy.bvtfwe(29761), qqytdz.bvtfwh(168)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(29950), qqytdz.bvtfwh(169)), qqyoen.nqiuyv(qqytdy.bvtfwe(29955), qqytdz.bvtfwh(170)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(30195), qqytdz.bvtfwh(171)), qqyoen.nqiuyv(qqytdy.bvtfwe(30317), qqytdz.bvtfwh(172)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(30340), qqytdz.bvtfwh(173)), qqyoen.nqiuyv(qqytdy.bvtfwe(30464), qqytdz.bvtfwh(174)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(30559), qqytdz.bvtfwh(175)), qqyoen.nqiuyv(qqytdy.bvtfwe(30710), qqytdz.bvtfwh(176)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(28687), qqytdz.bvtfwh(177)), qqyoen.nqiuyv(qqytdy.bvtfwe(28857), qqytdz.bvtfwh(178)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(28917), qqytdz.bvtfwh(179)), qqyoen.nqiuyv(qqytdy.bvtfwe(29041), qqytdz.bvtfwh(180)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(29074), qqytdz.bvtfwh(181)), qqyoen.nqiuyv(qqytdy.bvtfwe(29217), qqytdz.bvtfwh(182)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(29271), qqytdz.bvtfwh(183)), qqyoen.nqiuyv(qqytdy.bvtfwe(29392), qqytdz.bvtfwh(184)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(29624), qqytdz.bvtfwh(185)), qqyoen.nqiuyv(qqytdy.bvtfwe(29666), qqytdz.bvtfwh(186)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(31781), qqytdz.bvtfwh(187)), qqyoen.nqiuyv(qqytdy.bvtfwe(31867), qqytdz.bvtfwh(111)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(31931), qqytdz.bvtfwh(188)), qqyoen.nqiuyv(qqytdy.bvtfwe(31991), qqytdz.bvtfwh(189)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(32064), qqytdz.bvtfwh(190)), qqyoen.nqiuyv(qqytdy.bvtfwe(32232), qqytdz.bvtfwh(191)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(32265), qqytdz.bvtfwh(192)), qqyoen.nqiuyv(qqytdy.bvtfwe(32340), qqytdz.bvtfwh(193)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(32456), qqytdz.bvtfwh(194)), qqyoen.nqiuyv(qqytdy.bvtfwe(32575), qqytdz.bvtfwh(195)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(32751), qqytdz.bvtfwh(196)), qqyoen.nqiuyv(qqytdy.bvtfwe(30772), qqytdz.bvtfwh(197)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(30914), qqytdz.bvtfwh(198)), qqyoen.nqiuyv(qqytdy.bvtfwe(31000), qqytdz.bvtfwh(199)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(31108), qqytdz.bvtfwh(200)), qqyoen.nqiuyv(qqytdy.bvtfwe(31169), qqytdz.bvtfwh(201)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(31240), qqytdz.bvtfwh(202)), qqyoen.nqiuyv(qqytdy.bvtfwe(31310), qqytdz.bvtfwh(203)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(31374), qqytdz.bvtfwh(204)), qqyoen.nqiuyv(qqytdy.bvtfwe(31431), qqytdz.bvtfwh(205)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(31644), qqytdz.bvtfwh(206)), qqyoen.nqiuyv(qqytdy.bvtfwe(31686), qqytdz.bvtfwh(207)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(25685), qqytdz.bvtfwh(208)), qqyoen.nqiuyv(qqytdy.bvtfwe(25850), qqytdz.bvtfwh(209)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(25932), qqytdz.bvtfwh(210)), qqyoen.nqiuyv(qqytdy.bvtfwe(26080), qqytdz.bvtfwh(211)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(26138), qqytdz.bvtfwh(212)), qqyoen.nqiuyv(qqytdy.bvtfwe(26277), qqytdz.bvtfwh(213)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(26424), qqytdz.bvtfwh(214)), qqyoen.nqiuyv(qqytdy.bvtfwe(26384), qqytdz.bvtfwh(215)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(26563), qqytdz.bvtfwh(216)), qqyoen.nqiuyv(qqytdy.bvtfwe(24594), qqytdz.bvtfwh(217)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(24716), qqytdz.bvtfwh(218)), qqyoen.nqiuyv(qqytdy.bvtfwe(24773), qqytdz.bvtfwh(219)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(24934), qqytdz.bvtfwh(220)), qqyoen.nqiuyv(qqytdy.bvtfwe(24998), qqytdz.bvtfwh(221)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(25069), qqytdz.bvtfwh(222)), qqyoen.nqiuyv(qqytdy.bvtfwe(25041), qqytdz.bvtfwh(223)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(25305), qqytdz.bvtfwh(224)), qqyoen.nqiuyv(qqytdy.bvtfwe(25344), qqytdz.bvtfwh(225)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(25481), qqytdz.bvtfwh(226)), qqyoen.nqiuyv(qqytdy.bvtfwe(25584), qqytdz.bvtfwh(227)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(27769), qqytdz.bvtfwh(228)), qqyoen.nqiuyv(qqytdy.bvtfwe(27787), qqytdz.bvtfwh(229)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(28107), qqytdz.bvtfwh(230)), qqyoen.nqiuyv(qqytdy.bvtfwe(28171), qqytdz.bvtfwh(231)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(28554), qqytdz.bvtfwh(232)), qqyoen.nqiuyv(qqytdy.bvtfwe(28664), qqytdz.bvtfwh(233)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(26713), qqytdz.bvtfwh(234)), qqyoen.nqiuyv(qqytdy.bvtfwe(26758), qqytdz.bvtfwh(235)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(27037), qqytdz.bvtfwh(236)), qqyoen.nqiuyv(qqytdy.bvtfwe(27198), qqytdz.bvtfwh(237)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(27304), qqytdz.bvtfwh(238)), qqyoen.nqiuyv(qqytdy.bvtfwe(27337), qqytdz.bvtfwh(239)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(27605), qqytdz.bvtfwh(240)), qqyoen.nqiuyv(qqytdy.bvtfwe(37985), qqytdz.bvtfwh(241)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(38163), qqytdz.bvtfwh(242)), qqyoen.nqiuyv(qqytdy.bvtfwe(38222), qqytdz.bvtfwh(243)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(38362), qqytdz.bvtfwh(244)), qqyoen.nqiuyv(qqytdy.bvtfwe(38429), qqytdz.bvtfwh(245)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(38577), qqytdz.bvtfwh(246)), qqyoen.nqiuyv(qqytdy.bvtfwe(38613), qqytdz.bvtfwh(247)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(38708), qqytdz.bvtfwh(248)), qqyoen.nqiuyv(qqytdy.bvtfwe(38824), qqytdz.bvtfwh(249)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(38839), qqytdz.bvtfwh(250)), qqyoen.nqiuyv(qqytdy.bvtfwe(36904), qqytdz.bvtfwh(251)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(36974), qqytdz.bvtfwh(252)), qqyoen.nqiuyv(qqytdy.bvtfwe(37016), qqytdz.bvtfwh(253)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(37162), qqytdz.bvtfwh(254)), qqyoen.nqiuyv(qqytdy.bvtfwe(37143), qqytdz.bvtfwh(255)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(37354), qqytdz.bvtfwh(256)), qqyoen.nqiuyv(qqytdy.bvtfwe(37335), qqytdz.bvtfwh(257)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(37462), qqytdz.bvtfwh(258)), qqyoen.nqiuyv(qqytdy.bvtfwe(37571), qqytdz.bvtfwh(259)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(37724), qqytdz.bvtfwh(260)), qqyoen.nqiuyv(qqytdy.bvtfwe(37872), qqytdz.bvtfwh(261)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(40060), qqytdz.bvtfwh(262)), qqyoen.nqiuyv(qqytdy.bvtfwe(40102), qqytdz.bvtfwh(263)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(40214), qqytdz.bvtfwh(264)), qqyoen.nqiuyv(qqytdy.bvtfwe(40369), qqytdz.bvtfwh(265)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(40743), qqytdz.bvtfwh(266)), qqyoen.nqiuyv(qqytdy.bvtfwe(40816), qqytdz.bvtfwh(267)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(40926), qqytdz.bvtfwh(268)), qqyoen.nqiuyv(qqytdy.bvtfwe(38917), qqytdz.bvtfwh(242)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(39090), qqytdz.bvtfwh(269)), qqyoen.nqiuyv(qqytdy.bvtfwe(39149), qqytdz.bvtfwh(270)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(39124), qqytdz.bvtfwh(271)), qqyoen.nqiuyv(qqytdy.bvtfwe(39264), qqytdz.bvtfwh(228)) },
            { qqyoen.nqiuyv(qqytdy.bvtfwe(39423), qqytdz.bvtfwh(272)), qqyoen.nqiuyv(qqytdy.bvtfwe(39453), qqytdz.bvtfwh(273)) }
        };
    }
}
