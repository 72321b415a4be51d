/*
 * Provides three kinds of helpers: a byte-to-character encoder, a wrapper that forwards every
 * ILicense member to an inner license, and decompression pieces. maffmd reads a properties header
 * from a byte array, configures a maffmj decoder with it and decodes the rest into a memory
 * stream. maffmf is a circular output window: bytes are appended or copied from earlier positions,
 * and they are flushed to an attached stream when the window fills or when asked. maffme holds a
 * clamping helper and a small state counter with transition methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal sealed class maffmb
    {
        private static readonly char[] hexCharacters;

        private maffmb()
        {
        }

        /// <summary>
        /// Encodes the array from the start index given by maflmq.lhgaqa(1) to its end; mb.Length
        /// is read before dcrrpz's null check, so a null array throws here instead of returning
        /// null.
        /// </summary>
        internal static string dcrrpy(byte[] mb)
        {
            return dcrrpz(mb, (uint)maflmq.lhgaqa(1), (uint)mb.Length);
        }

        /// <summary>
        /// Encodes the bytes from index md up to but not including me, and returns null for a null
        /// array. Each byte fills two consecutive slots of characters, starting at target.
        /// </summary>
        internal static string dcrrpz(byte[] mc, uint md, uint me)
        {
            if (mc == null)
            {
                return null;
            }

            char[] characters = new char[(int)(me - md) * maflmq.lhgaqa(5)];
            uint target = (uint)maflmq.lhgaqa(1);
            for (uint index = md; index < me; index += (uint)maflmq.lhgaqa(0))
            {
                // The first character comes from the masked bits shifted down and the second from
                // the other masked bits. Both values index hexCharacters, so the table must cover
                // every value the masks allow.
                uint digit = (uint)((mc[(int)index] & maflmq.lhgaqa(793)) >> maflmq.lhgaqa(7));
                characters[(int)target] = hexCharacters[(int)digit];
                target += (uint)maflmq.lhgaqa(0);

                digit = (uint)(mc[(int)index] & maflmq.lhgaqa(30));
                characters[(int)target] = hexCharacters[(int)digit];
                target += (uint)maflmq.lhgaqa(0);
            }

            return new string(characters);
        }
    }

    /// <summary>
    /// Every property reads or writes the wrapped license, so changes made through this wrapper act
    /// on the inner object.
    /// </summary>
    internal sealed class maffmc : System.ComponentModel.License, ILicense
    {
        private ILicense innerLicense;

        public maffmc(ILicense license)
        {
            if (license == null)
            {
                // Rejecting null here means innerLicense is never null once construction succeeds.
                throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(83396), maflmq.lhgaqa(1107)));
            }
            this.innerLicense = license;
        }

        ~maffmc()
        {
            // Passing false releases nothing, so the inner license is disposed only through an
            // explicit Dispose call.
            this.Dispose(false);
        }

        public override void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public ICollection<string> Assemblies
        {
            get
            {
                return this.innerLicense.Assemblies;
            }
        }

        public ICollection<string> Components
        {
            get
            {
                return this.innerLicense.Components;
            }
        }

        public DateTime? ExpireDate
        {
            get
            {
                return this.innerLicense.ExpireDate;
            }

            set
            {
                this.innerLicense.ExpireDate = value;
            }
        }

        public DateTime? SupportExpireDate
        {
            get
            {
                return this.innerLicense.SupportExpireDate;
            }

            set
            {
                this.innerLicense.SupportExpireDate = value;
            }
        }

        public ICollection<Feature> Features
        {
            get
            {
                return this.innerLicense.Features;
            }
        }

        public ICollection<Field> Fields
        {
            get
            {
                return this.innerLicense.Fields;
            }
        }

        public string Id
        {
            get
            {
                return this.innerLicense.Id;
            }

            set
            {
                this.innerLicense.Id = value;
            }
        }

        public DateTime? IssueDate
        {
            get
            {
                return this.innerLicense.IssueDate;
            }

            set
            {
                this.innerLicense.IssueDate = value;
            }
        }

        public Licensee Licensee
        {
            get
            {
                return this.innerLicense.Licensee;
            }

            set
            {
                this.innerLicense.Licensee = value;
            }
        }

        public override string LicenseKey
        {
            get
            {
                return this.innerLicense.LicenseKey;
            }
        }

        public Product Product
        {
            get
            {
                return this.innerLicense.Product;
            }

            set
            {
                this.innerLicense.Product = value;
            }
        }

        public ICollection<Restriction> Restrictions
        {
            get
            {
                return this.innerLicense.Restrictions;
            }
        }

        public string Type
        {
            get
            {
                return this.innerLicense.Type;
            }

            set
            {
                this.innerLicense.Type = value;
            }
        }

        /// <summary>
        /// Disposes the inner license only when called from Dispose and only if it implements
        /// IDisposable. Any other holder of that same license object sees it disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.innerLicense is IDisposable)
                {
                    ((IDisposable)this.innerLicense).Dispose();
                }
            }
        }
    }

    internal static class maffmd
    {
        /// <summary>
        /// Treats the start of mi as a properties header for the decoder and the bytes after it as
        /// the encoded body, and returns the decoded bytes.
        /// </summary>
        public static byte[] hnlrap(byte[] mi)
        {
            byte[] properties;
            byte[] result;
            maffmj decoder = new maffmj();
            MemoryStream output = new MemoryStream();
            try
            {
                MemoryStream input = new MemoryStream(mi);
                properties = new byte[maflmq.lhgaqa(4)];
                // Reading the header advances input, so the decoder continues reading from the
                // byte after the header.
                input.Read(properties, maflmq.lhgaqa(1), maflmq.lhgaqa(4));
                decoder.bdoqnk(properties);
                decoder.bdoqnj(input, output, -1L, -1L);
                result = output.ToArray();
            }
            finally
            {
                // ToArray has already copied out result, so disposing output here does not affect
                // the returned bytes.
                if (!(null == output))
                {
                    ((IDisposable)output).Dispose();
                }
            }
            return result;
        }
    }

    internal abstract class maffme
    {
        /// <summary>
        /// Subtracts a fixed offset from mj and returns the difference if it is below a limit, and
        /// otherwise returns a fixed value. The subtraction is cast to unsigned, so a negative
        /// difference wraps to a large value and also takes the fixed value.
        /// </summary>
        public static uint qdfboq(uint mj)
        {
            mj = (uint)((int)mj - maflmq.lhgaqa(5));
            if (mj < (uint)maflmq.lhgaqa(7))
            {
                return mj;
            }
            return (uint)maflmq.lhgaqa(6);
        }

        protected maffme()
        {
        }

        /// <summary>
        /// Holds a single state number: ofkswo resets it, the other void methods move it, and
        /// ofkswt tests it against the threshold that the three two-way setters use.
        /// </summary>
        public struct uvmcde
        {
            public uint pbpblj;

            public void ofkswo()
            {
                pbpblj = (uint)maflmq.lhgaqa(1);
            }

            public void ofkswp()
            {
                // Three bands: values below the first bound reset, middle values step down by one
                // amount, and higher values step down by another.
                if (pbpblj < (uint)maflmq.lhgaqa(7))
                {
                    pbpblj = (uint)maflmq.lhgaqa(1);
                }
                else if (pbpblj < (uint)maflmq.lhgaqa(22))
                {
                    pbpblj -= (uint)maflmq.lhgaqa(6);
                }
                else
                {
                    pbpblj -= (uint)maflmq.lhgaqa(20);
                }
            }

            public void ofkswq()
            {
                // Like the next two setters, jumps to one of two fixed states depending on whether
                // the current state is below the ofkswt threshold.
                pbpblj = (uint)(pbpblj < (uint)maflmq.lhgaqa(19) ? maflmq.lhgaqa(19) : maflmq.lhgaqa(22));
            }

            public void ofkswr()
            {
                pbpblj = (uint)(pbpblj < (uint)maflmq.lhgaqa(19) ? maflmq.lhgaqa(8) : maflmq.lhgaqa(25));
            }

            public void ofksws()
            {
                pbpblj = (uint)(pbpblj < (uint)maflmq.lhgaqa(19) ? maflmq.lhgaqa(26) : maflmq.lhgaqa(25));
            }

            public bool ofkswt()
            {
                return pbpblj < (uint)maflmq.lhgaqa(19);
            }
        }
    }

    /// <summary>
    /// position is the next write slot in buffer, streamPosition marks how much of it has already
    /// been written to stream, and bkumue is reset whenever a fresh stream is attached.
    /// </summary>
    internal sealed class maffmf
    {
        private byte[] buffer;
        private uint position;
        private uint windowSize;
        private uint streamPosition;
        private Stream stream;
        public uint bkumue;

        /// <summary>
        /// Allocates a new buffer only when the size changes, so a repeated size reuses the old
        /// array and its contents. Both positions are reset either way; call this before any
        /// writes.
        /// </summary>
        public void moklrd(uint mk)
        {
            if (windowSize != mk)
            {
                this.buffer = new byte[mk];
            }
            windowSize = mk;
            streamPosition = (uint)maflmq.lhgaqa(1);
            position = (uint)maflmq.lhgaqa(1);
        }

        /// <summary>
        /// Flushes pending bytes to the previous stream before switching. With mm true the
        /// positions are kept, so later copies can still reach into data from before the switch.
        /// </summary>
        public void moklre(Stream ml, bool mm)
        {
            moklrf();
            stream = ml;
            if (!mm)
            {
                position = (uint)maflmq.lhgaqa(1);
                streamPosition = (uint)maflmq.lhgaqa(1);
                bkumue = (uint)maflmq.lhgaqa(1);
            }
        }

        public void moklrf()
        {
            moklrg();
            stream = null;
        }

        public void moklrg()
        {
            // Writes the unflushed span between streamPosition and position. When the window is
            // full, position wraps back so that new bytes overwrite the oldest, and streamPosition
            // follows it.
            uint size = position - streamPosition;
            if (size == 0)
            {
                return;
            }
            stream.Write(this.buffer, (int)streamPosition, (int)size);
            if (position >= windowSize)
            {
                position = (uint)maflmq.lhgaqa(1);
            }
            this.streamPosition = this.position;
        }

        public void moklrh(uint mn, uint mo)
        {
            // Starts mn plus a fixed step behind the write point. If the unsigned subtraction
            // underflows, adding windowSize brings the index back inside buffer.
            uint source = position - mn - (uint)maflmq.lhgaqa(0);
            if (source >= windowSize)
            {
                source += windowSize;
            }
            // Copies one byte at a time, so a distance shorter than the length repeats bytes
            // written earlier in this same loop.
            for (; mo > (uint)maflmq.lhgaqa(1); mo -= (uint)maflmq.lhgaqa(0))
            {
                if (source >= windowSize)
                {
                    source = (uint)maflmq.lhgaqa(1);
                }
                uint target = position;
                position = target + (uint)maflmq.lhgaqa(0);
                uint from = source;
                source = from + (uint)maflmq.lhgaqa(0);
                this.buffer[(int)target] = this.buffer[(int)from];
                // Flushing when full also wraps position, so the next write goes back to the start
                // of buffer instead of past its end.
                if (position >= windowSize)
                {
                    moklrg();
                }
            }
        }

        public void moklri(byte mp)
        {
            uint target = position;
            position = target + (uint)maflmq.lhgaqa(0);
            buffer[(int)target] = mp;
            if (position >= windowSize)
            {
                this.moklrg();
            }
        }

        public byte moklrj(uint mq)
        {
            // Reads the byte mq plus a fixed step back from the write point without moving
            // position, using the same wraparound as moklrh.
            uint index = (uint)((int)(this.position - mq) - maflmq.lhgaqa(0));
            if (index >= this.windowSize)
            {
                index += this.windowSize;
            }
            return this.buffer[(int)index];
        }
    }
}
