/*
 * Holds a fkglrp value together with a flag saying whether it is marked. Both are set once in a
 * constructor and exposed read-only.
 */
namespace AlleNo.Extensions
{
	[fkgloh]
	internal struct MarkedValue
	{
		private readonly fkglrp _value;

		private readonly bool _isMarked;

		public fkglrp Value
		{
			get
			{
				return _value;
			}
		}

		public bool IsMarked
		{
			get
			{
				return _isMarked;
			}
		}

		public MarkedValue(fkglrp value, bool isMarked)
		{
			_value = value;
			_isMarked = isMarked;
		}

		public MarkedValue(MarkedValue other)
		{
			_value = other.Value;
			_isMarked = fkgozg.fmodpn(1) != 0;
		}
	}
}
