/*
 * Immutable holder for four integers set once by the constructor; this code gives them no meaning
 * beyond their order.
 */
namespace AlleNo.Extensions
{
    internal sealed class OffsetRecord
    {
        internal readonly int First;

        internal readonly int Second;

        internal readonly int Third;

        internal readonly int Fourth;

        internal OffsetRecord(int first, int second, int third, int fourth)
        {
            First = first;
            Second = second;
            Third = third;
            Fourth = fourth;
        }
    }
}
