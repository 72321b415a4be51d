/*
 * Turns a license key and fixed detail strings into a descriptor, copies descriptor values into a
 * snapshot, and hashes text into short key segments. LicenseDescriptor is the live source: its
 * time is read fresh on every access and its detail fields can be set. LicenseSnapshot copies a
 * source once, so its values stay fixed afterwards. The hash methods each seed a 64-bit
 * accumulator, fold in every character by adding and multiplying, then format the result as Base32
 * or as a number and cut it to a fixed length.
 */
namespace AlleNo.Extensions
{
    using System;
    internal class LicenseSnapshot : mxpumu
    {
        private readonly System.Reflection.Assembly assembly;
        private readonly System.DateTime timestamp;
        private readonly string notice;
        private readonly string licenseKey;
        private readonly string detailD;
        private readonly string detailE;
        private readonly string detailF;
        private readonly string detailG;
        public System.Reflection.Assembly tithza { get => this.assembly; }
        public System.DateTime tithzb { get => this.timestamp; }
        public string tithzc { get => this.notice; }
        public string LicenseKey { get => this.licenseKey; }
        public string tithzd { get => this.detailD; }
        public string tithze { get => this.detailE; }
        public string tithzf { get => this.detailF; }
        public string tithzg { get => this.detailG; }
        /// <summary>
        /// All values are read from source once here; the timestamp is frozen at this moment even
        /// when the source reports the current time, and the notice text comes from this class
        /// rather than from source.
        /// </summary>
        public LicenseSnapshot(mxpumu source)
        {
            this.assembly = source.tithza;
            this.notice = mxpuos.jvjinf(25813);
            this.licenseKey = source.tithzc;
            this.detailD = source.tithzd;
            this.detailG = source.tithzg;
            this.detailF = source.tithzf;
            this.detailE = source.tithze;
            this.timestamp = source.tithzb;
        }
    }
    internal static class LicenseKeyHasher
    {
        /// <summary>
        /// Folds the text forwards, XORs the result with seeds[1], and returns the first characters
        /// of the Base32 form of its eight bytes. A fixed suffix is appended first so that
        /// Substring always has enough characters.
        /// </summary>
        public static string HashSegmentA(string text, int[] seeds)
        {
            ulong a = (ulong)mxpuot.jvjinj(0);
            for (int b = mxpuot.jvjini(0); b < text.Length; b += mxpuot.jvjini(1))
            {
                a += text[b];
                a *= (ulong)mxpuot.jvjinj(1);
            }
            return (Base32.Encode(BitConverter.GetBytes(a ^ (ulong)seeds[mxpuot.jvjini(1)])) + mxpuos.jvjinf(27194)).Substring(mxpuot.jvjini(0), mxpuot.jvjini(4));
        }
        public static string HashSegmentB(string text)
        {
            ulong a = (ulong)mxpuot.jvjinj(2);
            for (int b = mxpuot.jvjini(0); b < text.Length; b += mxpuot.jvjini(1))
            {
                // Reads the text from its last character to its first, so reversed strings hash
                // differently.
                a += text[text.Length - mxpuot.jvjini(1) - b];
                a *= (ulong)mxpuot.jvjinj(3);
            }
            return (Base32.Encode(BitConverter.GetBytes(a)) + mxpuos.jvjinf(27171)).Substring(mxpuot.jvjini(0), mxpuot.jvjini(4));
        }
        public static string HashDecimal(string text)
        {
            ulong a = (ulong)mxpuot.jvjinj(4);
            for (int b = mxpuot.jvjini(0); b < text.Length; b += mxpuot.jvjini(1))
            {
                a += text[b];
                a *= (ulong)mxpuot.jvjinj(5);
            }
            // Formats the accumulator as a number string rather than Base32, pads it with a
            // suffix, then truncates.
            return (a.ToString(mxpuos.jvjinf(27179)) + mxpuos.jvjinf(27605)).Substring(mxpuot.jvjini(0), mxpuot.jvjini(25));
        }
        public static string HashFormatted(string text, int[] seeds)
        {
            // The start value depends on a seed, so the same text gives different results for
            // different seeds.
            ulong a = (ulong)mxpuot.jvjinj(6) + (ulong)seeds[mxpuot.jvjini(6)];
            for (int b = mxpuot.jvjini(0); b < text.Length; b += mxpuot.jvjini(1))
            {
                a += text[b];
                a *= (ulong)mxpuot.jvjinj(7);
            }
            return (a.ToString(mxpuos.jvjinf(27627)) + mxpuos.jvjinf(27541)).Substring(mxpuot.jvjini(0), mxpuot.jvjini(11));
        }
        public static string HashSegmentC(string text, int[] seeds)
        {
            ulong a = (ulong)mxpuot.jvjinj(8);
            for (int b = mxpuot.jvjini(0); b < text.Length; b += mxpuot.jvjini(1))
            {
                // The seed is added again for every character, so a change in the seed affects
                // each step rather than only the start.
                a += (ulong)seeds[mxpuot.jvjini(0)];
                a += text[b];
                a *= (ulong)mxpuot.jvjinj(9);
            }
            return (Base32.Encode(BitConverter.GetBytes(a)) + mxpuos.jvjinf(27553)).Substring(mxpuot.jvjini(0), mxpuot.jvjini(4));
        }
        public static string HashSegmentD(string text, int[] seeds)
        {
            // seeds must have enough entries for both indexes used here, or an
            // IndexOutOfRangeException is thrown.
            ulong a = (ulong)mxpuot.jvjinj(6) + (ulong)seeds[mxpuot.jvjini(6)] - (ulong)seeds[mxpuot.jvjini(0)];
            for (int b = mxpuot.jvjini(0); b < text.Length; b += mxpuot.jvjini(1))
            {
                a += text[b];
                a *= (ulong)mxpuot.jvjinj(10);
            }
            return (Base32.Encode(BitConverter.GetBytes(a)) + mxpuos.jvjinf(27418)).Substring(mxpuot.jvjini(0), mxpuot.jvjini(4));
        }
        public static int HashToInt(string text, int[] seeds)
        {
            ulong a = (ulong)mxpuot.jvjinj(11);
            for (int b = mxpuot.jvjini(0); b < text.Length; b += mxpuot.jvjini(1))
            {
                // Skips one extra character whenever the position is a multiple of seeds[1], so
                // only some characters are folded in; a zero seed there throws
                // DivideByZeroException.
                b += b % seeds[mxpuot.jvjini(1)] == mxpuot.jvjini(0) ? 1 : 0;
                a += text[text.Length - mxpuot.jvjini(1) - b];
                a *= (ulong)mxpuot.jvjinj(12);
            }
            return Math.Abs((int)a);
        }
    }
    /// <summary>
    /// Supplies the values that LicenseSnapshot copies: its own assembly, the current UTC time, the
    /// key given to the constructor, and editable detail strings with stored defaults.
    /// </summary>
    internal class LicenseDescriptor : mxpumu
    {
        public System.Reflection.Assembly tithza { get => typeof(LicenseDescriptor).Assembly; }
        /// <summary>
        /// Evaluated on every read, so two reads can differ; take a LicenseSnapshot to keep a
        /// single time.
        /// </summary>
        public System.DateTime tithzb { get => System.DateTime.UtcNow; }
        public string tithzc { get => this.licenseKey; set => this.licenseKey = value; }
        public string tithzd { get => this.detailD; set => this.detailD = value; }
        public string tithze { get => this.detailE; set => this.detailE = value; }
        public string tithzf { get => this.detailF; set => this.detailF = value; }
        public string tithzg { get => this.detailG; set => this.detailG = value; }
        private string licenseKey;
        private string detailD = mxpuos.jvjinf(25823);
        private string detailE = mxpuos.jvjinf(25794);
        private string detailF = mxpuos.jvjinf(25849);
        private string detailG = mxpuos.jvjinf(25750);
        public LicenseDescriptor(string key) => this.tithzc = key;
    }
}
