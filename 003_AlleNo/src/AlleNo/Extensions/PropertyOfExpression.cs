/*
 * Holds a property, reports its xcsnrj value as wujjdr, and fixes the kind and wujjdn at
 * construction.
 */
using AlleNo;
namespace AlleNo.Extensions;
internal sealed class PropertyOfExpression : fkgltc
{
	private readonly fkglug _property;

	public fkglug Property => _property;

	public override object wujjdr => Property.xcsnrj;

	public PropertyOfExpression(fkglug iMethod, fkglug iProperty)
		: base((fkglqt)fkgozg.fmodpn(37), iMethod)
	{
		wujjdn = (fkglqx)fkgozg.fmodpn(2244);
		_property = iProperty;
	}
}
