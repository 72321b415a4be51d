/*
 * Represents a property accessor invocation with its base expression, optional invocation data and
 * optional containing generic declaring type. The accessor invocation and the set go into
 * inherited members, and xunwpw hands back the invocation data.
 */
using AlleNo;
namespace AlleNo.Extensions
{
    internal sealed class PropertyInvocationExpression : fkgltb
    {
        private readonly fkglsy _baseExpression;
        private readonly fkgluq _invocationData;
        private readonly fkglup _containingGenericClassDecType;
        public PropertyInvocationExpression(fkglug iMethod, fkglsy baseExpression, fkglsy accessorInvocation, fkglth set, fkgluq invocationData, fkglup containingGenericClassDecType)
          : base((fkglqt)fkgozg.fmodpn(25), iMethod)
        {
            _baseExpression = baseExpression;
            tjcuaq = accessorInvocation;
            tjcuap = set;
            // A null invocationData leaves the field null, so InvocationData and xunwpw return
            // null.
            if (invocationData != null)
                _invocationData = invocationData;
            // With no containing generic declaring type, the constructor returns before wujjdn is
            // set, so wujjdn keeps its prior value.
            if (containingGenericClassDecType == null)
                return;
            _containingGenericClassDecType = containingGenericClassDecType;
            wujjdn = (fkglqx)fkgozg.fmodpn(2242);
        }

        public fkglsy BaseExpression => _baseExpression;

        public fkgluq InvocationData => _invocationData;

        public fkglup ContainingGenericClassDeclaringType => _containingGenericClassDecType;

        public override fkglun xunwpw()
        {
            return InvocationData;
        }
    }
}
