/*
 * Adapts untyped objects to stream calls and implements a buffer-backed variant of the mafgcv base
 * type. mafgdc casts each argument to Stream and throws ArgumentException when the cast fails.
 * mafgdd sends its three read overrides to ReadBytes and its three write overrides to WriteBytes.
 * Both helpers move bytes through the array, position and count reached through wnewbf, so each
 * call changes what the next one sees.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Each method takes an object so callers need not hold a Stream reference, but only a Stream
    /// gets past the type check.
    /// </summary>
    internal sealed class mafgdc
    {
        public int pdypjo(object source, byte[] buffer, int offset, int count)
        {
            if (!(source is Stream stream))
            {
                throw new ArgumentException("not a stream");
            }
            return stream.Read(buffer, offset, count);
        }

        public void pdypjp(object target, byte[] buffer, int offset, int count)
        {
            if (!(target is Stream stream))
            {
                throw new ArgumentException("not a stream");
            }
            stream.Write(buffer, offset, count);
        }

        public long pdypjq(object source, long offset, SeekOrigin origin)
        {
            // An offset of -1 returns -1 before the type check, so in that case a source that is
            // not a stream is not rejected and no seek happens.
            if (offset == -1)
            {
                return -1;
            }
            if (!(source is Stream stream))
            {
                throw new ArgumentException("not a stream");
            }
            return stream.Seek(offset, origin);
        }

        public void pdypjr(object source)
        {
            if (!(source is Stream stream))
            {
                throw new ArgumentException("not a stream");
            }
            stream.Close();
        }

        public long pdypjs(object source)
        {
            if (!(source is Stream stream))
            {
                throw new ArgumentException("not a stream");
            }
            return stream.Length;
        }
    }

    /// <summary>
    /// Reports every capability flag as true and keeps no fields of its own, so all buffer state it
    /// reads or changes lives in wnewbf.
    /// </summary>
    internal sealed class mafgdd : mafgcv
    {
        public mafgdd(mafgcu state, mafgbx format, string name) : base(state, format, name)
        {
        }

        public override bool vxvpew()
        {
            return true;
        }

        public override bool uggucj
        {
            get
            {
                return true;
            }
        }

        public override bool ugguck
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The kind argument is passed on but neither helper uses it, so the three read overrides
        /// behave the same, as do the three write overrides.
        /// </summary>
        public override bool uwrfsg(byte[] buffer, int offset, int count, short kind)
        {
            return ReadBytes(buffer, offset, count, kind);
        }

        public override bool uwrfsh(byte[] buffer, int offset, int count, short kind)
        {
            return ReadBytes(buffer, offset, count, kind);
        }

        public override bool uwrfsi(byte[] buffer, int offset, int count, short kind)
        {
            return ReadBytes(buffer, offset, count, kind);
        }

        public override bool uwrfsm(byte[] buffer, int offset, int count, short kind)
        {
            return WriteBytes(buffer, offset, count, kind);
        }

        public override bool uwrfsn(byte[] buffer, int offset, int count, short kind)
        {
            return WriteBytes(buffer, offset, count, kind);
        }

        public override bool uwrfso(byte[] buffer, int offset, int count, short kind)
        {
            return WriteBytes(buffer, offset, count, kind);
        }

        /// <summary>
        /// Skips count records of emrrzt bytes each: with count 3 and emrrzt 4, emrrzw moves
        /// forward 12 and emrrzx drops by 12.
        /// </summary>
        public override bool ombjtl(int count)
        {
            wnewbf.emrrzw = wnewbf.emrrzw + count * wnewbf.emrrzt;
            wnewbf.emrrzx = wnewbf.emrrzx - count * wnewbf.emrrzt;
            return true;
        }

        /// <summary>
        /// Copies source into emrrzu in pieces that fit the room before emrrzv. With emrrzv 16,
        /// emrrzx 10 and count 10, the first pass copies 6 and fills the buffer, wuyxfa is called,
        /// and the next pass handles the remaining 4.
        /// </summary>
        private bool WriteBytes(byte[] source, int offset, int count, short kind)
        {
            while (count > 0)
            {
                int chunk = count;
                // Limits the chunk so emrrzx never passes emrrzv.
                if (wnewbf.emrrzx + chunk > wnewbf.emrrzv)
                {
                    chunk = wnewbf.emrrzv - wnewbf.emrrzx;
                }
                System.Buffer.BlockCopy(source, offset, wnewbf.emrrzu, wnewbf.emrrzw, chunk);
                wnewbf.emrrzw += chunk;
                wnewbf.emrrzx += chunk;
                offset += chunk;
                count -= chunk;
                // A full buffer triggers wuyxfa before more bytes are copied, and a false result
                // stops the write with the rest of source uncopied.
                if (wnewbf.emrrzx >= wnewbf.emrrzv && !wnewbf.wuyxfa())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads are all-or-nothing from bytes already held: emrrzx is the count still unread at
        /// emrrzw, and this method never refills it.
        /// </summary>
        private bool ReadBytes(byte[] target, int offset, int count, short kind)
        {
            int available = wnewbf.emrrzx;
            if (available >= count)
            {
                System.Buffer.BlockCopy(wnewbf.emrrzu, wnewbf.emrrzw, target, offset, count);
                wnewbf.emrrzw += count;
                wnewbf.emrrzx -= count;
                return true;
            }
            // When fewer than count bytes remain, nothing is copied and the position and count
            // stay as they were. mafgcu.wuyxiw receives wnewbf and several of its fields, and the
            // caller gets false.
            mafgcu.wuyxiw(wnewbf, wnewbf.emrrzy, wnewbf.emrrzj, maflmp.lhgapx(197608), new object[] { wnewbf.emrrzo });
            return false;
        }
    }
}
