/*
 * Builds up characters in an array that it gets from a pool and gives back to it. The struct
 * stores no pool, so every call that may get or give back an array takes one, and callers should
 * pass the same pool each time. Being a mutable struct, it must live in a variable or field, since
 * a copy shares the array but keeps its own Length.
 */
using System;

namespace AlleNo.Extensions
{
    internal struct PooledCharBuffer
    {
        private char[] buffer;
        private int length;

        public int Length
        {
            get { return length; }
            set { length = value; }
        }

        public bool IsReleased
        {
            get { return buffer == null; }
        }

        public char[] RawBuffer
        {
            get { return buffer; }
        }

        public PooledCharBuffer(mafiis<char> pool, int capacity) : this(mafilg.slvnnt(pool, capacity))
        {
        }

        private PooledCharBuffer(char[] initialBuffer)
        {
            buffer = initialBuffer;
            length = maflmq.lhgaqa(1);
        }

        public void Append(mafiis<char> pool, char value)
        {
            // Grows before writing once every slot of the array is used.
            if (length == buffer.Length)
            {
                Grow(pool, maflmq.lhgaqa(0));
            }
            int position = length;
            length = position + maflmq.lhgaqa(0);
            buffer[position] = value;
        }

        public void Append(mafiis<char> pool, char[] source, int start, int count)
        {
            // Grows when the copied characters would reach or pass the end of the array.
            if (length + count >= buffer.Length)
            {
                Grow(pool, count);
            }
            Array.Copy(source, start, buffer, length, count);
            length += count;
        }

        public void Release(mafiis<char> pool)
        {
            if (buffer != null)
            {
                mafilg.slvnnu(pool, buffer);
                // Clearing the field stops a second Release from giving the same array back again
                // and makes IsReleased true.
                buffer = null;
            }
            length = maflmq.lhgaqa(1);
        }

        private void Grow(mafiis<char> pool, int additional)
        {
            char[] newBuffer = mafilg.slvnnt(pool, (length + additional) * maflmq.lhgaqa(5));
            // With no array held there is nothing to copy or give back.
            if (buffer != null)
            {
                // Only the first length characters are meaningful, so only they move to the new
                // array.
                Array.Copy(buffer, newBuffer, length);
                mafilg.slvnnu(pool, buffer);
            }
            buffer = newBuffer;
        }

        public override string ToString()
        {
            return ToString(maflmq.lhgaqa(1), length);
        }

        public string ToString(int start, int count)
        {
            // start and count are array positions; they should stay within Length, since anything
            // past it is leftover array content.
            return new string(buffer, start, count);
        }
    }
}
