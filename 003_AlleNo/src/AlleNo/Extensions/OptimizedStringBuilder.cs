/*
 * Joins a sequence's string forms inside a framing text, turns a qqynxz source into a qqyoec pair
 * of records chosen by its runtime type, and defines a small exception hierarchy rooted at qqynxq.
 * The two sealed classes keep no state, and each method builds its result only from its argument
 * and lookups through qqyoen, qqytdy and qqytdz. pwyuoz checks its argument first, then tests for
 * qqynzh before qqynzn, and rejects any other type with an ArgumentException.
 */
using System;
using System.Collections;
using System.Text;

namespace AlleNo.Extensions
{
    internal sealed class qqynxo
    {
        /// <summary>
        /// The private constructor stops instances, so the class is used only through its static
        /// method.
        /// </summary>
        private qqynxo()
        {
        }

        public static string sgxoxp(IEnumerable items)
        {
            // The builder starts with an opening text, and a closing character is appended after
            // the loop without condition, so the result is framed even when no element is written.
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(qqyoen.nqiuyv(qqytdy.bvtfwe(112909), qqytdz.bvtfwh(2318)));
            // A null items throws NullReferenceException here.
            IEnumerator enumerator = items.GetEnumerator();
            bool hasItem = enumerator.MoveNext();
            // Whether the first element is written depends on hasItem mapped through qqytdz.bvtfwh
            // and compared with zero, not on hasItem directly.
            if ((hasItem ? qqytdz.bvtfwh(1) : qqytdz.bvtfwh(0)) == 0)
            {
                // The first element goes in without a separator, so separators fall only between
                // elements; a null element throws on ToString.
                stringBuilder.Append(enumerator.Current.ToString());
                // Each further MoveNext result goes through the same lookup-and-compare test to
                // decide whether the loop goes on.
                while ((enumerator.MoveNext() ? qqytdz.bvtfwh(0) : qqytdz.bvtfwh(1)) != 0)
                {
                    stringBuilder.Append(qqyoen.nqiuyv(qqytdy.bvtfwe(112897), qqytdz.bvtfwh(2319)));
                    stringBuilder.Append(enumerator.Current.ToString());
                }
            }
            stringBuilder.Append((char)qqytdz.bvtfwh(319));
            return stringBuilder.ToString();
        }
    }

    internal sealed class qqynxp
    {
        private qqynxp()
        {
        }

        public static qqyoec pwyuoz(qqynxz source)
        {
            qqyodq formatRecord;
            qqyody fillRecord;

            // Checks run before any type test: a null source gives ArgumentNullException and the
            // rirmcl flag can give ArgumentException, both naming the same parameter text.
            if ((source == null ? qqytdz.bvtfwh(1) : qqytdz.bvtfwh(0)) == 0)
            {
                throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(112920), qqytdz.bvtfwh(2320)));
            }
            if ((source.rirmcl ? qqytdz.bvtfwh(0) : qqytdz.bvtfwh(1)) == 0)
            {
                throw new ArgumentException(qqyoen.nqiuyv(qqytdy.bvtfwe(112914), qqytdz.bvtfwh(1599)), qqyoen.nqiuyv(qqytdy.bvtfwe(112920), qqytdz.bvtfwh(2320)));
            }

            // The as-cast lets one null test choose between the qqynzh path, which returns early,
            // and the qqynzn path below.
            qqynzh solidSource = source as qqynzh;
            if ((solidSource == null ? qqytdz.bvtfwh(0) : qqytdz.bvtfwh(1)) == 0)
            {
                qqyodq styleRecord = new qqyodq(qqyoeb.prwyvy, qqyoby.qpefrb);
                qqyoed colorRecord;
                // A qqynzi supplies all eight values to qqyoed, while a plain qqynzh supplies only
                // slgjxs and slgjxt, with qqynvw.wlasgu filling the other six slots.
                if (((source is qqynzi) ? qqytdz.bvtfwh(1) : qqytdz.bvtfwh(0)) == 0)
                {
                    qqynzi gradientSource = (qqynzi)source;
                    colorRecord = new qqyoed(gradientSource.slgjxs, gradientSource.ruagki, gradientSource.slgjxt, gradientSource.ruagkj, gradientSource.ruagkk, gradientSource.ruagkl, gradientSource.ruagkm, gradientSource.ruagkn);
                }
                else
                {
                    qqynzh plainSource = (qqynzh)source;
                    colorRecord = new qqyoed(plainSource.slgjxs, qqynvw.wlasgu, plainSource.slgjxt, qqynvw.wlasgu, qqynvw.wlasgu, qqynvw.wlasgu, qqynvw.wlasgu, qqynvw.wlasgu);
                }
                return new qqyoec(styleRecord, colorRecord.yljykk());
            }

