/*
 * Pairs a name with a base expression, and copies the base's wujjdq value each time the base is
 * set, including in the constructor.
 */
using AlleNo;
namespace AlleNo.Extensions;
internal sealed class NamedExpression : fkglsy
{
	private fkglsy _baseExpression;

	private readonly fkglpm _name;

	public fkglpm Name => _name;

	public fkglsy BaseExpression
	{
		get
		{
			return _baseExpression;
		}
		set
		{
			wujjdq = (_baseExpression = value).wujjdq;
		}
	}

	public NamedExpression(fkglpm name, fkglsy baseExpr)
		: base((fkglqt)fkgozg.fmodpn(427))
	{
		_name = name;
		BaseExpression = baseExpr;
	}
}
