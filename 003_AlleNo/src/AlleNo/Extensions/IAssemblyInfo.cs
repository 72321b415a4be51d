using System;
using System.Reflection;

namespace AlleNo.Extensions {
    /// <summary>
    /// Identity and descriptive details of an assembly.
    /// </summary>
    internal interface IAssemblyInfo
    {
        Assembly Assembly { get; }
        DateTime BuildDate { get; }
        String Title { get; }
        String Company { get; }
        String Product { get; }
        String Copyright { get; }
        String Description { get; }
    }
}
