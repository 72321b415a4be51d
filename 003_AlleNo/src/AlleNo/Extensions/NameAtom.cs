/*
 * Wraps one string in an immutable object, exposing it through Value and returning it unchanged
 * from ToString.
 */
namespace AlleNo.Extensions
{
	internal sealed class NameAtom
	{
		private readonly string _value;

		public string Value
		{
			get
			{
				return _value;
			}
		}

		public NameAtom(string value)
		{
			_value = value;
		}

		public override string ToString()
		{
			return Value;
		}
	}
}
