/*
 * Holds the ordered list of config file names searched for settings, earliest entry first. It also
 * maps a paisfj file type to its file-name suffix, giving null for any other type.
 */
namespace AlleNo.Extensions;

internal static class paisfi {
    //ordered in priority.
    public static List<string> hyxxmv { get; } = new() {
        paisfl.wxhjsy(505),// check first
        paisfl.wxhjsy(266),
        paisfl.wxhjsy(295),
        paisfl.wxhjsy(323),// check last
    };

    public static class fcofku {
        public const string eyljdz = "config";
        public const string eyljea = "json";

        public static string vbiiwn(paisfj fileType) {
            return fileType switch {
                paisfj.kuiqtm => paisfl.wxhjsy(333),
                paisfj.lkehrn => paisfl.wxhjsy(338),
                _ => null,
            };
        }
    }
}
