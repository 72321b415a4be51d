/*
 * Builds text expressions from a vnhvbw definition, or from plain values, by joining fragments
 * fetched from vnhvdu.yspvfh with fields of the definition. Each public builder makes one
 * concatenation. Where a builder takes a suffix, it appends a separator fragment and the suffix
 * only when the suffix is non-empty. Before a field is inserted, CompleteRange normalises wxipbu
 * and wxipby, and TrimTrailingMarker cuts a marker off the end of wxipcb. Both helpers turn null
 * or empty input into an empty string, so a missing field leaves a blank slot. No state is kept,
 * so calls can come in any order.
 */
using System;
using AlleNo.Types;
using System.Linq;
using AlleNo.Outputs;

namespace AlleNo.Extensions
{
    internal static class vnhuzx
    {

        /// <summary>
        /// Both ranges go through CompleteRange, so a range that lacks its closing fragment still
        /// comes out closed.
        /// </summary>
        public static string vaiwyy(vnhvbw definition)
        {
            return string.Concat(vnhvdu.yspvfh(32698),definition.wxipbt ,vnhvdu.yspvfh(32671), CompleteRange(definition.wxipbu), vnhvdu.yspvfh(31860), CompleteRange(definition.wxipby));
        }

        public static string vaiwyz(vnhvbw definition, string suffix = null)
        {
            // This overload fixes kind to vnhvaq.vaiwyv, so the upper-cased wxipbt part built in
            // vaiwza is always included, and a null prefix falls back to the default fragment.
            return vaiwza(definition, vnhvaq.vaiwyv, suffix);
        }

        public static string vaiwza(vnhvbw definition, vnhvaq kind, string suffix = null, string prefix = null)
        {
            // Any other kind leaves this part empty. wxipbt is upper-cased only here, so the same
            // definition can appear in different case in the other builders.
            var sheetPart = kind != vnhvaq.vaiwyv ? "" : vnhvdu.yspvfh(31934) + definition.wxipbt.ToUpper() +vnhvdu.yspvfh(31874);
            // The ?? replaces only a null prefix. An empty prefix stays empty, and the default
            // fragment is not used for it.
            var result = string.Concat(prefix ?? vnhvdu.yspvfh(31970),vnhvdu.yspvfh(31943), sheetPart, vnhvdu.yspvfh(32183), TrimTrailingMarker(definition.wxipcb),vnhvdu.yspvfh(31342));
            // An empty suffix is treated like null, so no separator is added without a suffix
            // after it.
            if (!string.IsNullOrEmpty(suffix))
                result += vnhvdu.yspvfh(31404) + suffix;

            return result;
        }

        public static string vaiwzb(vnhvbw definition, string suffix = null)
        {
            var result = string.Concat(vnhvdu.yspvfh(31401), definition.wxipbt,vnhvdu.yspvfh(31435),definition.wxipbt,vnhvdu.yspvfh(31577),TrimTrailingMarker(definition.wxipcb),vnhvdu.yspvfh(30818));
            if (!string.IsNullOrEmpty(suffix))
                result += vnhvdu.yspvfh(30944) + suffix;

            return result;
        }

        public static string vaiwzc(vnhvbw definition, string suffix = null)
        {
            // wxipbt is inserted twice, once between each pair of fragments. If wxipbu is null or
            // empty, its slot is simply left blank.
            var result = string.Concat(vnhvdu.yspvfh(30973), definition.wxipbt,vnhvdu.yspvfh(31028),definition.wxipbt,vnhvdu.yspvfh(31112),CompleteRange(definition.wxipbu),vnhvdu.yspvfh(31214),TrimTrailingMarker(definition.wxipcb),vnhvdu.yspvfh(31197));
            if (!string.IsNullOrEmpty(suffix))
                result += vnhvdu.yspvfh(30235) + suffix;

            return result;
        }

        public static string vaiwzd(vnhvbw definition, string suffix = null)
        {
            var result = string.Concat(vnhvdu.yspvfh(30326), definition.wxipbt,vnhvdu.yspvfh(30430),CompleteRange(definition.wxipbu),vnhvdu.yspvfh(30565));
            if (!string.IsNullOrEmpty(suffix))
                result += vnhvdu.yspvfh(30614) + suffix;

            return result;
        }

