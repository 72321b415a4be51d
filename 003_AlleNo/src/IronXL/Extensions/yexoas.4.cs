/*
 * Part of a class that turns expression nodes into new nodes built through a factory reached from
 * a shared context object, and reports problems through a sink reached from the same context. The
 * constructor stores the context, builds a yexocj from three views of it, and fills two lookup
 * arrays whose entries pair kind values with handler delegates. mqivse checks a call's argument
 * count against the callee's declared count, and sends tokens that fail pgfgpj to mqivsf. mqivsf
 * re-parses such a token with a fresh yexocf parser. mqivsh chooses between a newly built node and
 * a reused one.
 */
namespace IronXL.Extensions
{
    internal sealed partial class yexoas
    {
        public yexoas(yexoaq context)
        {
            // Assigned first because mqivrr, mqivrt and mqivrw, called on the next line, all read
            // through qmiana.
            qmiana = context;
            qmianb = new yexocj(mqivrr(), mqivrt(), mqivrw());

            // Slots are filled at indexes computed by yexryu.qobowp. Any slot the assignments
            // below do not reach stays null, so code reading qmiane must allow for null entries.
            var primaryEntries = new opmtpy[yexryu.qobowp(10)];
            // Argument order is two yexoan kinds, a yexoau value, an int, an opmtqc delegate, a
            // yexobp value and a yexobs value.
            primaryEntries[yexryu.qobowp(1)] = new opmtpy((yexoan)yexryu.qobowp(3), (yexoan)yexryu.qobowp(3), (yexoau)yexryu.qobowp(3503), yexryu.qobowp(12), new opmtqc(mqivuz), (yexobp)yexryu.qobowp(8), (yexobs)yexryu.qobowp(2));
            primaryEntries[yexryu.qobowp(0)] = new opmtpy((yexoan)yexryu.qobowp(28), (yexoan)yexryu.qobowp(28), (yexoau)yexryu.qobowp(3503), yexryu.qobowp(8), new opmtqc(mqivuz), (yexobp)yexryu.qobowp(8), (yexobs)yexryu.qobowp(2));
            primaryEntries[yexryu.qobowp(3)] = new opmtpy((yexoan)yexryu.qobowp(4), (yexoan)yexryu.qobowp(4), (yexoau)yexryu.qobowp(3503), yexryu.qobowp(9), new opmtqc(mqivuz), (yexobp)yexryu.qobowp(8), (yexobs)yexryu.qobowp(2));
            primaryEntries[yexryu.qobowp(4)] = new opmtpy((yexoan)yexryu.qobowp(13), (yexoan)yexryu.qobowp(13), (yexoau)yexryu.qobowp(3503), yexryu.qobowp(2), new opmtqc(mqivuz), (yexobp)yexryu.qobowp(8), (yexobs)yexryu.qobowp(2));
            // This entry and the next are the two in this table built with a null delegate.
            primaryEntries[yexryu.qobowp(5)] = new opmtpy((yexoan)yexryu.qobowp(13), (yexoan)yexryu.qobowp(4), (yexoau)yexryu.qobowp(3503), yexryu.qobowp(5), null, (yexobp)yexryu.qobowp(8), (yexobs)yexryu.qobowp(25));
            primaryEntries[yexryu.qobowp(2)] = new opmtpy((yexoan)yexryu.qobowp(4), (yexoan)yexryu.qobowp(13), (yexoau)yexryu.qobowp(3503), yexryu.qobowp(4), null, (yexobp)yexryu.qobowp(8), (yexobs)yexryu.qobowp(25));
            primaryEntries[yexryu.qobowp(9)] = new opmtpy((yexoan)yexryu.qobowp(5), (yexoan)yexryu.qobowp(5), (yexoau)yexryu.qobowp(965), yexryu.qobowp(0), new opmtqc(mqivvb), (yexobp)yexryu.qobowp(8), (yexobs)yexryu.qobowp(12));
            primaryEntries[yexryu.qobowp(8)] = new opmtpy((yexoan)yexryu.qobowp(2), (yexoan)yexryu.qobowp(2), (yexoau)yexryu.qobowp(965), yexryu.qobowp(1), new opmtqc(mqivvb), (yexobp)yexryu.qobowp(8), (yexobs)yexryu.qobowp(12));
            primaryEntries[yexryu.qobowp(12)] = new opmtpy((yexoan)yexryu.qobowp(9), (yexoan)yexryu.qobowp(9), (yexoau)yexryu.qobowp(965), yexryu.qobowp(1), new opmtqc(mqivvi), (yexobp)yexryu.qobowp(8), (yexobs)yexryu.qobowp(3));
            primaryEntries[yexryu.qobowp(29)] = new opmtpy((yexoan)yexryu.qobowp(35), (yexoan)yexryu.qobowp(35), (yexoau)yexryu.qobowp(35), yexryu.qobowp(1), new opmtqc(mqivvq), (yexobp)yexryu.qobowp(0), (yexobs)yexryu.qobowp(13));
            primaryEntries[yexryu.qobowp(26)] = new opmtpy((yexoan)yexryu.qobowp(35), (yexoan)yexryu.qobowp(35), (yexoau)yexryu.qobowp(0), yexryu.qobowp(3), new opmtqc(mqivvk), (yexobp)yexryu.qobowp(0), (yexobs)yexryu.qobowp(28));
            primaryEntries[yexryu.qobowp(28)] = new opmtpy((yexoan)yexryu.qobowp(35), (yexoan)yexryu.qobowp(34), (yexoau)yexryu.qobowp(0), yexryu.qobowp(0), new opmtqc(mqivvk), (yexobp)yexryu.qobowp(0), (yexobs)yexryu.qobowp(28));
            primaryEntries[yexryu.qobowp(13)] = new opmtpy((yexoan)yexryu.qobowp(34), (yexoan)yexryu.qobowp(35), (yexoau)yexryu.qobowp(0), yexryu.qobowp(1), new opmtqc(mqivvk), (yexobp)yexryu.qobowp(0), (yexobs)yexryu.qobowp(28));
            primaryEntries[yexryu.qobowp(25)] = new opmtpy((yexoan)yexryu.qobowp(3), (yexoan)yexryu.qobowp(3), (yexoau)yexryu.qobowp(12), yexryu.qobowp(4), new opmtqc(mqivvl), (yexobp)yexryu.qobowp(8), (yexobs)yexryu.qobowp(26));
            primaryEntries[yexryu.qobowp(33)] = new opmtpy((yexoan)yexryu.qobowp(28), (yexoan)yexryu.qobowp(3), (yexoau)yexryu.qobowp(12), yexryu.qobowp(3), new opmtqc(mqivvl), (yexobp)yexryu.qobowp(8), (yexobs)yexryu.qobowp(26));
            primaryEntries[yexryu.qobowp(34)] = new opmtpy((yexoan)yexryu.qobowp(4), (yexoan)yexryu.qobowp(3), (yexoau)yexryu.qobowp(12), yexryu.qobowp(0), new opmtqc(mqivvl), (yexobp)yexryu.qobowp(8), (yexobs)yexryu.qobowp(26));
            primaryEntries[yexryu.qobowp(35)] = new opmtpy((yexoan)yexryu.qobowp(13), (yexoan)yexryu.qobowp(3), (yexoau)yexryu.qobowp(12), yexryu.qobowp(1), new opmtqc(mqivvl), (yexobp)yexryu.qobowp(8), (yexobs)yexryu.qobowp(26));
            primaryEntries[yexryu.qobowp(36)] = new opmtpy((yexoan)yexryu.qobowp(12), (yexoan)yexryu.qobowp(12), (yexoau)yexryu.qobowp(736), yexryu.qobowp(1), new opmtqc(mqivvm), (yexobp)yexryu.qobowp(8), (yexobs)yexryu.qobowp(1));
            primaryEntries[yexryu.qobowp(37)] = new opmtpy((yexoan)yexryu.qobowp(12), (yexoan)yexryu.qobowp(12), (yexoau)yexryu.qobowp(1131), yexryu.qobowp(1), new opmtqc(mqivvm), (yexobp)yexryu.qobowp(4), (yexobs)yexryu.qobowp(1));
            primaryEntries[yexryu.qobowp(38)] = new opmtpy((yexoan)yexryu.qobowp(12), (yexoan)yexryu.qobowp(12), (yexoau)yexryu.qobowp(24), yexryu.qobowp(1), new opmtqc(mqivvo), (yexobp)yexryu.qobowp(4), (yexobs)yexryu.qobowp(0));
            qmiane = primaryEntries;

            // The second table holds opmtqh entries. Each has a yexoan kind, a yexobo value, an
            // int, an opmtqd delegate and a yexobt value. Eight of them are built with a null
            // delegate.
            var secondaryEntries = new opmtqh[yexryu.qobowp(35)];
            secondaryEntries[yexryu.qobowp(1)] = new opmtqh((yexoan)yexryu.qobowp(3), (yexobo)yexryu.qobowp(8), yexryu.qobowp(8), new opmtqd(mqivva), (yexobt)yexryu.qobowp(4));
            secondaryEntries[yexryu.qobowp(0)] = new opmtqh((yexoan)yexryu.qobowp(28), (yexobo)yexryu.qobowp(2), yexryu.qobowp(9), new opmtqd(mqivva), (yexobt)yexryu.qobowp(4));
            secondaryEntries[yexryu.qobowp(3)] = new opmtqh((yexoan)yexryu.qobowp(4), (yexobo)yexryu.qobowp(8), yexryu.qobowp(2), new opmtqd(mqivva), (yexobt)yexryu.qobowp(4));
            secondaryEntries[yexryu.qobowp(4)] = new opmtqh((yexoan)yexryu.qobowp(13), (yexobo)yexryu.qobowp(2), yexryu.qobowp(5), new opmtqd(mqivva), (yexobt)yexryu.qobowp(4));
            secondaryEntries[yexryu.qobowp(5)] = new opmtqh((yexoan)yexryu.qobowp(13), (yexobo)yexryu.qobowp(3), yexryu.qobowp(4), null, (yexobt)yexryu.qobowp(9));
            secondaryEntries[yexryu.qobowp(2)] = new opmtqh((yexoan)yexryu.qobowp(5), (yexobo)yexryu.qobowp(4), yexryu.qobowp(0), new opmtqd(mqivvc), (yexobt)yexryu.qobowp(5));
            secondaryEntries[yexryu.qobowp(9)] = new opmtqh((yexoan)yexryu.qobowp(2), (yexobo)yexryu.qobowp(4), yexryu.qobowp(1), new opmtqd(mqivvc), (yexobt)yexryu.qobowp(5));
            secondaryEntries[yexryu.qobowp(8)] = new opmtqh((yexoan)yexryu.qobowp(9), (yexobo)yexryu.qobowp(4), yexryu.qobowp(1), new opmtqd(mqivvj), (yexobt)yexryu.qobowp(0));
            secondaryEntries[yexryu.qobowp(12)] = new opmtqh((yexoan)yexryu.qobowp(12), (yexobo)yexryu.qobowp(12), yexryu.qobowp(1), new opmtqd(mqivvp), (yexobt)yexryu.qobowp(1));
            // From here to the end of the table, every entry has no delegate and the same yexobo
            // and yexobt casts, and differs only in its kind and int.
            secondaryEntries[yexryu.qobowp(29)] = new opmtqh((yexoan)yexryu.qobowp(3), (yexobo)yexryu.qobowp(35), yexryu.qobowp(9), null, (yexobt)yexryu.qobowp(9));
            secondaryEntries[yexryu.qobowp(26)] = new opmtqh((yexoan)yexryu.qobowp(28), (yexobo)yexryu.qobowp(35), yexryu.qobowp(2), null, (yexobt)yexryu.qobowp(9));
            secondaryEntries[yexryu.qobowp(28)] = new opmtqh((yexoan)yexryu.qobowp(4), (yexobo)yexryu.qobowp(35), yexryu.qobowp(5), null, (yexobt)yexryu.qobowp(9));
            secondaryEntries[yexryu.qobowp(13)] = new opmtqh((yexoan)yexryu.qobowp(13), (yexobo)yexryu.qobowp(35), yexryu.qobowp(4), null, (yexobt)yexryu.qobowp(9));
            secondaryEntries[yexryu.qobowp(25)] = new opmtqh((yexoan)yexryu.qobowp(5), (yexobo)yexryu.qobowp(35), yexryu.qobowp(0), null, (yexobt)yexryu.qobowp(9));
            secondaryEntries[yexryu.qobowp(33)] = new opmtqh((yexoan)yexryu.qobowp(2), (yexobo)yexryu.qobowp(35), yexryu.qobowp(1), null, (yexobt)yexryu.qobowp(9));
            secondaryEntries[yexryu.qobowp(34)] = new opmtqh((yexoan)yexryu.qobowp(9), (yexobo)yexryu.qobowp(35), yexryu.qobowp(1), null, (yexobt)yexryu.qobowp(9));
            // Both tables are stored only after they are complete, so the fields never hold a
            // partly filled array.
            qmianf = secondaryEntries;
        }

