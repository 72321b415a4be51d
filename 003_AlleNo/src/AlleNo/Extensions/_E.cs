/*
 * Provides three pieces of text and crypto plumbing. The first is a 32-bit hash of a string, built
 * by folding each character into a running value. The second is a fixed lookup table that turns a
 * key string into a replacement, or hands the key back unchanged. The third is a signature
 * description whose digest is a HashAlgorithm wrapper around a maffun instance. Every literal
 * here, whether algorithm names, table entries or numeric seeds, is produced at run time by
 * maffyx.tirrdy, maflmp.lhgapx and maflmq.lhgaqa. The comments therefore describe how those values
 * flow through the code, not what they are.
 */
using System.Collections.Generic;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Stateless holder for the string hash; it has no fields, and its single method is static.
    /// </summary>
    internal sealed class StringHash
    {
        /// <summary>
        /// Returns a 32-bit unsigned hash of the characters of text, read from a start index taken
        /// from maflmq.lhgaqa(1). A null text skips the loop and yields 0. The same input always
        /// gives the same result, because every constant comes from the same maflmq.lhgaqa calls.
        /// </summary>
        internal static uint Compute(string text)
        {
            // Stays at its default of 0 when text is null, so callers get 0 for null rather than
            // an exception.
            uint hash = default;

            int index = default;

            // The null check guards text.Length and text[index] inside the loop; without it a null
            // argument would throw.
            if (text != null)
            {
                // The first character read is whatever position maflmq.lhgaqa(1) returns, not
                // necessarily position 0.
                index = maflmq.lhgaqa(1);

                // Seeds the running hash before any character is mixed in. For a string whose
                // length does not exceed the start index, this seed is the value returned.
                hash = (uint)maflmq.lhgaqa(51);

                // Each pass reads text[index] and advances by a fixed step. The loop ends once
                // index reaches or passes the length.
                while (index < text.Length)
                {
                    // Each character widens to an integer and is XORed into the current hash, then
                    // the product is taken with the multiplier from maflmq.lhgaqa(52). The XOR
                    // comes before the multiply, so swapping them would change every result. In
                    // C#'s default unchecked context, the uint multiplication wraps modulo 2^32
                    // instead of throwing on overflow.
                    hash = (text[index] ^ hash) * (uint)maflmq.lhgaqa(52);

                    // The step comes from maflmq.lhgaqa(0). If that value were 0 or negative, the
                    // loop would never end for a non-empty range.
                    index += maflmq.lhgaqa(0);
                }
            }

            // Either 0 (null text) or the seed after all selected characters have been folded in.
            return hash;
        }

    }
