/*
 * Contract for reading a name, a full name and a Version.
 */
using System;

namespace AlleNo.Extensions
{
    internal interface IVersionInfo
    {
        String GetName();
        String GetFullName();
        Version GetVersion();
    }
}