            if (((source is qqynzn) ? qqytdz.bvtfwh(1) : qqytdz.bvtfwh(0)) != 0)
            {
                // The full type name is appended to the message so the rejected source type can be
                // seen.
                throw new ArgumentException(qqyoen.nqiuyv(qqytdy.bvtfwe(113154), qqytdz.bvtfwh(2322)) + source.GetType().FullName);
            }

            qqynzn patternSource = (qqynzn)source;
            // The iahipe comparison chooses between a format built from the iahipg pattern and one
            // built from a color.
            if ((patternSource.iahipe == qqyoen.nqiuyv(qqytdy.bvtfwe(113051), qqytdz.bvtfwh(1589)) ? qqytdz.bvtfwh(1) : qqytdz.bvtfwh(0)) == 0)
            {
                if ((patternSource.iahipg != null ? qqytdz.bvtfwh(0) : qqytdz.bvtfwh(1)) == 0)
                {
                    // qqynwx.bfsppf returns the exception object, which is thrown here.
                    throw qqynwx.bfsppf(qqyoen.nqiuyv(qqytdy.bvtfwe(113146), qqytdz.bvtfwh(2321)));
                }
                qqyoel patternRecord = new qqyoel(patternSource.iahipg, qqyoeg.lxmrud);
                formatRecord = new qqyodq(qqyoeg.lxmrua, patternRecord.yljykk());
                fillRecord = new qqyody(patternSource.xirndu);
            }
            else
            {
                qqyodh colorHolder;
                if ((patternSource.iahipg != null ? qqytdz.bvtfwh(0) : qqytdz.bvtfwh(1)) != 0)
                {
                    colorHolder = new qqyodh(patternSource.iahipg);
                }
                else
                {
                    // With no iahipg, the color is rebuilt from iahipf's four components plus its
                    // fwktyq() value.
                    qqynzk color = patternSource.iahipf;
                    colorHolder = new qqyodh(new qqyodj(color.vbbtgp, color.vbbtgq, color.vbbtgr, color.vbbtgs, color.fwktyq()));
                }
                // One colorInfo feeds both the fill and the format record, so both carry the same
                // color.
                qqyoan colorInfo = colorHolder.yljykk();
                fillRecord = new qqyody(patternSource.xirndu, colorInfo);
                formatRecord = new qqyodq(qqyodp.gmjqmu, colorInfo);
            }
            return new qqyoec(formatRecord, fillRecord.yljykk());
        }
    }

    /// <summary>
    /// Root of the exception hierarchy: qqynxt derives from it and qqynxr and qqynxs from qqynxt,
    /// so catching qqynxq also catches the other three.
    /// </summary>
    internal class qqynxq : Exception
    {
        public qqynxq()
        {
        }

        public qqynxq(string message) : base(message)
        {
        }
    }

    internal sealed class qqynxr : qqynxt
    {
        public qqynxr()
        {
        }

        public qqynxr(string message) : base(message)
        {
        }
    }

    internal sealed class qqynxs : qqynxt
    {
        public qqynxs()
        {
        }

        public qqynxs(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Middle level of the hierarchy, so catching qqynxt also catches qqynxr and qqynxs but not a
    /// plain qqynxq.
    /// </summary>
    internal class qqynxt : qqynxq
    {
        public qqynxt()
        {
        }

        public qqynxt(string message) : base(message)
        {
        }
    }
}
