/*
 * Two-state switch whose default value is Off.
 */
namespace AlleNo.Extensions;

internal enum SwitchState
{
	Off,
	On
}