        private yexodv mqivrr()
        {
            // mqivrr, mqivrs and mqivrw all return the same qmiana.ojnxpl object under different
            // types, and mqivrt and mqivrv both return its mnqkoy.
            return qmiana.ojnxpl;
        }

        public yexocu mqivrs()
        {
            return qmiana.ojnxpl;
        }

        private yexohw mqivrt()
        {
            return qmiana.ojnxpl.mnqkoy;
        }

        private yexodx mqivru()
        {
            return mqivrr().ztf();
        }

        private yexogs mqivrv()
        {
            return qmiana.ojnxpl.mnqkoy;
        }

        private yexobx mqivrw()
        {
            return qmiana.ojnxpl;
        }

        private yexogb mqivrx(yexoan kind)
        {
            // Forwards to the static mqivry, passing the document taken from the context.
            return mqivry(kind, mqivrr());
        }

        private static yexogb mqivry(yexoan kind, yexodv document)
        {
            return document.dfytqh(kind, yexryu.qobowp(0) != 0);
        }

        private yexogb mqivrz(yexoan kind)
        {
            return mqivsa(kind, yexryu.qobowp(0) != 0);
        }

        private yexogb mqivsa(yexoan kind, bool exact)
        {
            // exact selects dfytqj and otherwise dfytqi. mqivrz passes a flag computed from qobowp
            // instead of letting its caller choose.
            if (exact)
            {
                return mqivrr().dfytqj(kind, yexryu.qobowp(0) != 0);
            }
            return mqivrr().dfytqi(kind, yexryu.qobowp(0) != 0);
        }

