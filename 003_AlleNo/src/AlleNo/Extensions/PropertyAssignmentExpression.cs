/*
 * Records a property assignment as its target, setter and assigned value, where the value is taken
 * from the setter rather than passed in.
 */
using AlleNo;
namespace AlleNo.Extensions;
internal sealed class PropertyAssignmentExpression : fkgltc
{
	private fkglsy _target;

	private fkglsr _setter;

	private fkglsy _value;

	public fkglsy Target
	{
		get
		{
			return _target;
		}
		set
		{
			_target = value;
		}
	}

	public fkglsr Setter
	{
		get
		{
			return _setter;
		}
		set
		{
			_setter = value;
		}
	}

	public fkglsy Value
	{
		get
		{
			return _value;
		}
		set
		{
			_value = value;
		}
	}

	public PropertyAssignmentExpression(fkglug iProperty, fkglsy target, fkglsr sets)
		: base((fkglqt)fkgozg.fmodpn(38), iProperty)
	{
		wujjdn = (fkglqx)fkgozg.fmodpn(2241);
		Target = target;
		Setter = sets;
		// sets.tjcuaq must be an fkgltf, or this cast throws.
		fkglsy value = ((fkgltf)sets.tjcuaq).vibqxh;
		// A WrappedExpression is unwrapped, so Value holds its inner expression.
		Value = (value is WrappedExpression wrapped) ? wrapped.Inner : value;
	}
}
