/*
 * Coerces an operand to a target type and, for wrapped targets, also converts it to the wrapper's
 * inner type.
 */
namespace AlleNo.Extensions
{
    internal partial struct ColumnComparableInfo
    {
        private void ConvertOperand(Operand source, OperandType targetType, bool register, out Operand converted, out Operand unwrapped)
        {
            var coerced = Coerce(source, targetType);
            // Registers the coerced operand only when Coerce returned a new object.
            if (!ReferenceEquals(coerced, source))
                Register(coerced);

            var result = source;
            // The wrapped path starts from the original source, not the coerced operand.
            if (targetType is WrappedOperandType wrapped)
            {
                if (OperandHelper.RequiresConversion(result))
                    result = ConvertTo(result, targetType);

                result = ConvertTo(result, wrapped.InnerType);

                if (register)
                    Register(result);
            }
            else
            {
                // Both outputs are then the same operand.
                result = coerced;
            }

            converted = coerced;
            unwrapped = result;
        }
    }
}
