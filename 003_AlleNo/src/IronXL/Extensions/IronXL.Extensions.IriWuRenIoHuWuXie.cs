/*
 * Holds eleven fixed pairs of a numeric code and a name as static fields, all created once in the
 * static constructor from values returned by yexryu.qobowp and yexryt.qobowp.
 */
namespace IronXL.Extensions
{
    using System.Resources;

    /// <summary>
    /// An instance's code and name are set only by the constructor, and neither property has a
    /// setter.
    /// </summary>
    internal sealed class NamedCode
    {
        public static NamedCode Entry1;
        public static NamedCode Entry2;
        public static NamedCode Entry3;
        public static NamedCode Entry4;
        public static NamedCode Entry5;
        public static NamedCode Entry6;
        public static NamedCode Entry7;
        public static NamedCode Entry8;
        public static NamedCode Entry9;
        public static NamedCode Entry10;
        public static NamedCode Entry11;
        private int code;
        private string name;

        public NamedCode(int code, string name)
        {
            this.code = code;
            this.name = name;
        }

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        public int Code
        {
            get
            {
                return this.code;
            }
        }

        /// <summary>
        /// The runtime runs this once, before the first instance is created or any static member is
        /// read, so the Entry fields are filled by then.
        /// </summary>
        static NamedCode()
        {
            Entry1 = new NamedCode(yexryu.qobowp(0), yexryt.qobowp(262926));
            // Entry2 and Entry3 get the same name argument but different code arguments, so Code
            // is what tells them apart.
            Entry2 = new NamedCode(yexryu.qobowp(3), yexryt.qobowp(262929));
            Entry3 = new NamedCode(yexryu.qobowp(4), yexryt.qobowp(262929));
            Entry4 = new NamedCode(yexryu.qobowp(5), yexryt.qobowp(262959));
            Entry5 = new NamedCode(yexryu.qobowp(2), yexryt.qobowp(262955));
            Entry6 = new NamedCode(yexryu.qobowp(9), yexryt.qobowp(262918));
            Entry7 = new NamedCode(yexryu.qobowp(8), yexryt.qobowp(262971));
            Entry8 = new NamedCode(yexryu.qobowp(12), yexryt.qobowp(262947));
            Entry9 = new NamedCode(yexryu.qobowp(29), yexryt.qobowp(262933));
            Entry10 = new NamedCode(yexryu.qobowp(26), yexryt.qobowp(262951));
            Entry11 = new NamedCode(yexryu.qobowp(28), yexryt.qobowp(262942));
        }
    }
}