        public static string vaiwze(vnhvbw definition, string suffix = null)
        {
            // This uses + rather than string.Concat, but the effect is the same: a null wxipbt
            // contributes nothing rather than throwing.
            var result = definition.wxipbt + vnhvdu.yspvfh(30708) + CompleteRange(definition.wxipbu);
            if (!string.IsNullOrEmpty(suffix))
                result += vnhvdu.yspvfh(30076) + suffix;

            return result;
        }

        public static string vaiwzf(string name, int index, string value, string suffix = null)
        {
            // index goes through string.Format with a fragment as the format, so that fragment
            // decides how the number is written.
            var result = string.Concat(vnhvdu.yspvfh(30073), name,vnhvdu.yspvfh(30042),string.Format(vnhvdu.yspvfh(30116), index),vnhvdu.yspvfh(30093), value,vnhvdu.yspvfh(30175));
            if (!string.IsNullOrEmpty(suffix))
                result += vnhvdu.yspvfh(29343) + suffix;

            return result;
        }

        public static string vaiwzg(bool? flag = null)
        {
            // Only whether flag has a value picks the fragment. Its true or false value is not
            // looked at, and the default null gives the first fragment.
            return !flag.HasValue ? vnhvdu.yspvfh(29340) : vnhvdu.yspvfh(29396);
        }

        public static string vaiwzh(string first, string second)
        {
            // second is placed before first in the output, the reverse of the parameter order.
            return string.Concat(vnhvdu.yspvfh(29579),second,vnhvdu.yspvfh(28823),first,vnhvdu.yspvfh(28904));
        }

        public static string vaiwzi(int first, int second)
        {
            return vnhvdu.yspvfh(28867) + string.Format(vnhvdu.yspvfh(28961), first, second) + vnhvdu.yspvfh(29034);
        }

        private static string TrimReferenceSuffix(string reference)
        {
            if (string.IsNullOrEmpty(reference))
                return string.Empty;

            var trimmed = reference;
            // The else-if lets at most one of the first two endings be cut. The third check then
            // runs on the shortened text, so a long ending and a final marker can both be removed
            // in one call.
            if(trimmed.EndsWith(vnhvdu.yspvfh(20412)))
                trimmed = trimmed.Substring(vnhvdv.yspvfk(0), trimmed.Length - vnhvdv.yspvfk(4));
            else if(trimmed.EndsWith(vnhvdu.yspvfh(20361)))
                trimmed = trimmed.Substring(vnhvdv.yspvfk(0), trimmed.Length - vnhvdv.yspvfk(8));

            if(trimmed.EndsWith(vnhvdu.yspvfh(20375)))
                trimmed = trimmed.Substring(vnhvdv.yspvfk(0), trimmed.Length - vnhvdv.yspvfk(1));

            return trimmed;
        }

        private static string TrimTrailingMarker(string reference)
        {
            if (string.IsNullOrEmpty(reference))
                return string.Empty;

            // The count of characters removed comes from vnhvdv.yspvfk, not from the length of the
            // matched fragment.
            if (reference.EndsWith(vnhvdu.yspvfh(19500)))
                reference = reference.Substring(vnhvdv.yspvfk(0), reference.Length - vnhvdv.yspvfk(1));

            return reference;
        }

        private static string CompleteRange(string range)
        {
            if (string.IsNullOrEmpty(range))
                return string.Empty;

            // A range that already contains the closing fragment is returned unchanged. Otherwise
            // the 19507 fragment is added unless it is already at the end, and then the closing
            // fragment is appended. Because the result now contains the closing fragment, a second
            // call changes nothing.
            if (!range.Contains(vnhvdu.yspvfh(19496)))
            {
                if(!range.EndsWith(vnhvdu.yspvfh(19507)))
                    range += vnhvdu.yspvfh(19507);

                range += vnhvdu.yspvfh(19496);
            }

            return range;
        }
    }


}
