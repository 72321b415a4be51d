/*
 * Three ordered priority levels, with Low as the default zero value.
 */
namespace AlleNo.Extensions;

internal enum Priority
{
	Low,
	Normal,
	High
}
