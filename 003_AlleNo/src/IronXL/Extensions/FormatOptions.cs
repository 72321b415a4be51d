/*
 * Holds seven independent boolean format switches, all false until set, with no logic or
 * validation.
 */
namespace IronXL.Extensions
{
	internal sealed class FormatOptions
	{
		public bool FirstFlag { get; set; }

		public bool SecondFlag { get; set; }

		public bool ThirdFlag { get; set; }

		public bool FourthFlag { get; set; }

		public bool FifthFlag { get; set; }

		public bool SixthFlag { get; set; }

		public bool SeventhFlag { get; set; }
	}
}
