/*
 * Keeps an editable list of entries together with a salt, an optional signer and a cached
 * signature, and turns them into text in one of two encodings or loads them back from text.
 * Entries are added, replaced or removed through pgjdjk and pgjdjl, and each change drops the
 * cached data and signature so they are rebuilt from the current list. pgjdjn signs the serialized
 * entry data and pgjdjo checks that data against the stored signature. Loading hands the text to a
 * converter whose nested resolver forwards any item or signer lookups it receives to the two
 * public events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace IronXL.Extensions
{
    internal sealed class yexnad : yexmwz, yexmwq, yexmwr, yexmxh
    {
        /// <summary>
        /// Entry list that the serializer writes in order; loading replaces the whole list rather
        /// than merging into it.
        /// </summary>
        private System.Collections.Generic.List<yexmwv> _entries;
        /// <summary>
        /// Signer used by pgjdjn and pgjdjo; it may stay null, and those two methods then throw
        /// InvalidOperationException.
        /// </summary>
        private yexmxm _signer;
        private yexmzz _format;
        /// <summary>
        /// Salt handed to every serialization; it is replaced by either salt overload and starts as
        /// a freshly generated value in Initialize.
        /// </summary>
        private byte[] _salt;
        /// <summary>
        /// Last computed or loaded signature; it is reset to null whenever the entry list changes,
        /// because it no longer matches the data.
        /// </summary>
        private byte[] _signature;
        /// <summary>
        /// Cached serialized entry data that GetData reuses until ClearCache, Serialize or a load
        /// replaces it.
        /// </summary>
        private byte[] _data;
        private System.EventHandler<yexmvo> _itemResolving;
        private System.EventHandler<yexmvp> _signerResolving;

        public yexmzz dhninq
        {
            get { return _format; }
            set { _format = value; }
        }

        public event System.EventHandler<yexmvo> xhboqo
        {
            add
            {
                // Lock-free add: combine onto the value just read and publish it only if the field
                // still holds that value; otherwise another thread changed it, so retry with the
                // newer list.
                System.EventHandler<yexmvo> previous;
                System.EventHandler<yexmvo> current = _itemResolving;
                do
                {
                    previous = current;
                    System.EventHandler<yexmvo> combined = (System.EventHandler<yexmvo>)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _itemResolving, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove
            {
                System.EventHandler<yexmvo> previous;
                System.EventHandler<yexmvo> current = _itemResolving;
                do
                {
                    previous = current;
                    // Same compare-and-swap loop as add, so a concurrent add or remove is never
                    // lost.
                    System.EventHandler<yexmvo> remaining = (System.EventHandler<yexmvo>)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _itemResolving, remaining, previous);
                } while ((object)current != (object)previous);
            }
        }

        public event System.EventHandler<yexmvp> xhboqp
        {
            add
            {
                System.EventHandler<yexmvp> previous;
                System.EventHandler<yexmvp> current = _signerResolving;
                do
                {
                    previous = current;
                    System.EventHandler<yexmvp> combined = (System.EventHandler<yexmvp>)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _signerResolving, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove
            {
                System.EventHandler<yexmvp> previous;
                System.EventHandler<yexmvp> current = _signerResolving;
                do
                {
                    previous = current;
                    System.EventHandler<yexmvp> remaining = (System.EventHandler<yexmvp>)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _signerResolving, remaining, previous);
                } while ((object)current != (object)previous);
            }
        }

        public yexnad()
        {
            // A null signer is allowed here; signing and verifying fail until gfciqb is set or a
            // load supplies one.
            Initialize(null);
        }

        public yexnad(yexmxm signer)
        {
            // Unlike the parameterless constructor, this one rejects null so that a signer chosen
            // explicitly is always usable.
            if (signer == null)
                throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81296), yexryu.qobowp(1620)));

            Initialize(signer);
        }

        private void Initialize(yexmxm signer)
        {
            _entries = new System.Collections.Generic.List<yexmwv>();
            _salt = yexnbj.qwjktv(yexnac.lgxjun);
            _signer = signer;
            _format = default(yexmzz);
        }

        public string ycntnm(string format)
        {
            return this.jgpdfu(format);
        }

        private void OnItemResolving(yexmvo args)
        {
            // Copying the field to a local means a handler removed on another thread between the
            // null check and the call cannot cause a null reference.
            System.EventHandler<yexmvo> handler = _itemResolving;
            handler?.Invoke(this, args);
        }

        internal void RaiseItemResolving(yexmvo args)
        {
            OnItemResolving(args);
        }

        private void OnSignerResolving(yexmvp args)
        {
            System.EventHandler<yexmvp> handler = _signerResolving;
            handler?.Invoke(this, args);
        }

        internal void RaiseSignerResolving(yexmvp args)
        {
            OnSignerResolving(args);
        }

        public string jgpdfu(string format)
        {
            if (null == format)
                throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81341), yexryu.qobowp(1621)));

            // An empty format falls back to ToString, which picks the encoding from dhninq instead
            // of from a name.
            if (string.Empty == format)
                return ToString();

            yexnaw formatter;

            // Names are matched case-insensitively by lowering them before comparison; any name
            // other than the two accepted ones throws.
            string formatName = format.ToLowerInvariant();
            if (formatName == yexnkv.crgplb(yexryt.qobowp(81230), yexryu.qobowp(1622)))
                formatter = new yexnau();
            else if (formatName == yexnkv.crgplb(yexryt.qobowp(81243), yexryu.qobowp(1623)))
                formatter = new yexnat();
            else
                throw new System.ArgumentException(yexnkv.crgplb(yexryt.qobowp(81259), yexryu.qobowp(1624)));

            byte[] bytes = Serialize();
            return formatter.qwicjd(bytes);
        }

        public override string ToString()
        {
            byte[] bytes = Serialize();

            // The encoding is chosen from dhninq: yexnat when its integer value equals this
            // computed constant, yexnau for any other value.
            if ((int)dhninq == yexryu.qobowp(0))
                return new yexnat().qwicjd(bytes);

            return new yexnau().qwicjd(bytes);
        }

        public yexmxm gfciqb
        {
            get { return _signer; }
            set { _signer = value; }
        }

        public System.Collections.Generic.IEnumerable<yexmwv> pgjdjm()
        {
            return _entries;
        }

        public void pgjdji(System.IO.Stream stream)
        {
            if (stream == null)
                throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81177), yexryu.qobowp(1625)));

            // Disposing the reader also closes the caller's stream, so the stream cannot be used
            // after loading.
            using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
            {
                this.jgpdfu((System.IO.TextReader)reader);
            }
        }

        public void jgpdfu(System.IO.TextReader reader)
        {
            if (reader == null)
                throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81194), yexryu.qobowp(1626)));
            string xml = reader.ReadToEnd();
            yexnag xmlToBinaryConverter = new yexnag(new yexnad.ConverterResolver(this));
            xmlToBinaryConverter.xcmqhq(xml);
            // Loading replaces the entry list with the converter's result instead of adding to it.
            _entries = new System.Collections.Generic.List<yexmwv>(xmlToBinaryConverter.sbvoal);
            xmlToBinaryConverter.sbvoal = _salt.Length;
            // A signer that is already set is kept; only when none is set is one taken from the
            // converter.
            if (_signer == null)
                _signer = xmlToBinaryConverter.sbvoal;
            _data = xmlToBinaryConverter.sbvoam;
            _signature = xmlToBinaryConverter.sbvoan;
        }

        public void ycntnn(string text)
        {
            yexnag xmlToBinaryConverter = new yexnag(new yexnad.ConverterResolver(this));
            xmlToBinaryConverter.xcmqhq(text);
            xmlToBinaryConverter.sbvoal = _salt.Length;
            _entries = new System.Collections.Generic.List<yexmwv>(xmlToBinaryConverter.sbvoal);
            if (_signer == null)
                _signer = xmlToBinaryConverter.sbvoal;
            _data = xmlToBinaryConverter.sbvoam;
            _signature = xmlToBinaryConverter.sbvoan;
        }

        public void pgjdjj(System.IO.Stream stream)
        {
            if (stream == null)
                throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81207), yexryu.qobowp(1627)));
            // The writer is flushed but not disposed, so the caller's stream is left open after
            // saving.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(stream, System.Text.Encoding.UTF8);
            this.jgpdfu((System.IO.TextWriter)writer);
            writer.Flush();
        }

        public void jgpdfu(System.IO.TextWriter writer)
        {
            if (writer == null)
                throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81088), yexryu.qobowp(1628)));
            writer.Write(ToString());
        }

        public void jgpdfu(int saltLength)
        {
            // Zero is accepted, so an empty salt is a valid choice; only negative lengths throw.
            if (saltLength < 0)
                throw new System.ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(81133), yexryu.qobowp(1629)));
            _salt = yexnbj.qwjktv(saltLength);
        }

        public void jgpdfu(byte[] salt)
        {
            if (salt == null)
                throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81120), yexryu.qobowp(1630)));
            // The array is stored as given without a copy, so later changes made by the caller
            // affect the next serialization.
            _salt = salt;
        }

        public void pgjdjk(yexmwv entry)
        {
            if (entry == null)
                throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81143), yexryu.qobowp(1507)));
            // Add-or-replace: an entry that matches an existing one by equality or by uxnojg
            // overwrites it in place and keeps its position; otherwise it is appended.
            int index = IndexOfEntry(entry);
            if (index != -1)
                _entries[index] = entry;
            else
                _entries.Add(entry);
            // The entry list changed, so any cached data and signature describe old content and
            // must be rebuilt.
            ClearCache();
        }

        public bool pgjdjl(yexmwv entry)
        {
            if (entry == null)
                throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(81053), yexryu.qobowp(115)));
            int index = IndexOfEntry(entry);
            if (index != -1)
            {
                _entries.RemoveAt(index);
                // The cache is cleared only when something was actually removed; a miss leaves
                // data and signature intact and returns false.
                ClearCache();
                return true;
            }
            else
                return false;
        }

        public void pgjdjn()
        {
            yexmxm signer = GetSigner();
            byte[] data = GetData();

            try
            {
                _signature = signer.uunpmz(data);
            }
            catch (System.Exception ex)
            {
                // Any failure from the signer is rethrown as InvalidOperationException with the
                // original exception as its inner exception.
                throw new System.InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(81067), yexryu.qobowp(1631)), ex);
            }
        }

        public bool pgjdjo()
        {
            yexmxm signer = GetSigner();
            byte[] data = GetData();

            // The data is rebuilt if the cache was cleared, and it is compared against whatever
            // signature is currently stored, which may have come from a load or from pgjdjn.
            return signer.uunpna(data, _signature);
        }

        private yexmxm GetSigner()
        {
            if (_signer == null)
                throw new System.InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(81013), yexryu.qobowp(1632)));
            return _signer;
        }

        private void ClearCache()
        {
            _data = null;
            _signature = null;
        }

        private int IndexOfEntry(yexmwv entry)
        {
            if (entry == null)
                return -1;

            // Equality is checked first; the uxnojg scan below runs only when no equal entry
            // exists and the entry has a non-null uxnojg.
            int index = _entries.IndexOf(entry);
            if (index != -1)
                return index;

            if (entry.uxnojg == null)
                return index;

            for (int i = 0; i < _entries.Count; i++)
            {
                // Example: if the entry is not in the list but shares its uxnojg with the item at
                // position 2, the method returns 2, so pgjdjk replaces that item.
                if (_entries[i].uxnojg == entry.uxnojg)
                    return i;
            }

            return index;
        }

        private byte[] GetData()
        {
            if (_data == null)
            {
                // The data is built from the salt, the signer and the entries; the signature is
                // left out, which keeps signing from depending on its own output.
                yexnah writer = new yexnah() { iorswn = _salt, iorswk = gfciqb };
                writer.jwxncz((System.Collections.Generic.IList<yexmwv>)_entries);
                _data = writer.iorswk;
            }
            return _data;
        }

        private byte[] Serialize()
        {
            // Unlike GetData, this includes the current signature and always rebuilds, refreshing
            // _data as a side effect.
            yexnah writer = new yexnah() { iorswn = _salt, iorswm = _signature, iorswk = gfciqb };
            writer.jwxncz((System.Collections.Generic.IList<yexmwv>)_entries);
            _data = writer.iorswk;
            return writer.iorswl;
        }

        /// <summary>
        /// Bridges the converter's name lookups to the owner's events, so loading resolves names
        /// through whatever handlers are attached.
        /// </summary>
        private sealed class ConverterResolver : yexmzs, yexnbt, yexmxk, yexmxj, yexmxi
        {
            private yexnad _owner;

            public ConverterResolver(yexnad owner)
            {
                if (owner == null)
                    throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(78791), yexryu.qobowp(1633)));
                _owner = owner;
            }

            public yexmzr ygepye(string name, string ns)
            {
                // The namespace argument is ignored; lookups go by name alone.
                return this.ygepyf(name);
            }

            public override yexmzr ygepyf(string name)
            {
                yexmvo args = new yexmvo(name);
                _owner.RaiseItemResolving(args);
                // The result is whatever the handlers left in the args; with no subscribers it is
                // the args' initial value.
                return args.pyosrj;
            }

            public override yexmxm ygepyg(string name)
            {
                yexmvp args = new yexmvp(name);
                _owner.RaiseSignerResolving(args);
                // Same pattern for signers: the owner's signer-resolving handlers decide what
                // nhvoah holds when this returns.
                return args.nhvoah;
            }
        }

    }
}
