/*
 * Holds a discriminant, the chosen case and the selector cases. Setting SelectedCase copies the
 * chosen case's wujjdq value onto this expression.
 */
using AlleNo;
namespace AlleNo.Extensions;
internal sealed class SelectExpression : fkglsy
{
	private fkglsy _discriminant;

	private fkglsy _selectedCase;

	private readonly fkgluu _selectorCases;

	public fkglsy Discriminant
	{
		get
		{
			return _discriminant;
		}
		set
		{
			_discriminant = value;
		}
	}

	public fkglsy SelectedCase
	{
		get
		{
			return _selectedCase;
		}
		set
		{
			wujjdq = (_selectedCase = value).wujjdq;
		}
	}

	public fkgluu SelectorCases => _selectorCases;

	public SelectExpression(fkglsy discriminant, fkglsy selectedCase, fkgluu selectorCases)
		: base((fkglqt)fkgozg.fmodpn(36))
	{
		Discriminant = discriminant;
		_selectorCases = selectorCases;
		// selectedCase must not be null, because its setter reads wujjdq from it.
		SelectedCase = selectedCase;
	}
}
