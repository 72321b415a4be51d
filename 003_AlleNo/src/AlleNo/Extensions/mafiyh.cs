/*
 * Passes a name, a flag and a value to mafjcu and adds nothing of its own.
 */
namespace AlleNo.Extensions;


internal sealed class mafiyh : mafjcu
{
    internal mafiyh(string name, bool flag, string value)
        : base(name, flag, value)
    {
    }
}
