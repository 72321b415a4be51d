/*
 * Holds the working records for resolving a binary operation. nuwlyo caches both operand nodes,
 * their types, the jcyffa() form of those types and a mafhur kind for each of the four. nuwlyp
 * records one candidate with its operand kinds, comparison, rank, flags and conversion. nuwlyq
 * extends it with explicit operand types and options. nuwlys gathers the inputs for converting one
 * operand, and its result starts out null.
 */
namespace AlleNo.Extensions
{
    internal partial struct mafhuw
    {
        /// <summary>
        /// The constructor fills the operand, type and kind fields, leaving oddsgg and oddsgh at
        /// their defaults.
        /// </summary>
        private sealed class nuwlyo
        {
            public mafhxz oddsfw;
            public mafhxz oddsfx;
            public mafhur oddsfy;
            public mafhur oddsfz;
            public mafhur oddsga;
            public mafhur oddsgb;
            public mafhzh oddsgc;
            public mafhzh oddsgd;
            public mafhzh oddsge;
            public mafhzh oddsgf;
            public mafhux oddsgg;
            public mafhuy oddsgh;

            public nuwlyo(mafhxz left, mafhxz right)
            {
                oddsfw = left;
                oddsfx = right;
                oddsgc = oddsfw.rtnivk;
                oddsgd = oddsfx.rtnivk;
                oddsge = oddsgc.jcyffa();
                oddsgf = oddsgd.jcyffa();
                // A type's ujmper value is used as its kind only when its ujmpeq flag is set;
                // otherwise the kind falls back to lhgaqa(46). The same rule is applied to each of
                // the four cached types.
                oddsfy = (mafhur) ((!oddsgc.ujmpeq ? 0 : 1) != 0
                    ? (int) (uint) oddsgc.ujmper
                    : maflmq.lhgaqa(46));
                oddsfz = (mafhur) ((!oddsgd.ujmpeq ? 0 : 1) != 0
                    ? (int) (uint) oddsgd.ujmper
                    : maflmq.lhgaqa(46));
                oddsga = (mafhur) ((!oddsge.ujmpeq ? 0 : 1) != 0
                    ? (int) (uint) oddsge.ujmper
                    : maflmq.lhgaqa(46));
                oddsgb = (mafhur) ((!oddsgf.ujmpeq ? 0 : 1) != 0
                    ? (int) (uint) oddsgf.ujmper
                    : maflmq.lhgaqa(46));
            }

            /// <summary>
            /// Each of these four tests masks oddsgh with a different constant and compares the
            /// result, as unsigned, against lhgaqa(1).
            /// </summary>
            public bool jxjoqf()
            {
                return (uint) ((int) (uint) oddsgh & maflmq.lhgaqa(37)) >
                       (uint) maflmq.lhgaqa(1);
            }

            public bool jxjoqg()
            {
                return (uint) ((int) (uint) oddsgh & maflmq.lhgaqa(6)) >
                       (uint) maflmq.lhgaqa(1);
            }

            public bool jxjoqh()
            {
                return (uint) ((int) (uint) oddsgh & maflmq.lhgaqa(0)) >
                       (uint) maflmq.lhgaqa(1);
            }

            public bool jxjoqi()
            {
                return (uint) ((int) (uint) oddsgh & maflmq.lhgaqa(838)) >
                       (uint) maflmq.lhgaqa(1);
            }
        }

        private class nuwlyp
        {
            public mafhur clyfcv;
            public mafhur clyfcw;
            public mafhuy clyfcx;
            public int clyfcy;
            public mafhuw.nuwlyt clyfcz;
            public mafhvp clyfda;
            public mafhvs clyfdb;

            /// <summary>
            /// The parameterless constructor lets nuwlyq assign the inherited fields itself.
            /// </summary>
            protected nuwlyp()
            {
            }

            public nuwlyp
            (
                mafhur leftKind, mafhur rightKind, mafhuy comparison, int rank, mafhuw.nuwlyt candidate, mafhvp flags,
                mafhvs conversion
            )
            {
                clyfcv = leftKind;
                clyfcw = rightKind;
                clyfcx = comparison;
                clyfcy = rank;
                clyfcz = candidate;
                clyfda = flags;
                clyfdb = conversion;
            }

