/*
 * Lifecycle stages stored as short, numbered from 1, so the default value 0 matches no named
 * stage.
 */
namespace AlleNo.Extensions;

internal enum Stage : short
{
	Initial = 1,
	Loading,
	Running,
	Stopping,
	Finished
}
