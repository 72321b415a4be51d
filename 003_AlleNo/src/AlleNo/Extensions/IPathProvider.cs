/*
 * Resolves a path for a name and assembly, and joins a directory and name according to PathKind.
 */
namespace AlleNo.Extensions;

internal interface IPathProvider
{
	string GetPath(string name, System.Reflection.Assembly assembly);

	string Combine(string directory, string name, PathKind kind);
}
