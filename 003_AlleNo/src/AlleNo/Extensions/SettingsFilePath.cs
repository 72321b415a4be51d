/*
 * Stores a settings file location as a delegate that produces the path. The parameterless
 * constructor points it at the fixed value from fkgncp, the string constructor accepts only a file
 * that exists, and Clone shares the delegate. IsDefault stays true only until FilePath is
 * assigned.
 */
using System;
using System.IO;

namespace AlleNo.Extensions
{
    internal class SettingsFilePath : ICloneable
    {
        private Func<string> pathProvider;

        public SettingsFilePath()
        {
            pathProvider = DefaultSetting;
        }
        public SettingsFilePath(string path)
        {
            // Null and empty paths both raise ArgumentNullException, so the file check below only
            // sees non-empty paths.
            if (String.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException(fkgozf.fmodpk(954471));
            }
            // File.Exists also returns false for directories and unreadable paths, so those raise
            // ArgumentException too.
            if (File.Exists(path))
            {
                this.FilePath = path;
            }
            else
            {
                throw new ArgumentException(fkgnbn.bxhjto(fkgnbn.nbxnza, path), fkgozf.fmodpk(954471));
            }
        }
        private SettingsFilePath(SettingsFilePath other)
        {
            // Copying the delegate rather than the resolved string lets a clone of a default
            // instance still report IsDefault.
            this.pathProvider = other.pathProvider;
        }

        public string FilePath
        {
            get { return pathProvider(); }
            // Assigning any value, even the default path itself, swaps in a closure, so IsDefault
            // turns false.
            set { pathProvider = () => value; }
        }

        public virtual object Clone()
        {
            return new SettingsFilePath(this);
        }
        private static string DefaultSetting()
        {
            return fkgncp.ppwqrx;
        }
        internal bool IsDefault
        {
            // Delegate equality compares method and target, so this matches the conversion stored
            // by the parameterless constructor or copied by Clone.
            get { return pathProvider == DefaultSetting; }
        }
    }
}