/// <summary>
/// Maps known key strings to replacement strings through a private table built once, when the type
/// is first used.
/// </summary>
internal static class StringAliases
    {

        /// <summary>
        /// Looks key up in the table and returns the mapped string on a hit, or key itself on a
        /// miss, so unknown inputs pass through untouched. A null key makes Dictionary.TryGetValue
        /// throw ArgumentNullException.
        /// </summary>
        internal static string Resolve(string key)
        {
		    string value;
		
            // TryGetValue does a single hash lookup and fills value only on success. This avoids a
            // separate ContainsKey call followed by an indexer read.
            return entries.TryGetValue(key, out value) ? value : key;
	
        }
/// <summary>
/// Built by a collection initializer, which calls Add for each pair. If two pairs ever produced the
/// same key string, Add would throw and the type's static initialization would fail. Each key and
/// each value is a string returned by maffyx.tirrdy for a pair of arguments. Lookups use the
/// dictionary's default ordinal, case-sensitive string comparison.
/// </summary>
private static readonly Dictionary<string, string> entries = new Dictionary<string, string>
		{
			{ maffyx.tirrdy(maflmp.lhgapx(19021), maflmq.lhgaqa(53)), maffyx.tirrdy(maflmp.lhgapx(18950), maflmq.lhgaqa(54))},
{ maffyx.tirrdy(maflmp.lhgapx(18685), maflmq.lhgaqa(55)), maffyx.tirrdy(maflmp.lhgapx(18592), maflmq.lhgaqa(56))},
{ maffyx.tirrdy(maflmp.lhgapx(18471), maflmq.lhgaqa(57)), maffyx.tirrdy(maflmp.lhgapx(18914), maflmq.lhgaqa(58))},
{ maffyx.tirrdy(maflmp.lhgapx(30250), maflmq.lhgaqa(59)), maffyx.tirrdy(maflmp.lhgapx(30664), maflmq.lhgaqa(60))},
{ maffyx.tirrdy(maflmp.lhgapx(30588), maflmq.lhgaqa(61)), maffyx.tirrdy(maflmp.lhgapx(30524), maflmq.lhgaqa(62))},
{ maffyx.tirrdy(maflmp.lhgapx(30475), maflmq.lhgaqa(63)), maffyx.tirrdy(maflmp.lhgapx(29906), maflmq.lhgaqa(64))},
{ maffyx.tirrdy(maflmp.lhgapx(29708), maflmq.lhgaqa(65)), maffyx.tirrdy(maflmp.lhgapx(30156), maflmq.lhgaqa(66))},
{ maffyx.tirrdy(maflmp.lhgapx(30066), maflmq.lhgaqa(67)), maffyx.tirrdy(maflmp.lhgapx(30009), maflmq.lhgaqa(68))},
{ maffyx.tirrdy(maflmp.lhgapx(29426), maflmq.lhgaqa(69)), maffyx.tirrdy(maflmp.lhgapx(29343), maflmq.lhgaqa(70))},
{ maffyx.tirrdy(maflmp.lhgapx(29643), maflmq.lhgaqa(71)), maffyx.tirrdy(maflmp.lhgapx(29521), maflmq.lhgaqa(72))},
{ maffyx.tirrdy(maflmp.lhgapx(28869), maflmq.lhgaqa(73)), maffyx.tirrdy(maflmp.lhgapx(28727), maflmq.lhgaqa(74))},
{ maffyx.tirrdy(maflmp.lhgapx(29096), maflmq.lhgaqa(75)), maffyx.tirrdy(maflmp.lhgapx(32495), maflmq.lhgaqa(76))},
{ maffyx.tirrdy(maflmp.lhgapx(32278), maflmq.lhgaqa(77)), maffyx.tirrdy(maflmp.lhgapx(32655), maflmq.lhgaqa(78))},
{ maffyx.tirrdy(maflmp.lhgapx(31933), maflmq.lhgaqa(79)), maffyx.tirrdy(maflmp.lhgapx(31755), maflmq.lhgaqa(80))},
{ maffyx.tirrdy(maflmp.lhgapx(32016), maflmq.lhgaqa(81)), maffyx.tirrdy(maflmp.lhgapx(31397), maflmq.lhgaqa(82))},
{ maffyx.tirrdy(maflmp.lhgapx(31297), maflmq.lhgaqa(83)), maffyx.tirrdy(maflmp.lhgapx(31709), maflmq.lhgaqa(84))},
{ maffyx.tirrdy(maflmp.lhgapx(31616), maflmq.lhgaqa(85)), maffyx.tirrdy(maflmp.lhgapx(31531), maflmq.lhgaqa(86))},
{ maffyx.tirrdy(maflmp.lhgapx(30790), maflmq.lhgaqa(87)), maffyx.tirrdy(maflmp.lhgapx(31167), maflmq.lhgaqa(88))},
{ maffyx.tirrdy(maflmp.lhgapx(31034), maflmq.lhgaqa(89)), maffyx.tirrdy(maflmp.lhgapx(26316), maflmq.lhgaqa(90))},
{ maffyx.tirrdy(maflmp.lhgapx(26176), maflmq.lhgaqa(91)), maffyx.tirrdy(maflmp.lhgapx(26551), maflmq.lhgaqa(92))},
{ maffyx.tirrdy(maflmp.lhgapx(26387), maflmq.lhgaqa(93)), maffyx.tirrdy(maflmp.lhgapx(25723), maflmq.lhgaqa(94))},
{ maffyx.tirrdy(maflmp.lhgapx(25953), maflmq.lhgaqa(95)), maffyx.tirrdy(maflmp.lhgapx(25317), maflmq.lhgaqa(96))},
{ maffyx.tirrdy(maflmp.lhgapx(25507), maflmq.lhgaqa(97)), maffyx.tirrdy(maflmp.lhgapx(25390), maflmq.lhgaqa(98))},
{ maffyx.tirrdy(maflmp.lhgapx(24704), maflmq.lhgaqa(99)), maffyx.tirrdy(maflmp.lhgapx(24585), maflmq.lhgaqa(100))},
{ maffyx.tirrdy(maflmp.lhgapx(28573), maflmq.lhgaqa(101)), maffyx.tirrdy(maflmp.lhgapx(28473), maflmq.lhgaqa(102))},
{ maffyx.tirrdy(maflmp.lhgapx(27854), maflmq.lhgaqa(103)), maffyx.tirrdy(maflmp.lhgapx(27773), maflmq.lhgaqa(104))},
{ maffyx.tirrdy(maflmp.lhgapx(27697), maflmq.lhgaqa(105)), maffyx.tirrdy(maflmp.lhgapx(28102), maflmq.lhgaqa(106))},
{ maffyx.tirrdy(maflmp.lhgapx(27969), maflmq.lhgaqa(107)), maffyx.tirrdy(maflmp.lhgapx(27315), maflmq.lhgaqa(108))},
{ maffyx.tirrdy(maflmp.lhgapx(27158), maflmq.lhgaqa(109)), maffyx.tirrdy(maflmp.lhgapx(27548), maflmq.lhgaqa(110))},
{ maffyx.tirrdy(maflmp.lhgapx(27477), maflmq.lhgaqa(111)), maffyx.tirrdy(maflmp.lhgapx(26832), maflmq.lhgaqa(112))},
{ maffyx.tirrdy(maflmp.lhgapx(27094), maflmq.lhgaqa(113)), maffyx.tirrdy(maflmp.lhgapx(26994), maflmq.lhgaqa(114))},
{ maffyx.tirrdy(maflmp.lhgapx(26906), maflmq.lhgaqa(115)), maffyx.tirrdy(maflmp.lhgapx(5785), maflmq.lhgaqa(116))},
{ maffyx.tirrdy(maflmp.lhgapx(5671), maflmq.lhgaqa(117)), maffyx.tirrdy(maflmp.lhgapx(6066), maflmq.lhgaqa(118))},
{ maffyx.tirrdy(maflmp.lhgapx(5354), maflmq.lhgaqa(119)), maffyx.tirrdy(maflmp.lhgapx(5242), maflmq.lhgaqa(120))},
{ maffyx.tirrdy(maflmp.lhgapx(5532), maflmq.lhgaqa(121)), maffyx.tirrdy(maflmp.lhgapx(5425), maflmq.lhgaqa(122))},
{ maffyx.tirrdy(maflmp.lhgapx(4799), maflmq.lhgaqa(123)), maffyx.tirrdy(maflmp.lhgapx(4647), maflmq.lhgaqa(124))},
{ maffyx.tirrdy(maflmp.lhgapx(4973), maflmq.lhgaqa(125)), maffyx.tirrdy(maflmp.lhgapx(4866), maflmq.lhgaqa(126))},
{ maffyx.tirrdy(maflmp.lhgapx(4254), maflmq.lhgaqa(127)), maffyx.tirrdy(maflmp.lhgapx(4156), maflmq.lhgaqa(128))},
{ maffyx.tirrdy(maflmp.lhgapx(4607), maflmq.lhgaqa(129)), maffyx.tirrdy(maflmp.lhgapx(4478), maflmq.lhgaqa(130))},
{ maffyx.tirrdy(maflmp.lhgapx(4361), maflmq.lhgaqa(131)), maffyx.tirrdy(maflmp.lhgapx(7855), maflmq.lhgaqa(132))},
{ maffyx.tirrdy(maflmp.lhgapx(7715), maflmq.lhgaqa(133)), maffyx.tirrdy(maflmp.lhgapx(8127), maflmq.lhgaqa(134))},
{ maffyx.tirrdy(maflmp.lhgapx(8036), maflmq.lhgaqa(135)), maffyx.tirrdy(maflmp.lhgapx(7410), maflmq.lhgaqa(136))},
{ maffyx.tirrdy(maflmp.lhgapx(7664), maflmq.lhgaqa(137)), maffyx.tirrdy(maflmp.lhgapx(7545), maflmq.lhgaqa(138))},
{ maffyx.tirrdy(maflmp.lhgapx(6804), maflmq.lhgaqa(139)), maffyx.tirrdy(maflmp.lhgapx(6709), maflmq.lhgaqa(140))},
{ maffyx.tirrdy(maflmp.lhgapx(7062), maflmq.lhgaqa(141)), maffyx.tirrdy(maflmp.lhgapx(6969), maflmq.lhgaqa(142))},
{ maffyx.tirrdy(maflmp.lhgapx(6233), maflmq.lhgaqa(143)), maffyx.tirrdy(maflmp.lhgapx(6652), maflmq.lhgaqa(144))},
{ maffyx.tirrdy(maflmp.lhgapx(6579), maflmq.lhgaqa(145)), maffyx.tirrdy(maflmp.lhgapx(6479), maflmq.lhgaqa(146))},
{ maffyx.tirrdy(maflmp.lhgapx(1759), maflmq.lhgaqa(147)), maffyx.tirrdy(maflmp.lhgapx(1654), maflmq.lhgaqa(148))},
{ maffyx.tirrdy(maflmp.lhgapx(1566), maflmq.lhgaqa(149)), maffyx.tirrdy(maflmp.lhgapx(1966), maflmq.lhgaqa(150))},
{ maffyx.tirrdy(maflmp.lhgapx(1849), maflmq.lhgaqa(151)), maffyx.tirrdy(maflmp.lhgapx(1225), maflmq.lhgaqa(152))},
{ maffyx.tirrdy(maflmp.lhgapx(1108), maflmq.lhgaqa(153)), maffyx.tirrdy(maflmp.lhgapx(1471), maflmq.lhgaqa(154))},
{ maffyx.tirrdy(maflmp.lhgapx(1302), maflmq.lhgaqa(155)), maffyx.tirrdy(maflmp.lhgapx(666), maflmq.lhgaqa(156))},
{ maffyx.tirrdy(maflmp.lhgapx(533), maflmq.lhgaqa(157)), maffyx.tirrdy(maflmp.lhgapx(928), maflmq.lhgaqa(158))},
{ maffyx.tirrdy(maflmp.lhgapx(231), maflmq.lhgaqa(159)), maffyx.tirrdy(maflmp.lhgapx(88), maflmq.lhgaqa(160))},
{ maffyx.tirrdy(maflmp.lhgapx(398), maflmq.lhgaqa(161)), maffyx.tirrdy(maflmp.lhgapx(3837), maflmq.lhgaqa(162))},
{ maffyx.tirrdy(maflmp.lhgapx(3596), maflmq.lhgaqa(163)), maffyx.tirrdy(maflmp.lhgapx(3983), maflmq.lhgaqa(164))},
{ maffyx.tirrdy(maflmp.lhgapx(3859), maflmq.lhgaqa(165)), maffyx.tirrdy(maflmp.lhgapx(3220), maflmq.lhgaqa(166))},
{ maffyx.tirrdy(maflmp.lhgapx(3130), maflmq.lhgaqa(167)), maffyx.tirrdy(maflmp.lhgapx(3520), maflmq.lhgaqa(168))},
{ maffyx.tirrdy(maflmp.lhgapx(3413), maflmq.lhgaqa(169)), maffyx.tirrdy(maflmp.lhgapx(2799), maflmq.lhgaqa(170))},
{ maffyx.tirrdy(maflmp.lhgapx(2696), maflmq.lhgaqa(171)), maffyx.tirrdy(maflmp.lhgapx(2566), maflmq.lhgaqa(172))},
{ maffyx.tirrdy(maflmp.lhgapx(2933), maflmq.lhgaqa(173)), maffyx.tirrdy(maflmp.lhgapx(2833), maflmq.lhgaqa(174))},
{ maffyx.tirrdy(maflmp.lhgapx(2207), maflmq.lhgaqa(175)), maffyx.tirrdy(maflmp.lhgapx(2109), maflmq.lhgaqa(176))},
{ maffyx.tirrdy(maflmp.lhgapx(2540), maflmq.lhgaqa(177)), maffyx.tirrdy(maflmp.lhgapx(2445), maflmq.lhgaqa(178))},
{ maffyx.tirrdy(maflmp.lhgapx(2338), maflmq.lhgaqa(179)), maffyx.tirrdy(maflmp.lhgapx(14031), maflmq.lhgaqa(180))},
{ maffyx.tirrdy(maflmp.lhgapx(13855), maflmq.lhgaqa(181)), maffyx.tirrdy(maflmp.lhgapx(14257), maflmq.lhgaqa(182))},
{ maffyx.tirrdy(maflmp.lhgapx(14152), maflmq.lhgaqa(183)), maffyx.tirrdy(maflmp.lhgapx(13516), maflmq.lhgaqa(184))},
{ maffyx.tirrdy(maflmp.lhgapx(13443), maflmq.lhgaqa(185)), maffyx.tirrdy(maflmp.lhgapx(13338), maflmq.lhgaqa(186))},
{ maffyx.tirrdy(maflmp.lhgapx(13779), maflmq.lhgaqa(187)), maffyx.tirrdy(maflmp.lhgapx(13669), maflmq.lhgaqa(188))},
{ maffyx.tirrdy(maflmp.lhgapx(13593), maflmq.lhgaqa(189)), maffyx.tirrdy(maflmp.lhgapx(12957), maflmq.lhgaqa(190))},
{ maffyx.tirrdy(maflmp.lhgapx(12862), maflmq.lhgaqa(191)), maffyx.tirrdy(maflmp.lhgapx(13293), maflmq.lhgaqa(192))},
{ maffyx.tirrdy(maflmp.lhgapx(13179), maflmq.lhgaqa(193)), maffyx.tirrdy(maflmp.lhgapx(12540), maflmq.lhgaqa(194))},
{ maffyx.tirrdy(maflmp.lhgapx(12388), maflmq.lhgaqa(195)), maffyx.tirrdy(maflmp.lhgapx(12334), maflmq.lhgaqa(196))},
{ maffyx.tirrdy(maflmp.lhgapx(12777), maflmq.lhgaqa(197)), maffyx.tirrdy(maflmp.lhgapx(12711), maflmq.lhgaqa(198))},
{ maffyx.tirrdy(maflmp.lhgapx(12647), maflmq.lhgaqa(199)), maffyx.tirrdy(maflmp.lhgapx(12571), maflmq.lhgaqa(200))},
{ maffyx.tirrdy(maflmp.lhgapx(16012), maflmq.lhgaqa(201)), maffyx.tirrdy(maflmp.lhgapx(15924), maflmq.lhgaqa(202))},
{ maffyx.tirrdy(maflmp.lhgapx(16341), maflmq.lhgaqa(203)), maffyx.tirrdy(maflmp.lhgapx(16248), maflmq.lhgaqa(204))},
{ maffyx.tirrdy(maflmp.lhgapx(16148), maflmq.lhgaqa(205)), maffyx.tirrdy(maflmp.lhgapx(15587), maflmq.lhgaqa(206))},
{ maffyx.tirrdy(maflmp.lhgapx(15411), maflmq.lhgaqa(207)), maffyx.tirrdy(maflmp.lhgapx(15832), maflmq.lhgaqa(208))},
{ maffyx.tirrdy(maflmp.lhgapx(15630), maflmq.lhgaqa(209)), maffyx.tirrdy(maflmp.lhgapx(15044), maflmq.lhgaqa(210))},
{ maffyx.tirrdy(maflmp.lhgapx(14920), maflmq.lhgaqa(211)), maffyx.tirrdy(maflmp.lhgapx(14861), maflmq.lhgaqa(212))},
{ maffyx.tirrdy(maflmp.lhgapx(15316), maflmq.lhgaqa(213)), maffyx.tirrdy(maflmp.lhgapx(15250), maflmq.lhgaqa(214))},
{ maffyx.tirrdy(maflmp.lhgapx(15186), maflmq.lhgaqa(215)), maffyx.tirrdy(maflmp.lhgapx(15115), maflmq.lhgaqa(216))},
{ maffyx.tirrdy(maflmp.lhgapx(14400), maflmq.lhgaqa(217)), maffyx.tirrdy(maflmp.lhgapx(14346), maflmq.lhgaqa(218))},
{ maffyx.tirrdy(maflmp.lhgapx(14713), maflmq.lhgaqa(219)), maffyx.tirrdy(maflmp.lhgapx(14630), maflmq.lhgaqa(220))},
{ maffyx.tirrdy(maflmp.lhgapx(9872), maflmq.lhgaqa(221)), maffyx.tirrdy(maflmp.lhgapx(9772), maflmq.lhgaqa(222))},
{ maffyx.tirrdy(maflmp.lhgapx(10182), maflmq.lhgaqa(223)), maffyx.tirrdy(maflmp.lhgapx(10089), maflmq.lhgaqa(224))},
{ maffyx.tirrdy(maflmp.lhgapx(9444), maflmq.lhgaqa(225)), maffyx.tirrdy(maflmp.lhgapx(9404), maflmq.lhgaqa(226))},
{ maffyx.tirrdy(maflmp.lhgapx(9231), maflmq.lhgaqa(227)), maffyx.tirrdy(maflmp.lhgapx(9662), maflmq.lhgaqa(228))},
{ maffyx.tirrdy(maflmp.lhgapx(9552), maflmq.lhgaqa(229)), maffyx.tirrdy(maflmp.lhgapx(9481), maflmq.lhgaqa(230))},
{ maffyx.tirrdy(maflmp.lhgapx(8874), maflmq.lhgaqa(231)), maffyx.tirrdy(maflmp.lhgapx(8810), maflmq.lhgaqa(232))},
{ maffyx.tirrdy(maflmp.lhgapx(8753), maflmq.lhgaqa(233)), maffyx.tirrdy(maflmp.lhgapx(9213), maflmq.lhgaqa(234))},
{ maffyx.tirrdy(maflmp.lhgapx(8965), maflmq.lhgaqa(235)), maffyx.tirrdy(maflmp.lhgapx(8396), maflmq.lhgaqa(236))},
{ maffyx.tirrdy(maflmp.lhgapx(8277), maflmq.lhgaqa(237)), maffyx.tirrdy(maflmp.lhgapx(8220), maflmq.lhgaqa(238))},
{ maffyx.tirrdy(maflmp.lhgapx(8613), maflmq.lhgaqa(239)), maffyx.tirrdy(maflmp.lhgapx(8535), maflmq.lhgaqa(240))},
{ maffyx.tirrdy(maflmp.lhgapx(11799), maflmq.lhgaqa(165)), maffyx.tirrdy(maflmp.lhgapx(12247), maflmq.lhgaqa(241))},
{ maffyx.tirrdy(maflmp.lhgapx(11350), maflmq.lhgaqa(242)), maffyx.tirrdy(maflmp.lhgapx(11300), maflmq.lhgaqa(243))},
{ maffyx.tirrdy(maflmp.lhgapx(11653), maflmq.lhgaqa(244)), maffyx.tirrdy(maflmp.lhgapx(11594), maflmq.lhgaqa(245))},
{ maffyx.tirrdy(maflmp.lhgapx(10817), maflmq.lhgaqa(246)), maffyx.tirrdy(maflmp.lhgapx(11234), maflmq.lhgaqa(247))},
{ maffyx.tirrdy(maflmp.lhgapx(11124), maflmq.lhgaqa(248)), maffyx.tirrdy(maflmp.lhgapx(11029), maflmq.lhgaqa(249))},
{ maffyx.tirrdy(maflmp.lhgapx(10745), maflmq.lhgaqa(250)), maffyx.tirrdy(maflmp.lhgapx(10669), maflmq.lhgaqa(251))},
{ maffyx.tirrdy(maflmp.lhgapx(54975), maflmq.lhgaqa(252)), maffyx.tirrdy(maflmp.lhgapx(54930), maflmq.lhgaqa(253))},
{ maffyx.tirrdy(maflmp.lhgapx(54790), maflmq.lhgaqa(254)), maffyx.tirrdy(maflmp.lhgapx(55233), maflmq.lhgaqa(255))},
{ maffyx.tirrdy(maflmp.lhgapx(55133), maflmq.lhgaqa(256)), maffyx.tirrdy(maflmp.lhgapx(54521), maflmq.lhgaqa(257))},
{ maffyx.tirrdy(maflmp.lhgapx(54488), maflmq.lhgaqa(258)), maffyx.tirrdy(maflmp.lhgapx(54388), maflmq.lhgaqa(259))},
{ maffyx.tirrdy(maflmp.lhgapx(54363), maflmq.lhgaqa(260)), maffyx.tirrdy(maflmp.lhgapx(54772), maflmq.lhgaqa(261))},
{ maffyx.tirrdy(maflmp.lhgapx(54706), maflmq.lhgaqa(262)), maffyx.tirrdy(maflmp.lhgapx(54596), maflmq.lhgaqa(263))},
{ maffyx.tirrdy(maflmp.lhgapx(54006), maflmq.lhgaqa(264)), maffyx.tirrdy(maflmp.lhgapx(53947), maflmq.lhgaqa(265))},
{ maffyx.tirrdy(maflmp.lhgapx(53814), maflmq.lhgaqa(266)), maffyx.tirrdy(maflmp.lhgapx(54267), maflmq.lhgaqa(267))},
{ maffyx.tirrdy(maflmp.lhgapx(54138), maflmq.lhgaqa(268)), maffyx.tirrdy(maflmp.lhgapx(54031), maflmq.lhgaqa(269))},
{ maffyx.tirrdy(maflmp.lhgapx(53376), maflmq.lhgaqa(270)), maffyx.tirrdy(maflmp.lhgapx(53276), maflmq.lhgaqa(271))},
{ maffyx.tirrdy(maflmp.lhgapx(53664), maflmq.lhgaqa(272)), maffyx.tirrdy(maflmp.lhgapx(53610), maflmq.lhgaqa(273))},
{ maffyx.tirrdy(maflmp.lhgapx(57018), maflmq.lhgaqa(274)), maffyx.tirrdy(maflmp.lhgapx(56925), maflmq.lhgaqa(275))},
{ maffyx.tirrdy(maflmp.lhgapx(56555), maflmq.lhgaqa(276)), maffyx.tirrdy(maflmp.lhgapx(56476), maflmq.lhgaqa(277))},
{ maffyx.tirrdy(maflmp.lhgapx(56322), maflmq.lhgaqa(183)), maffyx.tirrdy(maflmp.lhgapx(56777), maflmq.lhgaqa(278))},
{ maffyx.tirrdy(maflmp.lhgapx(56670), maflmq.lhgaqa(279)), maffyx.tirrdy(maflmp.lhgapx(56625), maflmq.lhgaqa(280))},
{ maffyx.tirrdy(maflmp.lhgapx(56056), maflmq.lhgaqa(281)), maffyx.tirrdy(maflmp.lhgapx(55980), maflmq.lhgaqa(282))},
{ maffyx.tirrdy(maflmp.lhgapx(55843), maflmq.lhgaqa(283)), maffyx.tirrdy(maflmp.lhgapx(56257), maflmq.lhgaqa(284))},
};

    }
