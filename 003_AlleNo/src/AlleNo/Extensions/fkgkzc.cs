/*
 * Attribute class with no members, tagged with fkgkzb.
 */
using System;

namespace AlleNo.Extensions
{
    [fkgkzb]
    internal sealed class fkgkzc : System.Attribute
    {
    }
}
