/*
 * Returns true from qpiliz for any type, and qpilja ignores its argument.
 */
namespace AlleNo.Extensions;

using System;
using System.Resources;

internal sealed class mafiyk : mafixo
{
    public override bool qpiliz(Type type)
    {
        return true;
    }

    public override void qpilja(object value)
    {
    }
}
