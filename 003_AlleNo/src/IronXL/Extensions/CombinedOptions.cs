/*
 * Groups the content, format and extra option sets with a name, a target and an enabled switch;
 * every property starts unset.
 */
namespace IronXL.Extensions
{
	internal sealed class CombinedOptions
	{
		public ContentOptions Content { get; set; }

		public FormatOptions Format { get; set; }

		public ExtraOptions Extra { get; set; }

		public string Name { get; set; }

		public yexnaw Target { get; set; }

		public bool Enabled { get; set; }
	}
}
