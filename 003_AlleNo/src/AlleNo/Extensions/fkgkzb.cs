/*
 * Attribute class with no members, marked with itself.
 */
using System;

namespace AlleNo.Extensions
{
    [fkgkzb]
    internal sealed class fkgkzb : System.Attribute
    {
    }
}
