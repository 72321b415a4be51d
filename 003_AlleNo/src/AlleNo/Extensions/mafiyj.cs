/*
 * An attribute for properties that stores one string, exposed through wionib.
 */
namespace AlleNo.Extensions;

using System;

[AttributeUsage(AttributeTargets.Property)]
internal sealed class mafiyj : Attribute
{
    private readonly string value;

    public mafiyj(string value)
    {
        this.value = value;
    }

    public string wionib => this.value;
}
