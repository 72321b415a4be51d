/*
 * Pairs a one-byte record type and an integer id with a zero-filled byte array of fixed size;
 * Buffer hands out that array itself for in-place filling.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class RecordBuffer
    {
        private byte recordType;

        private int recordId;

        private byte[] buffer;

        internal RecordBuffer(byte type, int id, int size)
        {
            recordType = type;
            recordId = id;
            buffer = new byte[size];
        }

        public byte RecordType => recordType;

        public int RecordId => recordId;

        public byte[] Buffer => buffer;
    }
}
