/*
 * Freezes an fbusic into an immutable copy. The assembly, timestamp and five detail strings are
 * read once from the source at construction. The source's soddke moves to soddkb, and soddke is
 * replaced by a fixed string from fbusjy.bbmefj.
 */
using AlleNo.Extensions;
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal class fbusgt : fbusic
    {
        private readonly Assembly assembly;
        private readonly DateTime createdAt;
        private readonly string maskedText;
        private readonly string text;
        private readonly string firstDetail;
        private readonly string secondDetail;
        private readonly string thirdDetail;
        private readonly string fourthDetail;
        private readonly string fifthDetail;

        public Assembly soddkc => assembly;
        /// <summary>
        /// Read once at construction, so a source whose soddkd reports the current time gives a
        /// stable value here.
        /// </summary>
        public DateTime soddkd => createdAt;
        public string soddke => maskedText;
        public string soddkb => text;
        public string soddkf => firstDetail;
        public string soddkg => secondDetail;
        public string soddkh => thirdDetail;
        public string soddki => fourthDetail;
        public string soddkj => fifthDetail;

        public fbusgt(fbusic source)
        {
            assembly = source.soddkc;
            createdAt = source.soddkd;
            // Fixed replacement value; the source's real soddke survives only in text.
            maskedText = fbusjy.bbmefj(1339);
            text = source.soddke;
            firstDetail = source.soddkf;
            secondDetail = source.soddkg;
            thirdDetail = source.soddkh;
            fourthDetail = source.soddki;
            fifthDetail = source.soddkj;
        }
    }
}
