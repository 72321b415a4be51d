/*
 * Eight kinds that qqypwt uses to choose zero values and zero tests.
 */
namespace AlleNo.Extensions
{
    [qqypva]
    internal enum qqypws
    {
        lvhjcp,
        lvhjcq,
        lvhjcr,
        lvhjcs,
        lvhjct,
        lvhjcu,
        lvhjcv,
        lvhjcw
    }
}
