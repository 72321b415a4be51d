/*
 * Immutable pair of a 16-bit code and its name, fixed by the constructor.
 */
#nullable enable

namespace AlleNo.Extensions
{
	internal readonly struct CodeName
	{
		public readonly ushort Code;

		public readonly string Name;

		public CodeName(ushort code, string name)
		{
			Code = code;
			Name = name;
		}
	}
}