/// <summary>
/// Describes a signature scheme for the .NET crypto configuration system. It names the key, digest,
/// formatter and deformatter algorithms, and supplies its own digest object.
/// </summary>
internal sealed class CustomSignatureDescription : SignatureDescription
    {
        /// <summary>
        /// Fills the four algorithm-name properties of the base SignatureDescription. The base
        /// class and CryptoConfig use these names later to create objects.
        /// </summary>
        public CustomSignatureDescription()
        {
            base.KeyAlgorithm = maffyx.tirrdy(maflmp.lhgapx(55526), maflmq.lhgaqa(285));

            base.DigestAlgorithm = maffyx.tirrdy(maflmp.lhgapx(55710), maflmq.lhgaqa(295));

            base.FormatterAlgorithm = maffyx.tirrdy(maflmp.lhgapx(55367), maflmq.lhgaqa(293));

            // CreateDeformatter below reads this name, so the deformatter cannot be created until
            // the constructor has set it.
            base.DeformatterAlgorithm = maffyx.tirrdy(maflmp.lhgapx(50938), maflmq.lhgaqa(296));
        }
        /// <summary>
        /// Builds a signature verifier for key. CryptoConfig creates it by name from
        /// DeformatterAlgorithm, then it receives the key and a hash algorithm name.
        /// </summary>
        public override AsymmetricSignatureDeformatter CreateDeformatter(AsymmetricAlgorithm key)
        {
                // CryptoConfig.CreateFromName returns null for an unregistered name, which makes
                // the following SetKey call throw. A registered object of another type makes the
                // cast throw InvalidCastException.
                AsymmetricSignatureDeformatter deformatter = (AsymmetricSignatureDeformatter)CryptoConfig.CreateFromName(base.DeformatterAlgorithm);

                // The key must be set before the deformatter can verify anything; the caller's key
                // object is passed in as is.
                deformatter.SetKey(key);

                // The hash name given to the deformatter is a separate string from DigestAlgorithm
                // set in the constructor.
                deformatter.SetHashAlgorithm(maffyx.tirrdy(maflmp.lhgapx(50767), maflmq.lhgaqa(298)));

            return deformatter;
        }
        /// <summary>
        /// Leaves formatter creation to SignatureDescription, which creates the object named by
        /// FormatterAlgorithm and sets key on it.
        /// </summary>
        public override AsymmetricSignatureFormatter CreateFormatter(AsymmetricAlgorithm key)
        {
            return base.CreateFormatter(key);
        }
        /// <summary>
        /// Returns a fresh CustomHashAlgorithm on each call, so separate signature operations never
        /// share digest state.
        /// </summary>
        public override HashAlgorithm CreateDigest()
        {
            return new CustomHashAlgorithm();
        }
    }
