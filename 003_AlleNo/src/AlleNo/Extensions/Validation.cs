using System;
using AlleNo;
using AlleNo.Extensions;
using AlleNo.Prototype.Cracker.CLI.Utility;
using AlleNo.Prototype.Cracker.Lib.Abstraction;
using AlleNo.Prototype.Cracker.Lib.Abstraction.BIFF8;
using AlleNo.Prototype.Cracker.Lib.Implementation.BIFF8;
using IronXL.Worksheet;

namespace AlleNo.Extensions
{
    internal sealed class maffyn : maffus
    {
        private readonly maffqi part1;

        private readonly maffqi part2;

        private readonly maffqi part3;

        private readonly maffqi part4;

        private readonly maffqi part5;

        private readonly maffqi part6;

        private readonly maffqi part7;

        private readonly maffqi part8;

        /// <summary>
        /// Stores the parts as given; unlike the list constructor, this one checks nothing.
        /// </summary>
        public maffyn(maffqi value1, maffqi value2, maffqi value3, maffqi value4, maffqi value5, maffqi value6, maffqi value7,
          maffqi value8)
        {
            part1 = value1;
            part2 = value2;
            part3 = value3;
            part4 = value4;
            part5 = value5;
            part6 = value6;
            part7 = value7;
            part8 = value8;
        }
        public maffyn(maffvc values)
        {
            // The marker slot is checked before any part is read, so an empty marker fails before
            // the record takes any value from the list.
            if (((maffwh)values[maflmq.lhgaqa(1)]).apbyjp.lcmfvt == 0)
                throw new ArgumentException(maffyx.tirrdy(maflmp.lhgapx(175220), maflmq.lhgaqa(2949)));

            // Parts come from fixed, non-sequential slots; ysefad writes each part back to the
            // same slot, so the two maps must be changed together or a round trip scrambles the
            // parts.
            part1 = ((maffwh)values[maflmq.lhgaqa(0)]).apbyjp;
            part2 = ((maffwh)values[maflmq.lhgaqa(5)]).apbyjp;
            part3 = ((maffwh)values[maflmq.lhgaqa(6)]).apbyjp;
            part4 = ((maffwh)values[maflmq.lhgaqa(7)]).apbyjp;
            part5 = ((maffwh)values[maflmq.lhgaqa(4)]).apbyjp;
            part6 = ((maffwh)values[maflmq.lhgaqa(20)]).apbyjp;
            part7 = ((maffwh)values[maflmq.lhgaqa(19)]).apbyjp;
            part8 = ((maffwh)values[maflmq.lhgaqa(8)]).apbyjp;
        }

        public maffqi vfchkj => part1;

        public maffqi vfchkk => part2;

        public maffqi vfchkl => part3;

        public maffqi vfchkm => part4;

        public maffqi vfchkn => part5;

        public maffqi vfchko => part6;

        public maffqi vfchkp => part7;

        public maffqi vfchkq => part8;

        public override maffux ysefad()
        {
            // Slots not assigned below stay null in the written list.
            var items = new maffus[maflmq.lhgaqa(26)];
            // This fills the marker slot that the reading constructor checks.
            items[maflmq.lhgaqa(1)] = new maffwh(maflmq.lhgaqa(1));
            items[maflmq.lhgaqa(0)] = new maffwh(vfchkj);
            items[maflmq.lhgaqa(5)] = new maffwh(vfchkk);
            items[maflmq.lhgaqa(6)] = new maffwh(vfchkl);
            items[maflmq.lhgaqa(7)] = new maffwh(vfchkm);
            items[maflmq.lhgaqa(4)] = new maffwh(vfchkn);
            items[maflmq.lhgaqa(20)] = new maffwh(vfchko);
            items[maflmq.lhgaqa(19)] = new maffwh(vfchkp);
            items[maflmq.lhgaqa(8)] = new maffwh(vfchkq);
            return new maffxk(items);
        }
    }

    internal sealed class maffyo
    {
        private static readonly System.Collections.IDictionary kindsByName;
        private static readonly System.Collections.IDictionary namesByKind;

        private maffyo()
        {
        }

        /// <summary>
        /// IDictionary.Add throws on an existing key, so every name and every kind must be unique;
        /// a duplicate here breaks the static constructor and so the whole type.
        /// </summary>
        private static void Register(string name, maffwk kind)
        {
            kindsByName.Add(name, kind);
            namesByKind.Add(kind, name);
        }

        static maffyo()
        {
            // Two separate maps keep lookup by name and lookup by kind both direct.
            kindsByName = maffrj.ysvefy();
            namesByKind = maffrj.ysvefy();

            Register(maffyx.tirrdy(maflmp.lhgapx(175120), maflmq.lhgaqa(2950)), maffyk.dxcibg);
            Register(maffyx.tirrdy(maflmp.lhgapx(175104), maflmq.lhgaqa(2951)), maffyk.dxcibm);
            Register(maffyx.tirrdy(maflmp.lhgapx(175600), maflmq.lhgaqa(2952)), maffyk.dxcibt);
            Register(maffyx.tirrdy(maflmp.lhgapx(175584), maflmq.lhgaqa(2953)), maffyk.dxcica);
            Register(maffyx.tirrdy(maflmp.lhgapx(175568), maflmq.lhgaqa(2954)), maffyk.dxcibs);
            Register(maffyx.tirrdy(maflmp.lhgapx(175552), maflmq.lhgaqa(1039)), maffyk.dxcibw);
            Register(maffyx.tirrdy(maflmp.lhgapx(175536), maflmq.lhgaqa(2955)), maffyk.dxciby);
            Register(maffyx.tirrdy(maflmp.lhgapx(175520), maflmq.lhgaqa(2956)), maffyk.dxcibu);
            Register(maffyx.tirrdy(maflmp.lhgapx(175504), maflmq.lhgaqa(688)), maffyk.dxcibz);
            Register(maffyx.tirrdy(maflmp.lhgapx(175488), maflmq.lhgaqa(2957)), maffyk.dxcibe);
        }

        public static maffxt dqbtdv(maffwk kind)
        {
            return maffyj.ajhjiv(kind);
        }
    }
}
