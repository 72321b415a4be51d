/*
 * Passes each qqyrqd interface call straight through to a static qqyrjd method and keeps no state
 * of its own.
 */
namespace AlleNo.Extensions
{
    internal sealed class qqyrqk : AlleNo.Extensions.qqyrqd
    {
        private qqyrqk()
        {
        }

        void qqyrqd.yrpbbj(qqyrqe options, bool enabled)
        {
            qqyrjd.sxffnc(options, enabled);
        }

        void qqyrqd.yrpbbk()
        {
            qqyrjd.sxffnf();
        }
    }
}