/// <summary>
/// Adapts a maffun digest to the HashAlgorithm contract. Initialize resets it, HashCore feeds it
/// bytes, and HashFinal reads out the result. HashAlgorithm.ComputeHash calls HashCore, then
/// HashFinal, then Initialize, so one instance can hash several inputs in turn.
/// </summary>
internal sealed class CustomHashAlgorithm : HashAlgorithm
    {
        /// <summary>
        /// The only state. Every call on this wrapper goes to this one maffun object, so an
        /// instance must not be used from several threads at once.
        /// </summary>
        private maffun digest;
        /// <summary>
        /// Creates the underlying maffun directly, without calling Initialize; hashing starts from
        /// whatever state a new maffun has.
        /// </summary>
        public CustomHashAlgorithm()
        {
            digest = new maffun();
        }
        /// <summary>
        /// Calls maffun.yxtioi to reset the digest. HashAlgorithm also calls Initialize after each
        /// completed ComputeHash.
        /// </summary>
        public override void Initialize()
        {
            digest.yxtioi();
        }
        /// <summary>
        /// Passes the slice of buffer from offset for count bytes to maffun.sbkfiy without copying.
        /// Data arriving in several calls is mixed in the order received.
        /// </summary>
        protected override void HashCore(byte[] buffer, int offset, int count)
        {
            digest.sbkfiy(buffer, offset, count);
        }
        /// <summary>
        /// Allocates the output array and has maffun.yxtioh write the finished digest into it. The
        /// array is then returned as the hash value.
        /// </summary>
        protected override byte[] HashFinal()
        {
            // Output length is the value of maflmq.lhgaqa(24); whatever maffun writes must fit
            // within it from the offset used below.
            byte[] buffer = new byte[maflmq.lhgaqa(24)];

            byte[] result = buffer;

            // The second argument is the offset at which writing starts, taken from
            // maflmq.lhgaqa(1). Any bytes before that offset keep their initial value of 0.
            digest.yxtioh(result, maflmq.lhgaqa(1));

            return result;
        }

        /// <summary>
        /// Returns a fixed string from maffyx.tirrdy as this algorithm's display text. It does not
        /// depend on any hashing state.
        /// </summary>
        public override string ToString()
        {
            return maffyx.tirrdy(maflmp.lhgapx(50748), maflmq.lhgaqa(299));
        }

    }
}
