/*
 * Tells IPathProvider.Combine whether the joined name is a directory or a file.
 */
namespace AlleNo.Extensions;

internal enum PathKind
{
	Directory,
	File
}
