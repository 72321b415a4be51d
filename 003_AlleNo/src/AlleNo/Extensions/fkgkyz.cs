/*
 * Attribute class with no members, marked with itself.
 */
using System;

namespace AlleNo.Extensions
{
    [fkgkyz]
    internal sealed class fkgkyz : System.Attribute
    {
    }
}
