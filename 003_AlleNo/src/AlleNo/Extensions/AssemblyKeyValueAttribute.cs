using System;

namespace AlleNo.Extensions
{
/// <summary>
/// A key/value pair attached to the assembly.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = false)]
internal sealed class AssemblyKeyValueAttribute : Attribute
{
    private readonly string key;

    private readonly string value;

    /// <summary>
    /// Initializes a new instance of the <see cref="AssemblyKeyValueAttribute"/> class.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="value">The value.</param>
    public AssemblyKeyValueAttribute(string key, string value)
    {
        this.key = key;
        this.value = value;
    }

    /// <summary>
    /// Gets the key.
    /// </summary>
    /// <value>The key.</value>
    public string Key
    {
        get
        {
            return this.key;
        }
    }

    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <value>The value.</value>
    public string Value
    {
        get
        {
            return this.value;
        }
    }
}
}
