using System;
using System.Reflection;
#nullable enable
namespace AlleNo.Extensions
{
    /// <summary>
    /// The contract for a build genie service.
    /// </summary>
    internal interface IBuildGenie
    {
        /// <summary>
        /// Gets the executing assembly.
        /// </summary>
        public Assembly ExecutingAssembly { get; }

        /// <summary>
        /// Gets the assembly's build date.
        /// </summary>
        public DateTime BuildDate { get; }

        /// <summary>
        /// Gets the assembly's host framework version information.
        /// </summary>
        public string HostFramework { get; }

        /// <summary>
        /// Gets the assembly's version.
        /// </summary>
        public string Version { get; }

        /// <summary>
        /// Gets the assembly's exact build specification.
        /// </summary>
        public string BuildSpecification { get; }

        /// <summary>
        /// Gets the string identifier for <see cref="UserString1"/>.
        /// </summary>
        public string UserString1Name { get; }

        /// <summary>
        /// Gets a string contained within the assembly.
        /// </summary>
        public string UserString1 { get; }

        /// <summary>
        /// Gets the string identifier for <see cref="UserString2"/>.
        /// </summary>
        public string UserString2Name { get; }

        /// <summary>
        /// Gets a string contained within the assembly.
        /// </summary>
        public string UserString2 { get; }

        /// <summary>
        /// Gets the string identifier for <see cref="UserString3"/>.
        /// </summary>
        public string UserString3Name { get; }

        /// <summary>
        /// Gets a string contained within the assembly.
        /// </summary>
        public string UserString3 { get; }

        /// <summary>
        /// Gets the string identifier for the fourth user string.
        /// </summary>
        public string UserString4Name { get; }
    }
}
