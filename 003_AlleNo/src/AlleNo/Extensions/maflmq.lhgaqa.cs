/*
 * Bundles an enabled flag with id, key and value arrays into one record whose fields are set only
 * at construction.
 */
namespace AlleNo.Extensions
{

	[global::mafiid(1)]
[global::mafiic(0)]
internal sealed class ExtensionRecord
	{
		public readonly bool Enabled;

		public readonly ulong[] Ids;

		public readonly string[] Keys;

		public readonly string[] Values;

		/// <summary>
		/// Stores the given array references as they are, without copying or checking lengths, so
		/// array contents can still change later.
		/// </summary>
		public ExtensionRecord(bool enabled, ulong[] ids, string[] keys, string[] values)
		{
			this.Enabled = enabled;
			this.Ids = ids;
			this.Keys = keys;
			this.Values = values;
		}
	}
}
