/*
 * Builds conversion nodes around an argument expression from the three values given at
 * construction, and strips yexoen wrapper nodes that pass a shared test. MaybeWithConstantValue
 * and WrapWithConversion each look up a conversion member once, store it on the object returned by
 * ztf() of the stored yexodv, and reuse it on later calls. When no target type or no member is
 * found, a node is still built, and qmhhvq is called on it before it is returned.
 */
namespace IronXL.Extensions
{
    internal sealed class ConversionExpressionBuilder
    {
        private readonly yexodv convertibleVal;
        private readonly yexobx type;
        private readonly yexohw convertibleT;

        public ConversionExpressionBuilder(yexodv convertibleVal, yexohw convertibleT, yexobx type)
        {
            this.convertibleVal = convertibleVal;
            this.convertibleT = convertibleT;
            this.type = type;
        }

        private yexodv Compilation()
        {
            return this.convertibleVal;
        }

        private yexobx Factory()
        {
            return this.type;
        }

        private yexohw Scope()
        {
            return this.convertibleT;
        }

        /// <summary>
        /// True only for a yexoen whose xlofns has a null xlofnv and whose zvj() result is non-null
        /// and passes fohcli(). For any other input, including null, wrapper is set to null.
        /// </summary>
        private static bool ExpressionIsConstantWrapper(yexoew expression, out yexoen wrapper)
        {
            yexoen candidate = expression as yexoen;
            if (candidate != null && candidate.xlofns.xlofnv == null)
            {
                yexodf v = candidate.xlofns.zvj();
                if (v != null && v.fohcli())
                {
                    wrapper = candidate;
                    return true;
                }
            }
            wrapper = null;
            return false;
        }

        public static yexoew RemoveNoOps(yexoew expression)
        {
            yexoen stringConstant;
            // Loops so that stacked wrappers are all removed: two nested wrappers yield the inner
            // xlofnu of the inner one. An argument that is not a wrapper comes back unchanged.
            while (ExpressionIsConstantWrapper(expression, out stringConstant))
                expression = stringConstant.xlofnu;
            return expression;
        }

        public yexoew MaybeWithConstantValue(yexoew argument)
        {
            yexoen wrapper;
            if (ExpressionIsConstantWrapper(argument, out wrapper))
                return wrapper.xlofnu;

            yexogo sourceType = argument.xxdtgz.pgfgpa().bhahqu();
            yexogb targetType = argument.xxdtgz.pgfgpa().bhahqu(this.Scope());
            // The type has no target for the stored yexohw, so the node is built from the source
            // type alone.
            if (targetType == null)
            {
                yexofl unconverted = this.Factory().nbnigy(sourceType, argument);
                unconverted.qmhhvq();
                return unconverted;
            }

            yexodm conversionMember = this.Compilation().ztf().drvfdt;
            // The member is looked up on first use and written back, so later calls that see the
            // same ztf() result skip the lookup.
            if (conversionMember == null)
            {
                conversionMember = this.Compilation().zte().baamys(yexocm.Convert);
                this.Compilation().ztf().drvfdt = conversionMember;
            }

            yexohb memberInfo = new yexohb(conversionMember, targetType);
            yexoha memberType = new yexoha(conversionMember != null ? conversionMember.yeyipn : null, targetType);
            yexohe conversion = new yexohe((yexode)conversionMember, targetType);
            yexofh operand = this.Factory().nbnihc(argument, conversion);
            yexofl replacement = this.Factory().nbnigz(sourceType, null, null, operand, memberInfo, memberType, null);
            // The lookup can still yield null; the node is built anyway.
            if (conversionMember == null)
                replacement.qmhhvq();
            return replacement;
        }

        public yexoen WrapWithConversion(yexoew argument)
        {
            yexogh sourceType = this.Compilation().ztd().fvevex(argument.xxdtgz);
            yexogb targetType = sourceType.bhahqu(this.Scope());
            if (targetType == null)
            {
                // With no target type, this builds an Identity node with an empty conversion
                // instead of a Convert node.
                yexohf emptyConversion = new yexohf((yexodf)null, (yexogb)null);
                yexofh unconvertedOperand = this.Factory().nbnihc(argument, emptyConversion);
                yexoen unconverted = this.Factory().nbnigu(yexoby.Identity, sourceType, null, unconvertedOperand, null);
                unconverted.qmhhvq();
                return unconverted;
            }

            yexodf conversionMember = this.Compilation().ztf().drvfdu;
            if (conversionMember == null)
            {
                conversionMember = this.Compilation().zte().zqn(yexocl.Convert);
                this.Compilation().ztf().drvfdu = conversionMember;
            }

            yexohf conversion = new yexohf(conversionMember, targetType, yexodx.ztn());
            yexofh operand = this.Factory().nbnihc(null, conversion);
            yexoen result = this.Factory().nbnigu(yexoby.Convert, sourceType, argument, operand, conversion);
            if (conversionMember == null)
                result.qmhhvq();
            return result;
        }
    }
}
