/*
 * Contract that takes a name and an assembly and yields candidate IDeployment entries; where and
 * how to search is left to implementations.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Found all possible assemblies
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal interface IDeploymentFinder
    {
        IEnumerable<IDeployment> FindDeployments(String name, Assembly assembly);
    }
}
