/*
 * Four severity levels, ordered from DEBUG up to CRITICAL.
 */
namespace Valnezo
{
    public enum ErrorLevel
    {
        DEBUG,
        INFO,
        WARNING,
        CRITICAL
    }
}
