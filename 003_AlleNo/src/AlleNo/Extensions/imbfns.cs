/*
 * Wraps another imbfpe and copies each of its properties into read-only fields when constructed.
 * The one exception is the name: ywkick returns a fixed jichon string, and the source's name is
 * kept through yqscbi. Because the values are captured once, later changes to the source, such as
 * through imbfnt's setters, do not show up here.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal class imbfns : imbfpe
    {
        private readonly Assembly assembly;
        private readonly DateTime timestamp;
        private readonly string name;
        private readonly string edition;
        private readonly string originalName;
        private readonly string title;
        private readonly string homeLink;
        private readonly string detail;
        private readonly string note;
        private readonly string extra;
        private readonly string supportLink;
        private readonly string contact;
        private readonly string reference;
        public Assembly ywkici => assembly;
        public DateTime ywkicj => timestamp;
        public string ywkick => name;
        public string ywkict => edition;
        /// <summary>
        /// Holds the source's ywkick, which is otherwise hidden because this class's ywkick returns
        /// a fixed string.
        /// </summary>
        public string yqscbi => originalName;
        public string ywkics => title;
        public string ywkicl => homeLink;
        public string ywkicm => detail;
        public string ywkicn => note;
        public string ywkico => extra;
        public string ywkicp => supportLink;
        public string ywkicq => contact;
        public string ywkicr => reference;

        public imbfns(imbfpe source)
        {
            assembly = source.ywkici;
            timestamp = source.ywkicj;
            // Message builders such as those in imbfno that read ywkick will show this fixed name,
            // not the source's.
            name = imbfrc.jichon(29218);
            originalName = source.ywkick;
            homeLink = source.ywkicl;
            detail = source.ywkicm;
            note = source.ywkicn;
            extra = source.ywkico;
            supportLink = source.ywkicp;
            contact = source.ywkicq;
            reference = source.ywkicr;
            title = source.ywkics;
            edition = source.ywkict;
        }
    }
}