        private yexogo mqivsb()
        {
            return mqivrr().ztd().fvevfb();
        }

        private yexoew mqivsc(yexoew expression, yexoew operand, bool wrap)
        {
            // Both branches first build a node with nbnija from the expression's token. Only the
            // wrapped form goes through mqivqo with an extra yexoaz argument, and the other form
            // goes through mqivqh.
            if (wrap)
            {
                return mqivqo(operand, mqivrw().nbnija(expression.xxdtgz), (yexoaz)yexryu.qobowp(1));
            }
            return mqivqh(operand, mqivrw().nbnija(expression.xxdtgz));
        }

        public yexoew mqivsd(yexoew expression, yexoew operand, bool wrap)
        {
            // When mqivsx rejects the expression, qmhhvq is called on the node that nbniio builds
            // from both inputs, and that node is returned; neither mqivsc nor mqivtw runs.
            if (!mqivsx(expression, (yexobr)yexryu.qobowp(1)))
            {
                yexoej error = mqivrw().nbniio(expression, operand);
                error.qmhhvq();
                return error;
            }
            operand = mqivsc(expression, operand, wrap);
            return mqivtw(expression, operand);
        }

        internal yexoew mqivse(yexoar options, yexoew left, yexoew right)
        {
            var state = new opmtqj();
            state.ugynia = this;
            // release starts from a qobowp-derived flag and is forced false when either input
            // lacks lnpaqd. The count-mismatch path at the end calls qmhhvq regardless of release.
            bool release = yexryu.qobowp(1) != 0;
            if (!left.lnpaqd || !right.lnpaqd)
            {
                release = yexryu.qobowp(0) != 0;
            }
            // ugynhz is set before any branch so it can serve below as the fallback for ugynhy.
            state.ugynhz = mqivrx((yexoan)yexryu.qobowp(3));
            // Only tokens for which pgfgpj holds reach the argument counting. All other tokens are
            // handled by mqivsf, which parses the token itself.
            if (!left.xxdtgz.pgfgpj())
            {
                yexoew single = mqivsf(left, right, options);
                if (release)
                {
                    single.qmhhvq();
                }
                return single;
            }
            yexogd function = left.xxdtgz.pgfgox();
            state.ugynhy = mqivti(right);
            mqivtq(function.crgmxe());
            // mqivti can yield null, and in that case ugynhy falls back to the value from mqivrx.
            if (state.ugynhy == null)
            {
                state.ugynhy = state.ugynhz;
            }
            int expectedCount = function.tnjqcp;
            // ugynhx is set before jrhicn is given state.jyslfc and is read right after, so the
            // comparison sees whatever value the walk over right leaves in it.
            state.ugynhx = yexryu.qobowp(1);
            yexoew arguments = yexobw.jrhicn(right, mqivrw(), state.jyslfc);
            yexoew result;
            // On a match, the call node gains the extra lnpaqc bits and gets qmhhvq only when
            // release is true.
            if (state.ugynhx == expectedCount)
            {
                result = mqivrw().nbniif(left, arguments);
                result.lnpaqc |= (yexoby)yexryu.qobowp(3504);
                if (release)
                {
                    result.qmhhvq();
                }
                return result;
            }
            // The declared count goes into reportArgs and is reported through shjtnl. The call
            // node is still built from the same arguments, but it always gets qmhhvq and never the
            // extra lnpaqc bits.
            var reportArgs = new yexohq[yexryu.qobowp(0)];
            reportArgs[yexryu.qobowp(1)] = (yexohq)expectedCount;
            mqivrt().shjtnl((yexohk)yexryu.qobowp(6), reportArgs);
            result = mqivrw().nbniif(left, arguments);
            result.qmhhvq();
            return result;
        }

