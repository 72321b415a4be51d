/*
 * Starts the void seed chain at kcxvyd.hbtjxi with a seed taken from table entry 773.
 */
namespace AlleNo.Extensions
{
    internal static class kcxvyc
    {
        public static void whjojd(
            string key,
            kcxwca context
        )
        {
            ulong seed = (ulong)kcxwdw.scsrmk(773);
            kcxvyd.hbtjxi(seed, key, context);
        }
    }
}
