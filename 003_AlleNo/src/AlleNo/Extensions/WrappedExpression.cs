/*
 * Wraps an inner expression and copies its wujjdq value, or null when there is no inner
 * expression.
 */
using AlleNo;
namespace AlleNo.Extensions;
internal sealed class WrappedExpression : fkglsy
{
	private readonly fkglsy _inner;

	public fkglsy Inner => _inner;

	public WrappedExpression(fkglsy baseExpr)
		: base((fkglqt)fkgozg.fmodpn(33))
	{
		_inner = baseExpr;
		wujjdq = (baseExpr != null) ? baseExpr.wujjdq : null;
		wujjdn = (fkglqx)fkgozg.fmodpn(2242);
	}
}
