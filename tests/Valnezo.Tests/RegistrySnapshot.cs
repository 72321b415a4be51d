using Microsoft.Win32;
using System;
using System.Collections.Generic;

namespace Valnezo.Tests
{
    /// <summary>
    /// Keeps the values of one settings subkey and puts them back, so a test's settings do not
    /// stay behind for the other test projects that share this user's registry.
    /// </summary>
    sealed class RegistrySnapshot : IDisposable
    {
        readonly string path;
        readonly Dictionary<string, Tuple<object, RegistryValueKind>> values = new Dictionary<string, Tuple<object, RegistryValueKind>>();

        public RegistrySnapshot(string component)
        {
            path = @"Software\Valnezo\Quasimix\" + component;
            using (var key = Registry.CurrentUser.CreateSubKey(path))
                foreach (string name in key.GetValueNames())
                    values[name] = Tuple.Create(key.GetValue(name), key.GetValueKind(name));
        }

        public void Dispose()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(path))
            {
                foreach (string name in key.GetValueNames())
                    if (!values.ContainsKey(name)) key.DeleteValue(name);
                foreach (var value in values)
                    key.SetValue(value.Key, value.Value.Item1, value.Value.Item2);
            }
        }
    }
}
