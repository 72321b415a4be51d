/*
 * Holds the separator character that the path helpers below split and validate on.
 */
namespace AlleNo.Extensions
{
    internal static partial class ConfigPathHelper
    {
        private const char SeparatorChar = '/';
    }
}
