/*
 * Declares two internal attributes: a member-less marker and a module-level attribute that keeps
 * one integer Id, set only through its constructor.
 */
namespace AlleNo.Extensions;

using System;

/// <exclude />
[HiddenMarker]
internal sealed class HiddenMarkerAttribute : Attribute
{
}

/// <exclude />
[HiddenMarker]
[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
internal sealed class ModuleIdAttribute : Attribute
{
    /// <exclude />
    public readonly int Id;

    /// <exclude />
    public ModuleIdAttribute(int id)
    {
        Id = id;
    }
}
