/*
 * Defines a fixed set of shared PropertyName values, each created once when the class is first
 * initialized and then reused as a static readonly field. Base names take their text from nameof,
 * so renaming a field renames its value too. Compound names are built from a field declared above
 * them plus a Greek-letter suffix, and some go two levels deep through WhiteEpsilon and
 * WhiteAlpha, so the fields depend on each other through their declaration order.
 */
using System.Numerics;
using AlleNo;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Declared abstract with only static members, so it cannot be created with new; callers only
    /// read its fields, such as CellExtensions.Red.
    /// </summary>
    internal abstract class CellExtensions
    {
        /// <summary>
        /// nameof(Red) becomes the string "Red" at compile time, so the value always matches the
        /// field name and follows it on a rename.
        /// </summary>
        public static readonly PropertyName Red = new PropertyName(nameof(Red));

        public static readonly PropertyName Orange = new PropertyName(nameof(Orange));

        public static readonly PropertyName Yellow = new PropertyName(nameof(Yellow));

        public static readonly PropertyName Green = new PropertyName(nameof(Green));

        public static readonly PropertyName Blue = new PropertyName(nameof(Blue));

        public static readonly PropertyName Indigo = new PropertyName(nameof(Indigo));

        public static readonly PropertyName Violet = new PropertyName(nameof(Violet));

        public static readonly PropertyName Black = new PropertyName(nameof(Black));

        /// <summary>
        /// The text comes from Black combined with "Alpha" through the + operator; unless
        /// PropertyName defines its own +, this is string concatenation that calls
        /// Black.ToString(), so the result depends on what that returns. Black must stay declared
        /// above this line, because static fields initialize in textual order and a field read
        /// before its initializer runs is still null.
        /// </summary>
        public static readonly PropertyName BlackAlpha = new PropertyName(Black + "Alpha");

        public static readonly PropertyName BlackBeta = new PropertyName(Black + "Beta");

        public static readonly PropertyName BlackGamma = new PropertyName(Black + "Gamma");

        public static readonly PropertyName BlackDelta = new PropertyName(Black + "Delta");

        public static readonly PropertyName White = new PropertyName(nameof(White));

        /// <summary>
        /// WhiteEpsilon is both a name and the prefix for the twenty fields below it, so it must be
        /// initialized before them; moving it lower would leave them built from a null prefix.
        /// </summary>
        public static readonly PropertyName WhiteEpsilon = new PropertyName(White + "Epsilon");

        /// <summary>
        /// Two levels of composition: White plus "Epsilon", then plus "Alpha", with each step going
        /// through the same + on the field above.
        /// </summary>
        public static readonly PropertyName WhiteEpsilonAlpha = new PropertyName(WhiteEpsilon + "Alpha");

        public static readonly PropertyName WhiteEpsilonBeta = new PropertyName(WhiteEpsilon + "Beta");

        public static readonly PropertyName WhiteEpsilonGamma = new PropertyName(WhiteEpsilon + "Gamma");

        public static readonly PropertyName WhiteEpsilonDelta = new PropertyName(WhiteEpsilon + "Delta");

        public static readonly PropertyName WhiteEpsilonZeta = new PropertyName(WhiteEpsilon + "Zeta");

        public static readonly PropertyName WhiteEpsilonEta = new PropertyName(WhiteEpsilon + "Eta");

        public static readonly PropertyName WhiteEpsilonTheta = new PropertyName(WhiteEpsilon + "Theta");

        public static readonly PropertyName WhiteEpsilonIota = new PropertyName(WhiteEpsilon + "Iota");

        public static readonly PropertyName WhiteEpsilonKappa = new PropertyName(WhiteEpsilon + "Kappa");

        public static readonly PropertyName WhiteEpsilonLambda = new PropertyName(WhiteEpsilon + "Lambda");

        public static readonly PropertyName WhiteEpsilonMu = new PropertyName(WhiteEpsilon + "Mu");

        public static readonly PropertyName WhiteEpsilonNu = new PropertyName(WhiteEpsilon + "Nu");

        public static readonly PropertyName WhiteEpsilonXi = new PropertyName(WhiteEpsilon + "Xi");

        public static readonly PropertyName WhiteEpsilonOmicron = new PropertyName(WhiteEpsilon + "Omicron");

        public static readonly PropertyName WhiteEpsilonPi = new PropertyName(WhiteEpsilon + "Pi");

        public static readonly PropertyName WhiteEpsilonRho = new PropertyName(WhiteEpsilon + "Rho");

        public static readonly PropertyName WhiteEpsilonSigma = new PropertyName(WhiteEpsilon + "Sigma");

        public static readonly PropertyName WhiteEpsilonTau = new PropertyName(WhiteEpsilon + "Tau");

        public static readonly PropertyName WhiteEpsilonUpsilon = new PropertyName(WhiteEpsilon + "Upsilon");

        public static readonly PropertyName WhiteEpsilonPhi = new PropertyName(WhiteEpsilon + "Phi");

        /// <summary>
        /// Starts a second chain under White: WhiteAlphaAlpha and the six fields after it use this
        /// field as their prefix, so the same ordering rule applies.
        /// </summary>
        public static readonly PropertyName WhiteAlpha = new PropertyName(White + "Alpha");

        public static readonly PropertyName WhiteAlphaAlpha = new PropertyName(WhiteAlpha + "Alpha");

        public static readonly PropertyName WhiteAlphaBeta = new PropertyName(WhiteAlpha + "Beta");

        public static readonly PropertyName WhiteAlphaGamma = new PropertyName(WhiteAlpha + "Gamma");

        public static readonly PropertyName WhiteAlphaDelta = new PropertyName(WhiteAlpha + "Delta");

        public static readonly PropertyName WhiteAlphaZeta = new PropertyName(WhiteAlpha + "Zeta");

        public static readonly PropertyName WhiteAlphaEta = new PropertyName(WhiteAlpha + "Eta");

        public static readonly PropertyName WhiteAlphaTheta = new PropertyName(WhiteAlpha + "Theta");

        public static readonly PropertyName Gray = new PropertyName(nameof(Gray));

        public static readonly PropertyName Brown = new PropertyName(nameof(Brown));

        public static readonly PropertyName Pink = new PropertyName(nameof(Pink));

        /// <summary>
        /// Pink-derived names follow the single-level pattern used for Black, each reading Pink,
        /// which is initialized two lines above.
        /// </summary>
        public static readonly PropertyName PinkBeta = new PropertyName(Pink + "Beta");

        public static readonly PropertyName PinkGamma = new PropertyName(Pink + "Gamma");

        public static readonly PropertyName PinkRho = new PropertyName(Pink + "Rho");

        public static readonly PropertyName Gold = new PropertyName(nameof(Gold));

        public static readonly PropertyName Silver = new PropertyName(nameof(Silver));

        /// <summary>
        /// The Silver chain runs through SilverIota at the end of the class; a new name added here
        /// only needs Silver to stay declared above it.
        /// </summary>
        public static readonly PropertyName SilverAlpha = new PropertyName(Silver + "Alpha");

        public static readonly PropertyName SilverBeta = new PropertyName(Silver + "Beta");

        public static readonly PropertyName SilverGamma = new PropertyName(Silver + "Gamma");

        public static readonly PropertyName SilverDelta = new PropertyName(Silver + "Delta");

        public static readonly PropertyName SilverZeta = new PropertyName(Silver + "Zeta");

        public static readonly PropertyName SilverEta = new PropertyName(Silver + "Eta");

        public static readonly PropertyName SilverTheta = new PropertyName(Silver + "Theta");

        public static readonly PropertyName SilverIota = new PropertyName(Silver + "Iota");
    }
}
