/*
 * Declares key/value configuration contracts: values are read and written by string key, grouped
 * into sections and children, and assembled by a builder that collects sources until Build returns
 * the root.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal interface IConfiguration
    {
        string this[string key] { get; set; }

        IConfigurationSection GetSection(string key);

        IEnumerable<IConfigurationSection> GetChildren();

        IChangeToken GetReloadToken();
    }

    internal interface IConfigurationBuilder
    {
        IDictionary<string, object> Properties { get; }

        IList<IConfigurationSource> Sources { get; }

        IConfigurationBuilder Add(IConfigurationSource source);

        IConfigurationRoot Build();
    }
}
