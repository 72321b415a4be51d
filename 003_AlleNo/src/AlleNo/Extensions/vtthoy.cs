/*
 * Public entry for the second chain. It starts vtthoz.jxuwsb with a fixed seed and returns its
 * result. Any exception becomes a LicensingException carrying the context and the trimmed message,
 * which is empty if the message was null.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class vtthoy
    {
        public static bool kormpf(string key, vtthwh context)
        {
            try
            {
                ulong seed = (ulong)vtthyg.xmfnpt(474);
                return vtthoz.jxuwsb(seed, key, context);
            }
            catch (Exception ex)
            {
                vtthwh arg = context;
                string text = ex.Message;
                if (text == null)
                {
                    text = "";
                }
                throw new IronSoftware.Exceptions.LicensingException(arg, text.Trim());
            }
        }
    }
}
