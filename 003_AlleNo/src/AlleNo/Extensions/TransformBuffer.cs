/*
 * Groups two byte arrays, five integer fields and a transform object as public mutable fields,
 * with no logic of its own.
 */
namespace AlleNo.Extensions
{
    internal sealed class TransformBuffer
    {
        public byte[] InputBuffer;

        public byte[] OutputBuffer;

        public int InputCount;

        public int Code;

        public int OutputCount;

        public int Position;

        public int Remaining;

        public mafglj Transform;
    }
}
