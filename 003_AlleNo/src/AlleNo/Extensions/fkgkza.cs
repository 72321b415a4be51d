/*
 * Attribute allowed once per module and not inherited. It carries one integer fixed at
 * construction and is tagged with fkgkyz.
 */
using System;

namespace AlleNo.Extensions
{
    [fkgkyz]
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class fkgkza : System.Attribute
    {
        public readonly int nmgkdr;

        public fkgkza(int value)
        {
            nmgkdr = value;
        }
    }
}