        private yexoew mqivsf(yexoew expression, yexoew operand, yexoar options)
        {
            yexogo token = expression.xxdtgz;
            // A token passing neither pgfgpc nor pgfgpn is reported together with the token. It is
            // then returned as a nbnigu node around a fallback that nbnihc builds over an empty
            // yexohf, and the parser never runs.
            if (!token.pgfgpc() && !token.pgfgpn())
            {
                var reportArgs = new yexohq[yexryu.qobowp(0)];
                reportArgs[yexryu.qobowp(1)] = (yexohq)token;
                mqivrt().shjtnl((yexohk)yexryu.qobowp(39), reportArgs);
                var empty = new yexohf((yexodf)null, (yexogb)null);
                yexofh fallback = mqivrw().nbnihc(expression, empty);
                yexoen invalid = mqivrw().nbnigu((yexoby)yexryu.qobowp(1), token, operand, fallback, null);
                invalid.qmhhvq();
                return invalid;
            }
            // A fresh scope is created for each call, and the same scope is passed to the parser
            // and to nbnihb.
            yexoaj scope = yexoai.kuwypm((yexoam)yexryu.qobowp(35));
            var parser = new yexocf();
            // The parser's last argument depends on options: it takes one mode when options shares
            // any bit with the qobowp(24) mask, and a different one otherwise.
            if (!parser.vanukr(mqivrs(), token, expression, (yexodl)mqivts(), scope, yexryu.qobowp(1), (yexoce)((((int)options & yexryu.qobowp(24)) != 0) ? yexryu.qobowp(302) : yexryu.qobowp(5))))
            {
                // On failure, token defaults to mqivrv().fvevfh(). It is replaced by the
                // definition's yeyiot only when lvwtde is non-null, and in that case nbnihb,
                // followed by mtfqui, builds the value from the definition.
                parser.zqd();
                yexods definition = null;
                token = mqivrv().fvevfh();
                if (parser.vanuks().lvwtde != null)
                {
                    token = parser.vanuks().zvi().yeyiot;
                    definition = parser.vanuks().lvwtde;
                }
                yexofh value = null;
                if (definition != null)
                {
                    value = mqivrw().nbnihb((yexoby)parser.zqb(), scope, yexodx.ztn(), definition.zsf(), parser.zqa(), null, parser.zpz(), parser.zpv());
                    value.mtfqui();
                }
                else
                {
                    // With no definition, the value is built by nbnihc from the parser's zpz over
                    // an empty yexohf.
                    var placeholder = new yexohf((yexodf)null, (yexogb)null);
                    value = mqivrw().nbnihc(parser.zpz(), placeholder);
                }
                // Either failure value is wrapped the same way as the unparseable-token case
                // above, so callers get a nbnigu node from both paths.
                yexoen failed = mqivrw().nbnigu((yexoby)yexryu.qobowp(1), token, operand, value, null);
                failed.qmhhvq();
                return failed;
            }
            // On success, the parsed node is built from zpx's zsf and then handed to mqivsp
            // together with the original operand and options.
            yexofh parsed = mqivrw().nbnihb((yexoby)parser.zqb(), scope, yexodx.ztn(), parser.zpx().zsf(), parser.zqa(), null, parser.zpz(), parser.zpv());
            yexoew result = mqivsp(options, parsed, operand);
            var reference = result as yexofe;
            // A result that is not a yexofe, or whose xlofnv is still null, gets qmhhvq, and in
            // the yexofe case xlofnv is set to the original expression. A yexofe that already
            // carries xlofnv is returned unchanged.
            if (reference == null || reference.xlofnv == null)
            {
                if (reference != null)
                {
                    reference.xlofnv = expression;
                }
                result.qmhhvq();
            }
            return result;
        }

