/*
 * Says whether a path is relative or absolute, and declares a contract that resolves names against
 * an assembly and combines paths.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    enum PathKind
    {
        Relative,
        Absolute
    }

    interface IPathResolver
    {
        String ResolvePath(String name, Assembly assembly);

        String CombinePath(String basePath, String name, PathKind kind);
    }
}