            /// <summary>
            /// Each of these three tests masks clyfda with its own constant, compared the same way
            /// as the nuwlyo tests.
            /// </summary>
            public bool otofkc()
            {
                return (uint) ((int) (uint) clyfda & maflmq.lhgaqa(0)) >
                       (uint) maflmq.lhgaqa(1);
            }

            public bool otofkd()
            {
                return (uint) ((int) (uint) clyfda & maflmq.lhgaqa(5)) >
                       (uint) maflmq.lhgaqa(1);
            }

            public bool otofke()
            {
                return (uint) ((int) (uint) clyfda & maflmq.lhgaqa(7)) >
                       (uint) maflmq.lhgaqa(1);
            }
        }

        /// <summary>
        /// Adds options and explicit left and right types to a candidate record.
        /// </summary>
        private sealed class nuwlyq : mafhuw.nuwlyp
        {
            private readonly mafhvq clyfdc;
            private readonly mafhzh clyfdd;
            private readonly mafhzh clyfde;

            public nuwlyq
            (
                mafhzh leftType, mafhzh rightType, mafhuw.nuwlyt candidate, mafhvp flags, mafhvq options,
                mafhvs conversion
            )
            {
                // Both kinds are set to xgblwe, so doqlbc's xgblwe check holds for this form and
                // the types come only from the arguments.
                clyfcv = mafhur.xgblwe;
                clyfcw = mafhur.xgblwe;
                clyfcx = (mafhuy) maflmq.lhgaqa(1);
                clyfcy = maflmq.lhgaqa(1);
                clyfcz = candidate;
                clyfda = flags;
                clyfdb = conversion;
                clyfdc = options;
                clyfdd = leftType;
                clyfde = rightType;
            }

            public nuwlyq(mafhuw owner, mafhuw.nuwlyp source)
            {
                clyfcv = source.clyfcv;
                clyfcw = source.clyfcw;
                clyfcx = source.clyfcx;
                clyfcy = source.clyfcy;
                clyfcz = source.clyfcz;
                clyfda = source.clyfda;
                clyfdb = source.clyfdb;
                // A kind of xgblwe yields a null type; any other kind is mapped to a type with
                // pqbyws. Options are reset to lhgaqa(1).
                clyfdd = clyfcv != mafhur.xgblwe ? mafhuw.pqbyws(clyfcv) : null;
                clyfde = clyfcw != mafhur.xgblwe ? mafhuw.pqbyws(clyfcw) : null;
                clyfdc = (mafhvq) maflmq.lhgaqa(1);
            }

            public bool doqlbc()
            {
                return (clyfcv == mafhur.xgblwe ? 1 : 0) ==
                       maflmq.lhgaqa(1);
            }

            public bool doqlbd()
            {
                // Returns one constant when clyfdc is zero and the other constant when it is not.
                if (((int) (uint) clyfdc == 0 ? 0 : 1) == 0)
                {
                    return maflmq.lhgaqa(1) != 0;
                }

                return maflmq.lhgaqa(0) != 0;
            }

            public bool doqlbe()
            {
                return (uint) ((int) (uint) clyfdc & maflmq.lhgaqa(7)) >
                       (uint) maflmq.lhgaqa(1);
            }

            public bool doqlbf()
            {
                return (uint) ((int) (uint) clyfdc & maflmq.lhgaqa(8)) >
                       (uint) maflmq.lhgaqa(1);
            }

            public mafhzh doqlbg()
            {
                return clyfdd;
            }

            public mafhzh doqlbh()
            {
                return clyfde;
            }
        }

        private sealed partial class nuwlys
        {
            /// <summary>
            /// ocedsc and ocedsf are the only writable fields, and ocedsf is exposed through
            /// wedjye.
            /// </summary>
            private readonly mafhuw ocedsb;
            private mafhxz ocedsc;
            private readonly mafhzh ocedsd;
            private readonly mafhzh ocedse;
            private mafhxz ocedsf;
            private readonly bool ocedsg;
            private readonly mafhvd ocedsh;

            public nuwlys
            (
                mafhuw owner, mafhxz operand, mafhzh sourceType, mafhzh targetType, bool isExplicit,
                mafhvd mode
            )
            {
                ocedsb = owner;
                ocedsc = operand;
                ocedsd = sourceType;
                ocedse = targetType;
                ocedsf = null;
                ocedsg = isExplicit;
                ocedsh = mode;
            }

            public mafhxz wedjye
            {
                get { return ocedsf; }
            }
        }
    }
}