        private void mqivsg(yexoew expression, yexoep source, out yexoew result)
        {
            // Fixes flags to a qobowp-derived value and otherwise behaves exactly like mqivsh.
            mqivsh(expression, source, out result, (yexoby)yexryu.qobowp(1));
        }

        private void mqivsh(yexoew expression, yexoep source, out yexoew result, yexoby flags)
        {
            yexogo token = source.xxdtgz;
            // created is built before the choice below so its flags can be adjusted, and it is
            // dropped when the reuse branch wins.
            yexoeo created = mqivrw().nbnihf(flags, source, expression);
            yexoew target = yexobw.zpm(expression);
            result = null;
            // When the context's ojnxpm is set, extra lnpaqc bits are OR-ed onto the new node.
            if (qmiana.ojnxpm)
            {
                created.lnpaqc |= (yexoby)yexryu.qobowp(2082);
            }
            // Reuse needs zpm to yield a yexoeu, flags to be zero and both tokens to agree on
            // pgfgqh. In addition, the expression's token must fail the pgfgre check or the
            // unary's yetdjb must have lnbwfc set.
            if (target is yexoeu unary && flags == 0 && expression.xxdtgz.pgfgqh() == token.pgfgqh()
                && (!expression.xxdtgz.pgfgre((yexoan)yexryu.qobowp(35)) || unary.yetdjb.lnbwfc))
            {
                // The reused path builds a node with nbniia from the source token and the unary's
                // yetdjb instead of returning created.
                result = mqivrw().nbniia(token, unary.yetdjb);
                return;
            }
            // Every other case returns the node built from source, including any bits added above.
            result = created;
        }
    }
}
