/*
 * Turns a string into a short hash string, or into an int, by folding its characters into a ulong.
 * The fold starts from a vnhvdv.yspvfl value, adds each visited character's code, then multiplies,
 * letting the 64-bit value wrap in the default unchecked context. The methods differ in direction
 * of travel, start value, multiplier and how the seeds array is mixed in. They also differ in how
 * the ulong is rendered: either its bytes go to vnhuzu.gennsm, or ulong.ToString is called with a
 * format fragment. Each string result is padded with a fragment and cut to a prefix whose length
 * comes from vnhvdv.yspvfk.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    internal static class vnhuzy
    {
        public static string ruudni(string value, int[] seeds)
        {
            ulong hash = (ulong)vnhvdv.yspvfl(0);
            // The index start and step come from vnhvdv.yspvfk, and every visited character is
            // added before the multiply. As a result, later characters pass through fewer
            // multiplications than earlier ones.
            for (var i = vnhvdv.yspvfk(0); i < value.Length; i += vnhvdv.yspvfk(1))
            {
                hash += (ulong)value[i];
                hash *= (ulong)vnhvdv.yspvfl(1);
            }

            // The seed is xor-ed in once, after the loop, so it flips bits of the final value
            // without changing how the characters combine.
            hash ^= (ulong)seeds[vnhvdv.yspvfk(1)];
            // BitConverter follows the host's byte order, so the bytes handed to gennsm depend on
            // it.
            var bytes = BitConverter.GetBytes(hash);
            // The fragment is appended before Substring, so the prefix length is measured on the
            // padded text.
            return string.Concat(vnhuzu.gennsm(bytes, false), vnhvdu.yspvfh(19505)).Substring(vnhvdv.yspvfk(0),vnhvdv.yspvfk(4));
        }


        public static string ruudnj(string value)
        {
            ulong hash = (ulong)vnhvdv.yspvfl(2);
            for (var i = vnhvdv.yspvfk(0); i < value.Length; i += vnhvdv.yspvfk(1))
            {
                // Indexing from the end folds the string last character first, so the same input
                // gives a different value than a forward fold.
                hash += (ulong)value[value.Length - vnhvdv.yspvfk(1) - i];
                hash *= (ulong)vnhvdv.yspvfl(3);
            }

            var bytes = BitConverter.GetBytes(hash);
            return string.Concat(vnhuzu.gennsm(bytes, false), vnhvdu.yspvfh(19484)).Substring(vnhvdv.yspvfk(0),vnhvdv.yspvfk(4));
        }

        public static string ruudnk(string value)
        {
            ulong hash = (ulong)vnhvdv.yspvfl(4);
            for (var i = vnhvdv.yspvfk(0); i < value.Length; i += vnhvdv.yspvfk(1))
            {
                hash += (ulong)value[i];
                hash *= (ulong)vnhvdv.yspvfl(5);
            }

            // Here the hash is rendered with ToString and a format fragment instead of through
            // gennsm.
            var text = hash.ToString(vnhvdu.yspvfh(19579));
            return (text + vnhvdu.yspvfh(19577)).Substring(vnhvdv.yspvfk(0),vnhvdv.yspvfk(49));
        }

        public static string ruudnl(string value, int[] seeds)
        {
            // Adding the seed to the start value changes every step that follows. A negative seed
            // converts to a large ulong in the unchecked context.
            ulong hash = (ulong)vnhvdv.yspvfl(6) + (ulong)seeds[vnhvdv.yspvfk(6)];
            for (var i = vnhvdv.yspvfk(0); i < value.Length; i += vnhvdv.yspvfk(1))
            {
                hash += (ulong)value[i];
                hash *= (ulong)vnhvdv.yspvfl(7);
            }

            var text = hash.ToString(vnhvdu.yspvfh(19532));
            return (text + vnhvdu.yspvfh(19528)).Substring(vnhvdv.yspvfk(0),vnhvdv.yspvfk(32));
        }


        public static string ruudnm(string value, int[] seeds)
        {
            ulong hash = (ulong)vnhvdv.yspvfl(8);
            for (var i = vnhvdv.yspvfk(0); i < value.Length; i += vnhvdv.yspvfk(1))
            {
                // The seed is added before every character, not once, so its effect grows with the
                // length of the string.
                hash += (ulong)seeds[vnhvdv.yspvfk(0)];
                hash += (ulong)value[i];
                hash *= (ulong)vnhvdv.yspvfl(9);
            }

            var bytes = BitConverter.GetBytes(hash);
            return string.Concat(vnhuzu.gennsm(bytes, false), vnhvdu.yspvfh(19551)).Substring(vnhvdv.yspvfk(0),vnhvdv.yspvfk(4));
        }

        public static string ruudnn(string value, int[] seeds)
        {
            // Two seeds shift the start value. The ulong subtraction wraps when the subtracted
            // seed is larger.
            ulong hash = (ulong)vnhvdv.yspvfl(6) + (ulong)seeds[vnhvdv.yspvfk(6)] - (ulong)seeds[vnhvdv.yspvfk(0)];
            for (var i = vnhvdv.yspvfk(0); i < value.Length; i += vnhvdv.yspvfk(1))
            {
                hash += (ulong)value[i];
                hash *= (ulong)vnhvdv.yspvfl(10);
            }

            var bytes = BitConverter.GetBytes(hash);
            return string.Concat(vnhuzu.gennsm(bytes, false), vnhvdu.yspvfh(19539)).Substring(vnhvdv.yspvfk(0),vnhvdv.yspvfk(4));
        }



        public static int ruudno(string value, int[] seeds)
        {
            ulong hash = (ulong)vnhvdv.yspvfl(11);

            for (var i = vnhvdv.yspvfk(0); i < value.Length; i += vnhvdv.yspvfk(1))
            {
                // When i is a multiple of seeds[...], i is bumped before the read, so that
                // position is skipped and the loop also advances further. A zero seed here makes
                // the % throw DivideByZeroException.
                i += i % seeds[vnhvdv.yspvfk(1)] == vnhvdv.yspvfk(0) ? 1 : 0;
                hash += (ulong)value[value.Length - vnhvdv.yspvfk(1) - i];
                hash *= (ulong)vnhvdv.yspvfl(12);
            }

            // The cast keeps only the low 32 bits of hash, and Math.Abs then drops the sign.
            return Math.Abs((int)hash);
        }
    }

}
