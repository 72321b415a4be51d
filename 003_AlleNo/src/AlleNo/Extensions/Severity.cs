/*
 * Log severity levels ordered from Trace to Error, so comparisons follow declaration order.
 */
namespace AlleNo.Extensions;

internal enum Severity
{
	Trace,
	Debug,
	Info,
	Warning,
	Error
}
