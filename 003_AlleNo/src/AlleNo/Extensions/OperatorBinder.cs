/*
 * Holds the pieces OperatorBinder uses for conversions and operators. TryBindNullConstant checks
 * state on the conversion binder and may store a default-constant node. Unary operator signatures
 * hold a predefined type, mask, skip count, handler and function kind. The full form can also
 * carry an explicit operand type and lift flags. CastStep converts an expression to an
 * intermediate type and wraps the result when the final type differs. The three delegates give the
 * handler shapes for conversions and for binary and unary operators.
 */
namespace AlleNo.Extensions
{
    internal partial struct OperatorBinder
    {
        private sealed partial class ConversionBinder
        {
            /// <summary>
            /// Fails when the context's yiawpy result matches one coded value or when any check on
            /// ixqbtm or ixqbtq fails. Otherwise it succeeds, and it fills ixqbtk from ixqbto's
            /// default constant only when ixqbtp is set.
            /// </summary>
            private bool TryBindNullConstant(fkgltw context)
            {
                if ((int)context.wuacrh.yiawpy() == fkgozg.fmodpn(9))
                {
                    return false;
                }

                if (ixqbtm == null || !fkglqv.wmgkyw(ixqbtm) || !ixqbtm.wujjdq.wuacrz || ((int)ixqbtq & fkgozg.fmodpn(5)) != 0)
                {
                    return false;
                }

                if (ixqbtp)
                {
                    ixqbtk = fkglqw.pcqepp(ixqbto, ConstantValue.GetDefault(ixqbto.xcsnrl));
                }

                return true;
            }
        }

        private class UnaryOperatorSignature
        {
            public fkglpq PredefinedType;
            public fkglqn Mask;
            public int SkipCount;
            public UnaryOperatorHandler Handler;
            public fkglqs FunctionKind;

            protected UnaryOperatorSignature()
            {
            }

            /// <summary>
            /// Stores the five values as given, with no checks.
            /// </summary>
            public UnaryOperatorSignature(fkglpq predefinedType, fkglqn mask, int skipCount, UnaryOperatorHandler handler, fkglqs functionKind)
            {
                PredefinedType = predefinedType;
                Mask = mask;
                SkipCount = skipCount;
                Handler = handler;
                FunctionKind = functionKind;
            }
        }

        private sealed class UnaryOperatorFullSignature : UnaryOperatorSignature
        {
            private readonly fkglqp _liftFlags;
            private readonly fkglug _type;

            /// <summary>
            /// Marks the signature as not predefined by using fkglpq.ijayym; the operand type and
            /// lift flags are then taken as given.
            /// </summary>
            public UnaryOperatorFullSignature(fkglug type, UnaryOperatorHandler handler, fkglqp liftFlags, fkglqs functionKind)
            {
                PredefinedType = fkglpq.ijayym;
                Mask = default(fkglqn);
                SkipCount = 0;
                Handler = handler;
                _type = type;
                _liftFlags = liftFlags;
                FunctionKind = functionKind;
            }

            public UnaryOperatorFullSignature(OperatorBinder binder, UnaryOperatorSignature signature)
            {
                PredefinedType = signature.PredefinedType;
                Mask = signature.Mask;
                SkipCount = signature.SkipCount;
                Handler = signature.Handler;
                FunctionKind = signature.FunctionKind;
                // Only a predefined signature resolves an operand type through gktygb; a copied
                // non-predefined one ends with a null operand type.
                _type = PredefinedType != fkglpq.ijayym ? OperatorBinder.gktygb(PredefinedType) : null;
                // Copied signatures never carry lift flags, so HasLiftFlags and NeedsCast return
                // false for them.
                _liftFlags = default(fkglqp);
            }

            public bool IsPredefined()
            {
                return PredefinedType != fkglpq.ijayym;
            }

            public bool HasLiftFlags()
            {
                return _liftFlags != default(fkglqp);
            }

            public bool NeedsCast()
            {
                // Tests one bit of the lift flags, so other flags can be set while this still
                // returns false.
                return ((int)_liftFlags & fkgozg.fmodpn(7)) != 0;
            }

            public fkglug GetOperandType()
            {
                return _type;
            }
        }

        private sealed class CastStep
        {
            public OperatorBinder Binder;
            public fkglug IntermediateType;
            public fkglug ResultType;

            public CastStep()
            {
            }

            /// <summary>
            /// Always converts to IntermediateType first; the extra wrapper node appears only when
            /// the final type is a different object.
            /// </summary>
            internal fkglsy BindCast(fkglsy expression)
            {
                fkglsy converted = Binder.gktyfd(expression, IntermediateType);

                // The object casts force a reference comparison, so any == operator that fkglug
                // may define is not used here.
                if ((object)IntermediateType != (object)ResultType)
                {
                    // The wrapper node is typed with ResultType.
                    return fkglqw.pcqepb((fkglqx)fkgozg.fmodpn(34), ResultType, converted);
                }

                return converted;
            }
        }

        /// <summary>
        /// Reports success through its return value and hands the converted expression back through
        /// the out parameter.
        /// </summary>
        private delegate bool ConversionHandler(fkglsy expression, fkglug sourceType, fkglug targetType, bool isChecked, out fkglsy result, fkglqc flags);

        private delegate fkglsy BinaryOperatorHandler(OperatorBinder binder, fkglqt kind, fkglqx operation, fkglsy left, fkglsy right);

        private delegate fkglsy UnaryOperatorHandler(OperatorBinder binder, fkglqt kind, fkglqx operation, fkglsy operand);

        /// <summary>
        /// The enum values match the operand counts: none, one or two.
        /// </summary>
        public enum OperatorArity : int
        {
            None = 0,
            Unary = 1,
            Binary = 2,
        }
    }
}
