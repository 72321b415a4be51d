/*
 * fkgltc node tying an expression to an fkglsa definition within an fkgltw scope.
 */
namespace AlleNo.Extensions;

internal sealed class fkglsq : fkgltc
{
	private readonly fkglsy expression;

	private readonly fkglsa definition;

	public fkglsy pirugu => expression;

	/// <summary>
	/// Returns null if wujjdq holds something other than an fkgltw.
	/// </summary>
	public fkgltw pirugv => wujjdq as fkgltw;

	public fkglsa pirugw => definition;

	public fkglsq(fkgltw scope, fkglsa definition, fkglsy expression)
		: base((fkglqt)fkgozg.fmodpn(687), scope)
	{
		this.definition = definition;
		this.expression = expression;
	}
}
