/*
 * Holds a value-type record of two numbers, four flags, two qqysvq kinds, a qqysvu source and
 * qqysvi details; the constructor fills it and only the source is exposed through a property.
 */
using IronSoftware.Drawing;
using IronSoftware.Shims;
using System.Collections.Concurrent;
using AlleNo.Helpers;
using AlleNo.Workbook;
using AlleNo.Enities;
using System.Xml.Linq;
using AlleNo.Interfaces;
using AlleNo;

namespace AlleNo.Extensions
{
    internal struct EntryState
    {
        internal long firstNumber; internal long secondNumber; internal bool firstFlag; internal bool secondFlag; internal bool thirdFlag;
        internal bool fourthFlag; internal qqysvq firstKind; internal qqysvq secondKind; internal qqysvu source; internal qqysvi details;

        /// <summary>
        /// Every number, flag and kind comes from its own qqytdz.bvtfwh(1) call, while details
        /// stays at its default.
        /// </summary>
        public EntryState(qqysvu source = default)
        {
            firstNumber = qqytdz.bvtfwh(1);
            secondNumber = qqytdz.bvtfwh(1);
            // A flag is true whenever the returned value is nonzero.
            fourthFlag = qqytdz.bvtfwh(1) != 0;
            details = default(qqysvi);
            secondFlag = qqytdz.bvtfwh(1) != 0;
            this.source = source;
            // The returned value is narrowed to byte before it becomes a qqysvq.
            firstKind = (qqysvq)(byte)qqytdz.bvtfwh(1);
            secondKind = (qqysvq)(byte)qqytdz.bvtfwh(1);
            thirdFlag = qqytdz.bvtfwh(1) != 0;
            firstFlag = qqytdz.bvtfwh(1) != 0;
        }

        public qqysvu Source { get { return source; } }
    }
}
