/*
 * Bundles a section value with its mafixq parent and mafjag context. The constructor sets them,
 * and the fields stay internal and writable.
 */
using AlleNo.Data;

namespace AlleNo.Extensions
{
    internal sealed class SectionInput
    {
        internal SectionInput(object value, mafixq parent, mafjag context)
        {
            Value = value;
            Parent = parent;
            Context = context;
        }

        internal mafjag Context;

        internal object Value;

        internal mafixq Parent;
    }
}
