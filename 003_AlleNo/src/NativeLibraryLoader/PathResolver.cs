/*
 * Defines an abstract source of candidate library load targets, with a shared default instance.
 */
using System.Collections.Generic;

namespace NativeLibraryLoader
{
    internal abstract class PathResolver
    {
        public abstract IEnumerable<string> EnumeratePossibleLibraryLoadTargets(string name);

        public static PathResolver Default { get; } = new DefaultPathResolver();
    }
}
