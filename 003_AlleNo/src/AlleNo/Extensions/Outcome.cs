/*
 * Three-valued result where Unknown is the default value because it is declared first.
 */
namespace AlleNo.Extensions;

internal enum Outcome
{
	Unknown,
	Success,
	Failure
}
