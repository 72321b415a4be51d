/*
 * Abstract qqyrzm subtype with no members; its internal constructor keeps subclasses inside this
 * assembly.
 */
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    internal abstract class BasicRecord : qqyrzm
    {
        internal BasicRecord()
        {
        }
    }
}
