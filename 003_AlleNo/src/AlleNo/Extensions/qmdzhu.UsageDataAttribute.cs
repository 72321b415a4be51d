/*
 * Marks a class with a fixed name string, which is exposed read-only through Name.
 */
using System;

namespace AlleNo.Extensions;

[AttributeUsage(AttributeTargets.Class)]
internal class UsageDataAttribute : Attribute
{
    private readonly string name;
    public string Name => name;

    public UsageDataAttribute(string name)
    {
        this.name = name;
    }
}
