/*
 * Holds support code for licensing and integrity checks. A helper reports a fixed build time. Two
 * independent classes each hold a static flag, and their Check method passes a message to
 * LicensingException.Throw once that flag is set. Another class tests the executing assembly's
 * name against an expected fragment. A static table maps key strings to value strings, and Lookup
 * falls back to the key itself. A custom SignatureDescription and a HashAlgorithm adapter plug
 * pymnvx into the standard crypto pipeline, and TextHash folds a string into a 32-bit value.
 */
using TorteNo.Exceptions;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Reflection;
using System.ComponentModel;
using Microsoft.Extensions.Configuration.FileExtensions;
using Microsoft.Extensions.Configuration.Json;
using Microsoft.Extensions.Configuration;
using System.Globalization;
using System.Linq;
using AlleNo.Extensions;

namespace IronXL
{
    /// <summary>
    /// Hidden from editor completion lists. Derives from pymolh and adds only a build-time
    /// accessor.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class IronXLLicenseHelper
        : pymolh
    {
        /// <summary>
        /// ParseExact with an explicit format and InvariantCulture gives the same DateTime under
        /// every thread culture. If the literal and format ever disagreed, it would throw
        /// FormatException instead of returning a guessed value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DateTime GetBuildTime() => DateTime.ParseExact(
            "10/13/2021",
            "MM/dd/yyyy",
            CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Keeps one static flag for the whole application domain, so every caller of Check sees the
    /// same state. The flag starts false and is only changed by OnTamperingDetected.
    /// </summary>
    internal sealed class CutomTamperingDetectionA
    {
        /// <summary>
        /// Static bool defaults to false, so Check passes until OnTamperingDetected has stored a
        /// true value.
        /// </summary>
        static bool _hasbeentampered;
        /// <summary>
        /// Turns the flag into an integer result first: a set flag gives 0 and a clear flag gives
        /// 1. Only result 0 reaches LicensingException.Throw, so with the flag clear Check returns
        /// without side effects.
        /// </summary>
        public static void Check()
        {
            int result;
            bool hasBeenTampered = _hasbeentampered;
            if (hasBeenTampered)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            // The message text comes from pymsgz.mckicg(33364). The id differs from the one used
            // by the B class, so the two checks can be told apart in the resulting message.
            if (result == 0)
            {
                LicensingException.Throw(pymsgz.mckicg(33364));
            }
        }
        /// <summary>
        /// Takes no input. Whether the flag becomes true depends only on pymsha.mckicj(0) being
        /// nonzero, and nothing in this class sets it back to false afterwards.
        /// </summary>
        static void OnTamperingDetected()
        {
            _hasbeentampered = pymsha.mckicj(0) != 0;
        }
    }
    /// <summary>
    /// Mirrors the A class with its own separate static flag and message id 33318. Setting one
    /// class's flag never affects the other class's Check.
    /// </summary>
    internal sealed class CutomTamperingDetectionB
    {
        static bool _hasbeentampered;
        /// <summary>
        /// Same flag-to-result mapping as the A class: result 0, produced by a set flag, is the
        /// only case that reaches LicensingException.Throw.
        /// </summary>
        public static void Check()
        {
            int result;
            bool hasBeenTampered = _hasbeentampered;
            if (hasBeenTampered)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            if (result == 0)
            {
                LicensingException.Throw(pymsgz.mckicg(33318));
            }
        }
        /// <summary>
        /// Like the A variant, the stored value comes only from comparing pymsha.mckicj(0) with
        /// zero, and no reset path exists here.
        /// </summary>
        static void OnTamperingDetected()
        {
            _hasbeentampered = pymsha.mckicj(0) != 0;
        }
    }
    /// <summary>
    /// Compares the identity of the running assembly against an expected fragment.
    /// </summary>
    internal sealed class CutomTamperingSignatures
    {
        internal static bool CheckAssemblySignature()
        {
            // GetExecutingAssembly is the assembly that contains this code, not the caller's.
            // FullName includes name, version, culture and public key token, so a change to any of
            // these can change the result. string.Contains is ordinal and case-sensitive.
            return Assembly.GetExecutingAssembly().GetName().FullName.ToString()
                .Contains(pymsgz.mckicg(33515));
        }
    }
}

namespace AlleNo.Extensions
{
    /// <summary>
    /// Read-only lookup of string pairs built once per application domain. Keys and values are both
    /// produced by pymoah.vflain from a pymsgz.mckicg result and a pymsha.mckicj result.
    /// </summary>
    internal static class StringTable
    {
        /// <summary>
        /// The collection initializer calls Dictionary.Add for each pair during static
        /// initialization. If two entries produced the same key string, Add would throw, type
        /// initialization would fail, and every later use of StringTable would throw
        /// TypeInitializationException. Keys compare ordinally and case-sensitively under the
        /// default comparer.
        /// </summary>
        private static readonly Dictionary<string, string> entries = new Dictionary<string, string>
        {
                {pymoah.vflain(pymsgz.mckicg(44948), pymsha.mckicj(54)), pymoah.vflain(pymsgz.mckicg(44109), pymsha.mckicj(55))},
                {pymoah.vflain(pymsgz.mckicg(44356), pymsha.mckicj(56)), pymoah.vflain(pymsgz.mckicg(44527), pymsha.mckicj(57))},
                {pymoah.vflain(pymsgz.mckicg(43630), pymsha.mckicj(58)), pymoah.vflain(pymsgz.mckicg(43553), pymsha.mckicj(59))},
                {pymoah.vflain(pymsgz.mckicg(43113), pymsha.mckicj(60)), pymoah.vflain(pymsgz.mckicg(43031), pymsha.mckicj(61))},
                {pymoah.vflain(pymsgz.mckicg(43203), pymsha.mckicj(62)), pymoah.vflain(pymsgz.mckicg(43139), pymsha.mckicj(63))},
                {pymoah.vflain(pymsgz.mckicg(43338), pymsha.mckicj(64)), pymoah.vflain(pymsgz.mckicg(43281), pymsha.mckicj(65))},
                {pymoah.vflain(pymsgz.mckicg(46675), pymsha.mckicj(66)), pymoah.vflain(pymsgz.mckicg(46611), pymsha.mckicj(67))},
                {pymoah.vflain(pymsgz.mckicg(46769), pymsha.mckicj(68)), pymoah.vflain(pymsgz.mckicg(46968), pymsha.mckicj(69))},
                {pymoah.vflain(pymsgz.mckicg(46897), pymsha.mckicj(70)), pymoah.vflain(pymsgz.mckicg(47078), pymsha.mckicj(71))},
                {pymoah.vflain(pymsgz.mckicg(46090), pymsha.mckicj(72)), pymoah.vflain(pymsgz.mckicg(46224), pymsha.mckicj(73))},
                {pymoah.vflain(pymsgz.mckicg(46348), pymsha.mckicj(74)), pymoah.vflain(pymsgz.mckicg(45694), pymsha.mckicj(75))},
                {pymoah.vflain(pymsgz.mckicg(45815), pymsha.mckicj(76)), pymoah.vflain(pymsgz.mckicg(45878), pymsha.mckicj(77))},
                {pymoah.vflain(pymsgz.mckicg(45149), pymsha.mckicj(78)), pymoah.vflain(pymsgz.mckicg(45270), pymsha.mckicj(79))},
                {pymoah.vflain(pymsgz.mckicg(45316), pymsha.mckicj(80)), pymoah.vflain(pymsgz.mckicg(48714), pymsha.mckicj(81))},
                {pymoah.vflain(pymsgz.mckicg(48991), pymsha.mckicj(82)), pymoah.vflain(pymsgz.mckicg(49132), pymsha.mckicj(83))},
                {pymoah.vflain(pymsgz.mckicg(49024), pymsha.mckicj(84)), pymoah.vflain(pymsgz.mckicg(48164), pymsha.mckicj(85))},
                {pymoah.vflain(pymsgz.mckicg(48335), pymsha.mckicj(86)), pymoah.vflain(pymsgz.mckicg(48490), pymsha.mckicj(87))},
                {pymoah.vflain(pymsgz.mckicg(48525), pymsha.mckicj(88)), pymoah.vflain(pymsgz.mckicg(47622), pymsha.mckicj(89))},
                {pymoah.vflain(pymsgz.mckicg(47993), pymsha.mckicj(90)), pymoah.vflain(pymsgz.mckicg(47891), pymsha.mckicj(91))},
                {pymoah.vflain(pymsgz.mckicg(48015), pymsha.mckicj(92)), pymoah.vflain(pymsgz.mckicg(47358), pymsha.mckicj(93))},
                {pymoah.vflain(pymsgz.mckicg(47442), pymsha.mckicj(94)), pymoah.vflain(pymsgz.mckicg(47546), pymsha.mckicj(95))},
                {pymoah.vflain(pymsgz.mckicg(50848), pymsha.mckicj(96)), pymoah.vflain(pymsgz.mckicg(50988), pymsha.mckicj(97))},
                {pymoah.vflain(pymsgz.mckicg(50402), pymsha.mckicj(98)), pymoah.vflain(pymsgz.mckicg(50549), pymsha.mckicj(99))},
                {pymoah.vflain(pymsgz.mckicg(50639), pymsha.mckicj(100)), pymoah.vflain(pymsgz.mckicg(49736), pymsha.mckicj(101))},
                {pymoah.vflain(pymsgz.mckicg(49380), pymsha.mckicj(102)), pymoah.vflain(pymsgz.mckicg(49528), pymsha.mckicj(103))},
                {pymoah.vflain(pymsgz.mckicg(49429), pymsha.mckicj(104)), pymoah.vflain(pymsgz.mckicg(49604), pymsha.mckicj(105))},
                {pymoah.vflain(pymsgz.mckicg(52848), pymsha.mckicj(106)), pymoah.vflain(pymsgz.mckicg(52749), pymsha.mckicj(107))},
                {pymoah.vflain(pymsgz.mckicg(52864), pymsha.mckicj(108)), pymoah.vflain(pymsgz.mckicg(53234), pymsha.mckicj(109))},
                {pymoah.vflain(pymsgz.mckicg(52317), pymsha.mckicj(110)), pymoah.vflain(pymsgz.mckicg(52451), pymsha.mckicj(111))},
                {pymoah.vflain(pymsgz.mckicg(52380), pymsha.mckicj(112)), pymoah.vflain(pymsgz.mckicg(52511), pymsha.mckicj(113))},
                {pymoah.vflain(pymsgz.mckicg(51741), pymsha.mckicj(114)), pymoah.vflain(pymsgz.mckicg(51889), pymsha.mckicj(115))},
                {pymoah.vflain(pymsgz.mckicg(52057), pymsha.mckicj(116)), pymoah.vflain(pymsgz.mckicg(52184), pymsha.mckicj(117))},
                {pymoah.vflain(pymsgz.mckicg(51310), pymsha.mckicj(118)), pymoah.vflain(pymsgz.mckicg(51441), pymsha.mckicj(119))},
                {pymoah.vflain(pymsgz.mckicg(51497), pymsha.mckicj(120)), pymoah.vflain(pymsgz.mckicg(51641), pymsha.mckicj(121))},
                {pymoah.vflain(pymsgz.mckicg(55011), pymsha.mckicj(122)), pymoah.vflain(pymsgz.mckicg(55152), pymsha.mckicj(123))},
                {pymoah.vflain(pymsgz.mckicg(55046), pymsha.mckicj(124)), pymoah.vflain(pymsgz.mckicg(54382), pymsha.mckicj(125))},
                {pymoah.vflain(pymsgz.mckicg(54452), pymsha.mckicj(126)), pymoah.vflain(pymsgz.mckicg(54593), pymsha.mckicj(127))},
                {pymoah.vflain(pymsgz.mckicg(54757), pymsha.mckicj(128)), pymoah.vflain(pymsgz.mckicg(54659), pymsha.mckicj(129))},
                {pymoah.vflain(pymsgz.mckicg(53830), pymsha.mckicj(130)), pymoah.vflain(pymsgz.mckicg(53957), pymsha.mckicj(131))},
                {pymoah.vflain(pymsgz.mckicg(54088), pymsha.mckicj(132)), pymoah.vflain(pymsgz.mckicg(54262), pymsha.mckicj(133))},
                {pymoah.vflain(pymsgz.mckicg(53346), pymsha.mckicj(134)), pymoah.vflain(pymsgz.mckicg(53254), pymsha.mckicj(135))},
                {pymoah.vflain(pymsgz.mckicg(53419), pymsha.mckicj(136)), pymoah.vflain(pymsgz.mckicg(53553), pymsha.mckicj(137))},
                {pymoah.vflain(pymsgz.mckicg(56895), pymsha.mckicj(138)), pymoah.vflain(pymsgz.mckicg(57016), pymsha.mckicj(139))},
                {pymoah.vflain(pymsgz.mckicg(57307), pymsha.mckicj(140)), pymoah.vflain(pymsgz.mckicg(56444), pymsha.mckicj(141))},
                {pymoah.vflain(pymsgz.mckicg(56541), pymsha.mckicj(142)), pymoah.vflain(pymsgz.mckicg(56696), pymsha.mckicj(143))},
                {pymoah.vflain(pymsgz.mckicg(56728), pymsha.mckicj(144)), pymoah.vflain(pymsgz.mckicg(55875), pymsha.mckicj(145))},
                {pymoah.vflain(pymsgz.mckicg(56050), pymsha.mckicj(146)), pymoah.vflain(pymsgz.mckicg(55958), pymsha.mckicj(147))},
                {pymoah.vflain(pymsgz.mckicg(56102), pymsha.mckicj(148)), pymoah.vflain(pymsgz.mckicg(56253), pymsha.mckicj(149))},
                {pymoah.vflain(pymsgz.mckicg(55397), pymsha.mckicj(150)), pymoah.vflain(pymsgz.mckicg(55541), pymsha.mckicj(151))},
                {pymoah.vflain(pymsgz.mckicg(55672), pymsha.mckicj(152)), pymoah.vflain(pymsgz.mckicg(55560), pymsha.mckicj(153))},
                {pymoah.vflain(pymsgz.mckicg(55707), pymsha.mckicj(154)), pymoah.vflain(pymsgz.mckicg(58886), pymsha.mckicj(155))},
                {pymoah.vflain(pymsgz.mckicg(59229), pymsha.mckicj(156)), pymoah.vflain(pymsgz.mckicg(59353), pymsha.mckicj(157))},
                {pymoah.vflain(pymsgz.mckicg(58460), pymsha.mckicj(158)), pymoah.vflain(pymsgz.mckicg(58607), pymsha.mckicj(159))},
                {pymoah.vflain(pymsgz.mckicg(58670), pymsha.mckicj(160)), pymoah.vflain(pymsgz.mckicg(58791), pymsha.mckicj(161))},
                {pymoah.vflain(pymsgz.mckicg(58069), pymsha.mckicj(162)), pymoah.vflain(pymsgz.mckicg(58180), pymsha.mckicj(163))},
                {pymoah.vflain(pymsgz.mckicg(57427), pymsha.mckicj(164)), pymoah.vflain(pymsgz.mckicg(57558), pymsha.mckicj(165))},
                {pymoah.vflain(pymsgz.mckicg(57682), pymsha.mckicj(166)), pymoah.vflain(pymsgz.mckicg(57819), pymsha.mckicj(167))},
                {pymoah.vflain(pymsgz.mckicg(61049), pymsha.mckicj(168)), pymoah.vflain(pymsgz.mckicg(60943), pymsha.mckicj(169))},
                {pymoah.vflain(pymsgz.mckicg(61084), pymsha.mckicj(170)), pymoah.vflain(pymsgz.mckicg(61238), pymsha.mckicj(171))},
                {pymoah.vflain(pymsgz.mckicg(61399), pymsha.mckicj(172)), pymoah.vflain(pymsgz.mckicg(60493), pymsha.mckicj(173))},
                {pymoah.vflain(pymsgz.mckicg(60604), pymsha.mckicj(174)), pymoah.vflain(pymsgz.mckicg(60752), pymsha.mckicj(175))},
                {pymoah.vflain(pymsgz.mckicg(60902), pymsha.mckicj(176)), pymoah.vflain(pymsgz.mckicg(60804), pymsha.mckicj(177))},
                {pymoah.vflain(pymsgz.mckicg(59955), pymsha.mckicj(178)), pymoah.vflain(pymsgz.mckicg(60116), pymsha.mckicj(179))},
                {pymoah.vflain(pymsgz.mckicg(60257), pymsha.mckicj(180)), pymoah.vflain(pymsgz.mckicg(60182), pymsha.mckicj(181))},
                {pymoah.vflain(pymsgz.mckicg(59494), pymsha.mckicj(182)), pymoah.vflain(pymsgz.mckicg(59632), pymsha.mckicj(183))},
                {pymoah.vflain(pymsgz.mckicg(59543), pymsha.mckicj(184)), pymoah.vflain(pymsgz.mckicg(59667), pymsha.mckicj(185))},
                {pymoah.vflain(pymsgz.mckicg(59842), pymsha.mckicj(186)), pymoah.vflain(pymsgz.mckicg(63065), pymsha.mckicj(187))},
                {pymoah.vflain(pymsgz.mckicg(62994), pymsha.mckicj(188)), pymoah.vflain(pymsgz.mckicg(63148), pymsha.mckicj(189))},
                {pymoah.vflain(pymsgz.mckicg(63320), pymsha.mckicj(190)), pymoah.vflain(pymsgz.mckicg(63460), pymsha.mckicj(191))},
                {pymoah.vflain(pymsgz.mckicg(63365), pymsha.mckicj(192)), pymoah.vflain(pymsgz.mckicg(62516), pymsha.mckicj(193))},
                {pymoah.vflain(pymsgz.mckicg(62650), pymsha.mckicj(194)), pymoah.vflain(pymsgz.mckicg(62787), pymsha.mckicj(195))},
                {pymoah.vflain(pymsgz.mckicg(62891), pymsha.mckicj(196)), pymoah.vflain(pymsgz.mckicg(62069), pymsha.mckicj(197))},
                {pymoah.vflain(pymsgz.mckicg(61992), pymsha.mckicj(198)), pymoah.vflain(pymsgz.mckicg(62190), pymsha.mckicj(199))},
                {pymoah.vflain(pymsgz.mckicg(62126), pymsha.mckicj(200)), pymoah.vflain(pymsgz.mckicg(62298), pymsha.mckicj(201))},
                {pymoah.vflain(pymsgz.mckicg(62419), pymsha.mckicj(202)), pymoah.vflain(pymsgz.mckicg(61563), pymsha.mckicj(203))},
                {pymoah.vflain(pymsgz.mckicg(61468), pymsha.mckicj(204)), pymoah.vflain(pymsgz.mckicg(61639), pymsha.mckicj(205))},
                {pymoah.vflain(pymsgz.mckicg(61787), pymsha.mckicj(206)), pymoah.vflain(pymsgz.mckicg(61730), pymsha.mckicj(207))},
                {pymoah.vflain(pymsgz.mckicg(65138), pymsha.mckicj(208)), pymoah.vflain(pymsgz.mckicg(65063), pymsha.mckicj(209))},
                {pymoah.vflain(pymsgz.mckicg(65365), pymsha.mckicj(210)), pymoah.vflain(pymsgz.mckicg(65291), pymsha.mckicj(211))},
                {pymoah.vflain(pymsgz.mckicg(65431), pymsha.mckicj(212)), pymoah.vflain(pymsgz.mckicg(64596), pymsha.mckicj(213))},
                {pymoah.vflain(pymsgz.mckicg(64539), pymsha.mckicj(214)), pymoah.vflain(pymsgz.mckicg(64721), pymsha.mckicj(215))},
                {pymoah.vflain(pymsgz.mckicg(64657), pymsha.mckicj(216)), pymoah.vflain(pymsgz.mckicg(64842), pymsha.mckicj(217))},
                {pymoah.vflain(pymsgz.mckicg(64911), pymsha.mckicj(218)), pymoah.vflain(pymsgz.mckicg(64073), pymsha.mckicj(219))},
                {pymoah.vflain(pymsgz.mckicg(64184), pymsha.mckicj(220)), pymoah.vflain(pymsgz.mckicg(64365), pymsha.mckicj(221))},
                {pymoah.vflain(pymsgz.mckicg(64479), pymsha.mckicj(222)), pymoah.vflain(pymsgz.mckicg(63603), pymsha.mckicj(223))},
                {pymoah.vflain(pymsgz.mckicg(63501), pymsha.mckicj(224)), pymoah.vflain(pymsgz.mckicg(63656), pymsha.mckicj(225))},
                {pymoah.vflain(pymsgz.mckicg(63787), pymsha.mckicj(226)), pymoah.vflain(pymsgz.mckicg(63747), pymsha.mckicj(227))},
                {pymoah.vflain(pymsgz.mckicg(1622), pymsha.mckicj(228)), pymoah.vflain(pymsgz.mckicg(1541), pymsha.mckicj(229))},
                {pymoah.vflain(pymsgz.mckicg(1695), pymsha.mckicj(230)), pymoah.vflain(pymsgz.mckicg(1864), pymsha.mckicj(231))},
                {pymoah.vflain(pymsgz.mckicg(2025), pymsha.mckicj(232)), pymoah.vflain(pymsgz.mckicg(1961), pymsha.mckicj(233))},
                {pymoah.vflain(pymsgz.mckicg(1136), pymsha.mckicj(234)), pymoah.vflain(pymsgz.mckicg(1092), pymsha.mckicj(235))},
                {pymoah.vflain(pymsgz.mckicg(1356), pymsha.mckicj(236)), pymoah.vflain(pymsgz.mckicg(1299), pymsha.mckicj(237))},
                {pymoah.vflain(pymsgz.mckicg(1436), pymsha.mckicj(238)), pymoah.vflain(pymsgz.mckicg(611), pymsha.mckicj(239))},
                {pymoah.vflain(pymsgz.mckicg(748), pymsha.mckicj(240)), pymoah.vflain(pymsgz.mckicg(670), pymsha.mckicj(241))},
                {pymoah.vflain(pymsgz.mckicg(94), pymsha.mckicj(166)), pymoah.vflain(pymsgz.mckicg(30), pymsha.mckicj(242))},
                {pymoah.vflain(pymsgz.mckicg(413), pymsha.mckicj(243)), pymoah.vflain(pymsgz.mckicg(3691), pymsha.mckicj(244))},
                {pymoah.vflain(pymsgz.mckicg(3788), pymsha.mckicj(245)), pymoah.vflain(pymsgz.mckicg(3721), pymsha.mckicj(246))},
                {pymoah.vflain(pymsgz.mckicg(3968), pymsha.mckicj(247)), pymoah.vflain(pymsgz.mckicg(3105), pymsha.mckicj(248))},
                {pymoah.vflain(pymsgz.mckicg(3259), pymsha.mckicj(249)), pymoah.vflain(pymsgz.mckicg(3420), pymsha.mckicj(250))},
                {pymoah.vflain(pymsgz.mckicg(2616), pymsha.mckicj(251)), pymoah.vflain(pymsgz.mckicg(2804), pymsha.mckicj(252))},
                {pymoah.vflain(pymsgz.mckicg(2822), pymsha.mckicj(253)), pymoah.vflain(pymsgz.mckicg(3025), pymsha.mckicj(254))},
                {pymoah.vflain(pymsgz.mckicg(2125), pymsha.mckicj(255)), pymoah.vflain(pymsgz.mckicg(2048), pymsha.mckicj(256))},
                {pymoah.vflain(pymsgz.mckicg(2212), pymsha.mckicj(257)), pymoah.vflain(pymsgz.mckicg(2360), pymsha.mckicj(258))},
                {pymoah.vflain(pymsgz.mckicg(2343), pymsha.mckicj(259)), pymoah.vflain(pymsgz.mckicg(2491), pymsha.mckicj(260))},
                {pymoah.vflain(pymsgz.mckicg(2458), pymsha.mckicj(261)), pymoah.vflain(pymsgz.mckicg(5691), pymsha.mckicj(262))},
                {pymoah.vflain(pymsgz.mckicg(5873), pymsha.mckicj(263)), pymoah.vflain(pymsgz.mckicg(5771), pymsha.mckicj(264))},
                {pymoah.vflain(pymsgz.mckicg(5949), pymsha.mckicj(265)), pymoah.vflain(pymsgz.mckicg(6138), pymsha.mckicj(266))},
                {pymoah.vflain(pymsgz.mckicg(5245), pymsha.mckicj(267)), pymoah.vflain(pymsgz.mckicg(5178), pymsha.mckicj(268))},
                {pymoah.vflain(pymsgz.mckicg(5305), pymsha.mckicj(269)), pymoah.vflain(pymsgz.mckicg(5462), pymsha.mckicj(270))},
                {pymoah.vflain(pymsgz.mckicg(5583), pymsha.mckicj(271)), pymoah.vflain(pymsgz.mckicg(4707), pymsha.mckicj(272))},
                {pymoah.vflain(pymsgz.mckicg(4847), pymsha.mckicj(273)), pymoah.vflain(pymsgz.mckicg(4777), pymsha.mckicj(274))},
                {pymoah.vflain(pymsgz.mckicg(5113), pymsha.mckicj(275)), pymoah.vflain(pymsgz.mckicg(5028), pymsha.mckicj(276))},
                {pymoah.vflain(pymsgz.mckicg(4394), pymsha.mckicj(277)), pymoah.vflain(pymsgz.mckicg(4579), pymsha.mckicj(278))},
                {pymoah.vflain(pymsgz.mckicg(7745), pymsha.mckicj(184)), pymoah.vflain(pymsgz.mckicg(7688), pymsha.mckicj(279))},
                {pymoah.vflain(pymsgz.mckicg(7845), pymsha.mckicj(280)), pymoah.vflain(pymsgz.mckicg(8048), pymsha.mckicj(281))},
                {pymoah.vflain(pymsgz.mckicg(8007), pymsha.mckicj(282)), pymoah.vflain(pymsgz.mckicg(8179), pymsha.mckicj(283))},
                {pymoah.vflain(pymsgz.mckicg(7266), pymsha.mckicj(284)), pymoah.vflain(pymsgz.mckicg(7168), pymsha.mckicj(285))}
            };
        /// <summary>
        /// A null key makes TryGetValue throw ArgumentNullException. Otherwise the method returns
        /// either the stored value or the key unchanged, so callers always get a string back for a
        /// non-null key.
        /// </summary>
        internal static string Lookup(string key)
        {
            bool found = entries.TryGetValue(key, out var value);
            // The branch depends on which of pymsha.mckicj(1) and pymsha.mckicj(0) equals zero,
            // selected by whether the key was found. When the key is missing, value is null, so
            // the branch that returns value would hand back null.
            if ((found ? pymsha.mckicj(1) : pymsha.mckicj(0)) == 0)
            {
                return value;
            }
            return key;
        }
    }
    /// <summary>
    /// Supplies the key, formatter, deformatter and digest choices that CryptoConfig-based signing
    /// and verification use once this type is registered for a signature algorithm name.
    /// </summary>
    internal sealed class CustomSignatureDescription : SignatureDescription
    {
        public CustomSignatureDescription()
        {
            // The four names are set once at construction and read later. KeyAlgorithm and
            // FormatterAlgorithm are used by the base class, and DeformatterAlgorithm is used by
            // CreateDeformatter.
            base.KeyAlgorithm = pymoah.vflain(pymsgz.mckicg(7469), pymsha.mckicj(286));
            base.FormatterAlgorithm = pymoah.vflain(pymsgz.mckicg(7566), pymsha.mckicj(294));
            // CreateDigest is overridden below, so this DigestAlgorithm name is not what produces
            // the hash object handed out by this class.
            base.DigestAlgorithm = pymoah.vflain(pymsgz.mckicg(6885), pymsha.mckicj(296));
            base.DeformatterAlgorithm = pymoah.vflain(pymsgz.mckicg(6969), pymsha.mckicj(297));
        }
        /// <summary>
        /// Builds the deformatter by name through CryptoConfig, then attaches the key and the hash
        /// name. The deformatter needs both before VerifySignature can be called.
        /// </summary>
        public override AsymmetricSignatureDeformatter CreateDeformatter(AsymmetricAlgorithm key)
        {
            // CreateFromName returns null for an unknown name, which would fail at SetKey. The
            // cast fails if the named type is not an AsymmetricSignatureDeformatter.
            AsymmetricSignatureDeformatter deformatter = (AsymmetricSignatureDeformatter)
                CryptoConfig.CreateFromName(this.DeformatterAlgorithm);
            deformatter.SetKey(key);
            // The hash name is set on the deformatter directly and is independent of the
            // DigestAlgorithm property. Verification uses this name to interpret the signed
            // digest.
            deformatter.SetHashAlgorithm(pymoah.vflain(pymsgz.mckicg(7062), pymsha.mckicj(299)));
            return deformatter;
        }
        /// <summary>
        /// The base implementation creates FormatterAlgorithm through CryptoConfig and sets the key
        /// on it, so signing follows the name set in the constructor.
        /// </summary>
        public override AsymmetricSignatureFormatter CreateFormatter(AsymmetricAlgorithm key)
        {
            return base.CreateFormatter(key);
        }
        /// <summary>
        /// Returns a fresh CustomHashAlgorithm on every call, so separate signature operations
        /// never share digest state.
        /// </summary>
        public override HashAlgorithm CreateDigest()
        {
            return new CustomHashAlgorithm();
        }
    }
    /// <summary>
    /// Adapts pymnvx to the HashAlgorithm template. ComputeHash and TransformFinalBlock route data
    /// through HashCore, then HashFinal, then Initialize, so one instance can be reused for several
    /// hashes in sequence.
    /// </summary>
    internal sealed class CustomHashAlgorithm : HashAlgorithm
    {
        /// <summary>
        /// Owned by a single instance and never exposed, so concurrent use of one
        /// CustomHashAlgorithm would share this state.
        /// </summary>
        private pymnvx digest;
        /// <summary>
        /// The base constructor does not call Initialize, so the first hash starts from the state
        /// left by new pymnvx().
        /// </summary>
        public CustomHashAlgorithm() : base()
        {
            this.digest = new pymnvx();
        }
        /// <summary>
        /// Called by the base class after each completed hash, and by callers who want to discard
        /// partial input, through pymnvx.uyrkai.
        /// </summary>
        public override void Initialize()
        {
            this.digest.uyrkai();
        }
        /// <summary>
        /// Receives only ranges the base class has already validated, and forwards the same array,
        /// offset and count to uyrkag without copying.
        /// </summary>
        protected override void HashCore(byte[] data, int offset, int count)
        {
            this.digest.uyrkag(data, offset, count);
        }
        /// <summary>
        /// Allocates the output buffer with length pymsha.mckicj(10), and uyrkah writes into it at
        /// position pymsha.mckicj(1). The returned array becomes the Hash property of the base
        /// class.
        /// </summary>
        protected override byte[] HashFinal()
        {
            byte[] result = null;
            byte[] buffer = new byte[pymsha.mckicj(10)];
            result = buffer;
            this.digest.uyrkah(result, pymsha.mckicj(1));
            return result;
        }
        /// <summary>
        /// Returns a pymoah.vflain result instead of the default type name.
        /// </summary>
        public override System.String ToString()
        {
            return pymoah.vflain(pymsgz.mckicg(7043), pymsha.mckicj(300));
        }
    }
    /// <summary>
    /// Folds a string into a 32-bit unsigned value with an xor-then-multiply step per character.
    /// </summary>
    internal sealed class TextHash
    {
        /// <summary>
        /// A null input returns default(uint), which is 0, before any other work. The seed,
        /// starting index, multiplier and step all come from pymsha.mckicj calls.
        /// </summary>
        internal static uint ComputeHash(string text)
        {
            uint hash = default;
            if (text == null)
            {
                return hash;
            }
            int index = pymsha.mckicj(1);
            hash = (uint)pymsha.mckicj(52);
            // For an empty string the body never runs when the starting index is not negative, so
            // the seed from pymsha.mckicj(52) is returned as the hash.
            while (index < text.Length)
            {
                // The char widens to uint for the xor, and the product wraps modulo 2^32 in the
                // default unchecked context, so long inputs never overflow into an exception.
                // Characters are UTF-16 code units, so a surrogate pair contributes two steps.
                hash = (text[index] ^ hash) * (uint)pymsha.mckicj(53);
                // The loop ends only if pymsha.mckicj(0) is positive. The index then moves forward
                // by that amount on each pass, so characters between steps are skipped when the
                // step exceeds one.
                index += pymsha.mckicj(0);
            }
            return hash;
        }
    }
}
