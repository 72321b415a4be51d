/*
 * Subclasses pymsfv and only passes two values from pymsha.mckicj to the base constructor.
 */
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    sealed class pymsgi : pymsfv
    {
        public pymsgi()
            : base(rnyfuf: pymsha.mckicj(4073), rnyfug: pymsha.mckicj(4060))
        {
        }
    }
}
