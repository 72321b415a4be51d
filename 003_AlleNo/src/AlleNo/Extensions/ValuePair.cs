/*
 * Mutable pair of ints held by value, so copies do not share changes.
 */
namespace AlleNo.Extensions;

internal struct ValuePair
{
	public int First;

	public int Second;
}
