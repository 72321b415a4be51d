/*
 * Keeps a list of entries together with a key and a hashing algorithm, builds a byte map from
 * them, and hashes or verifies that map; it can also write its whole state as text and read it
 * back. Entries are added, replaced or removed through qedfyw and qedfyx, and each such change
 * clears the cached map and hash so they are rebuilt later. qedfyz stores a hash of the map and
 * qedfza checks the map against the stored hash, and both throw when no algorithm is set. Reading
 * parses text with hknyyw, whose callbacks raise the two decoding events so subscribers can supply
 * values and algorithms. Writing runs hknyyx over the current state and encodes its bytes with
 * hknzag or hknzaf.
 */
namespace IronXL.Extensions
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	
	
	/// <summary>
	/// Provides an API for checking data integrity.
	/// </summary>
	internal sealed class hknyyt : hknyvp, hknyvi, hknyvj, hknyvx
	{
		
		/// <summary>
		/// Stores validation entries.
		/// </summary>
		private List<hknzas> entries;
		
		/// <summary>
		/// Stores the hashing algorithm.
		/// </summary>
		private hknywc algorithm;
		
		/// <summary>
		/// Stores the encoding mode of the hash.
		/// </summary>
		private hknyyp encoding;
		
		/// <summary>
		/// Stores the secret key for computing the hash.
		/// </summary>
		private byte[] key;
		
		/// <summary>
		/// Stores the hash.
		/// </summary>
		private byte[] hash;
		
		/// <summary>
		/// Stores the map of integrity for the file.
		/// </summary>
		private byte[] map;
		
		/// <summary>
		/// Represents the <see cref="uytmhl" />
		/// event.
		/// </summary>
		private System.EventHandler<hknyuo> valueDecodingHandler;
		
		/// <summary>
		/// Represents the <see cref="uhnvgp" />
		/// event.
		/// </summary>
		private System.EventHandler<hknyup> algorithmDecodingHandler;
		
		/// <summary>
		/// Gets or sets the encoding used for
		/// serialization of an integrity check file.
		/// </summary>
		/// <value>
		/// Encoding of an integrity check file.
		/// </value>
		public hknyyp ekudli
		{
			get
			{
				return this.encoding;
			}
			set
			{
				this.encoding = value;
			}
		}
		
		/// <summary>
		/// Occurs when a serialized value is decoded.
		/// </summary>
		public event System.EventHandler<hknyuo> uytmhl
		{
			add
			{
				// Lock-free subscribe: combine with a snapshot of the field, publish with
				// CompareExchange, and retry if another thread changed the field in between, so no
				// subscription is lost.
				System.EventHandler<hknyuo> previous;
				System.EventHandler<hknyuo> current = this.valueDecodingHandler;
				do
				{
					previous = current;
					System.EventHandler<hknyuo> combined = ((System.EventHandler<hknyuo>)(System.Delegate.Combine(previous, value)));
					// CompareExchange returns the value it found; if that differs from the
					// snapshot, the loop recombines against the newer list.
					current = System.Threading.Interlocked.CompareExchange(ref this.valueDecodingHandler, combined, previous);
				}
				while ((object)previous != (object)current);
			}
			remove
			{
				// Same retry loop as add, using Delegate.Remove; removing a handler that was never
				// added leaves the list unchanged.
				System.EventHandler<hknyuo> previous;
				System.EventHandler<hknyuo> current = this.valueDecodingHandler;
				do
				{
					previous = current;
					System.EventHandler<hknyuo> remaining = ((System.EventHandler<hknyuo>)(System.Delegate.Remove(previous, value)));
					current = System.Threading.Interlocked.CompareExchange(ref this.valueDecodingHandler, remaining, previous);
				}
				while ((object)previous != (object)current);
			}
		}
		
		/// <summary>
		/// Occurs when a hashing algorithm is decoded.
		/// </summary>
		public event System.EventHandler<hknyup> uhnvgp
		{
			add
			{
				System.EventHandler<hknyup> previous;
				System.EventHandler<hknyup> current = this.algorithmDecodingHandler;
				do
				{
					previous = current;
					System.EventHandler<hknyup> combined = ((System.EventHandler<hknyup>)(System.Delegate.Combine(previous, value)));
					current = System.Threading.Interlocked.CompareExchange(ref this.algorithmDecodingHandler, combined, previous);
				}
				while ((object)previous != (object)current);
			}
			remove
			{
				System.EventHandler<hknyup> previous;
				System.EventHandler<hknyup> current = this.algorithmDecodingHandler;
				do
				{
					previous = current;
					System.EventHandler<hknyup> remaining = ((System.EventHandler<hknyup>)(System.Delegate.Remove(previous, value)));
					current = System.Threading.Interlocked.CompareExchange(ref this.algorithmDecodingHandler, remaining, previous);
				}
				while ((object)previous != (object)current);
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="hknyyt" />
		/// class.
		/// </summary>
		public hknyyt()
		{
			// With a null algorithm, GetAlgorithm throws until icjdqa is set or a parsed text
			// supplies one.
			this.Initialize(null);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="hknyyt" />
		/// class using the specified hashing algorithm.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="algorithm" /> is a null reference. </exception>
		public hknyyt(hknywc algorithm)
		{
			if ((algorithm == null))
			{
				throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 61333), hkocwy.eudxrm(1014)));
			}
			this.Initialize(algorithm);
		}
		
		private void Initialize(hknywc hashAlgorithm)
		{
			this.entries = new List<hknzas>();
			this.encoding = ((hknyyp)(hkocwy.eudxrm(1)));
			// The key comes from hknyzm.qmcenr, the same call deicrf makes with a caller-given
			// size.
			this.key = hknyzm.qmcenr(hknyys.qayoay);
			this.algorithm = hashAlgorithm;
		}
		
		/// <summary>
		/// Pass-through to deicrc.
		/// </summary>
		public string wawcmt(string format)
		{
			return this.deicrc(format);
		}
		
		private void OnValueDecoding(hknyuo args)
		{
			// Copying the handler to a local means a concurrent unsubscribe between the null check
			// and the call cannot leave a null delegate to invoke.
			System.EventHandler<hknyuo> handler = this.valueDecodingHandler;
			if ((handler != null))
			{
				handler(this, args);
			}
		}
		
		/// <summary>
		/// Called by the nested DecodingCallbacks while a parse is running.
		/// </summary>
		internal void RaiseValueDecoding(hknyuo args)
		{
			this.OnValueDecoding(args);
		}
		
		private void OnAlgorithmDecoding(hknyup args)
		{
			System.EventHandler<hknyup> handler = this.algorithmDecodingHandler;
			if ((handler != null))
			{
				handler(this, args);
			}
		}
		
		internal void RaiseAlgorithmDecoding(hknyup args)
		{
			this.OnAlgorithmDecoding(args);
		}
		
		public string deicrc(string format)
		{
			// A null format throws, an empty one falls back to ToString and the ekudli setting,
			// and any other value is lowercased with the invariant culture, so the two accepted
			// names match in any letter case.
			if ((format == null))
			{
				throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 61704), hkocwy.eudxrm(1015)));
			}
			if ((format == string.Empty))
			{
				return this.ToString();
			}
			hknzai encoder = null;
			string normalized = format.ToLowerInvariant();
			if ((normalized == hknzkg.nwhvvs(hkocxb.eudxrw("", 60538), hkocwy.eudxrm(1016))))
			{
				encoder = new hknzag();
			}
			else
			{
				if ((normalized == hknzkg.nwhvvs(hkocxb.eudxrw("", 58779), hkocwy.eudxrm(1017))))
				{
					encoder = new hknzaf();
				}
				else
				{
					// Any format other than the two recognised names is rejected rather than
					// defaulted.
					throw new System.ArgumentException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60921), hkocwy.eudxrm(1018)));
				}
			}
			// Serialize also replaces the cached map as a side effect.
			byte[] data = this.Serialize();
			return encoder.uiroaz(data);
		}
		
		/// <summary>
		/// Serializes the instance to string.
		/// </summary>
		public override string ToString()
		{
			byte[] data = this.Serialize();
			// Only the value matching hkocwy.eudxrm(0) selects hknzaf; every other ekudli value is
			// encoded with hknzag.
			if (((int)(this.ekudli) == hkocwy.eudxrm(0)))
			{
				return new hknzaf().uiroaz(data);
			}
			else
			{
				return new hknzag().uiroaz(data);
			}
		}
		
		/// <summary>
		/// Gets or sets the hashing algorithm.
		/// </summary>
		/// <value>
		/// Hashing algorithm.
		/// </value>
		public hknywc icjdqa
		{
			get
			{
				return this.algorithm;
			}
			set
			{
				this.algorithm = value;
			}
		}
		
		public IEnumerable<hknzas> qedfyy()
		{
			// Returns the internal list itself, not a copy.
			return this.entries;
		}
		
		public void qedfyu(System.IO.Stream stream)
		{
			if ((stream == null))
			{
				throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60936), hkocwy.eudxrm(1019)));
			}
			System.IO.StreamReader reader = new System.IO.StreamReader(stream);
			try
			{
				this.deicrd(reader);
			}
			finally
			{
				// Disposing the StreamReader also closes the stream the caller passed in.
				if ((reader != null))
				{
					((System.IDisposable)(reader)).Dispose();
				}
			}
		}
		
		public void deicrd(System.IO.TextReader reader)
		{
			if ((reader == null))
			{
				throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 61133), hkocwy.eudxrm(1020)));
			}
			// The whole input is read before parsing starts, so the reader is left at its end.
			string text = reader.ReadToEnd();
			hknyyw parser = new hknyyw(new DecodingCallbacks(this));
			// The key length is handed to the parser before yuxufd runs, so parsing uses the
			// current key's size.
			parser.pmnbwe = this.key.Length;
			parser.yuxufd(text);
			// Parsed entries replace the existing list rather than merging with it.
			this.entries = new List<hknzas>(parser.pmnbwf);
			// An algorithm that is already set wins over the one named in the text; the parsed
			// algorithm is used only when none was configured.
			if ((this.algorithm == null))
			{
				this.algorithm = parser.pmnbvz;
			}
			this.map = parser.pmnbwb;
			this.hash = parser.pmnbwc;
		}
		
		/// <summary>
		/// Same steps as deicrd, but on a string already in memory.
		/// </summary>
		public void wawcmu(string text)
		{
			hknyyw parser = new hknyyw(new DecodingCallbacks(this));
			parser.pmnbwe = this.key.Length;
			parser.yuxufd(text);
			this.entries = new List<hknzas>(parser.pmnbwf);
			if ((this.algorithm == null))
			{
				this.algorithm = parser.pmnbvz;
			}
			this.map = parser.pmnbwb;
			this.hash = parser.pmnbwc;
		}
		
		public void qedfyv(System.IO.Stream stream)
		{
			if ((stream == null))
			{
				throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 58700), hkocwy.eudxrm(1021)));
			}
			// The writer is flushed but not disposed, so the caller's stream stays open for
			// further use.
			System.IO.StreamWriter writer = new System.IO.StreamWriter(stream, System.Text.Encoding.UTF8);
			this.deicre(writer);
			writer.Flush();
		}
		
		public void deicre(System.IO.TextWriter writer)
		{
			if ((writer == null))
			{
				throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 57833), hkocwy.eudxrm(1022)));
			}
			writer.Write(this.ToString());
		}
		
		public void deicrf(int keySize)
		{
			// Sizes below hkocwy.eudxrm(1) are rejected; only the key is replaced, and the cached
			// map and hash are left as they are.
			if ((keySize < hkocwy.eudxrm(1)))
			{
				throw new System.ArgumentOutOfRangeException(hknzkg.nwhvvs(hkocxb.eudxrw("", 61952), hkocwy.eudxrm(1023)));
			}
			this.key = hknyzm.qmcenr(keySize);
		}
		
		public void deicrg(byte[] keyBytes)
		{
			if ((keyBytes == null))
			{
				throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60502), hkocwy.eudxrm(1024)));
			}
			// Stores the caller's array reference as given.
			this.key = keyBytes;
		}
		
		public void qedfyw(hknzas entry)
		{
			if ((entry == null))
			{
				throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 63303), hkocwy.eudxrm(1025)));
			}
			// Upsert: an entry that IndexOfEntry finds by equality or by name is overwritten in
			// place, keeping its position; otherwise it is appended.
			int index = this.IndexOfEntry(entry);
			if ((index != -1))
			{
				this.entries[index] = entry;
			}
			else
			{
				this.entries.Add(entry);
			}
			// Any change to the entries drops the cached map and hash, so qedfyz must run again
			// before qedfza can match.
			this.Invalidate();
		}
		
		public bool qedfyx(hknzas entry)
		{
			if ((entry == null))
			{
				throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 62903), hkocwy.eudxrm(1026)));
			}
			int index = this.IndexOfEntry(entry);
			// When nothing matches, the list and cached values stay untouched and false is
			// returned.
			if ((index == -1))
			{
				return false;
			}
			this.entries.RemoveAt(index);
			this.Invalidate();
			return true;
		}
		
		public void qedfyz()
		{
			hknywc hashAlgorithm = this.GetAlgorithm();
			byte[] data = this.GetMap();
			// Any failure inside yajcoq surfaces as InvalidOperationException with the original
			// exception kept as its inner exception.
			try
			{
				this.hash = hashAlgorithm.yajcoq(data);
			}
			catch (System.Exception ex)
			{
				throw new System.InvalidOperationException(hknzkg.nwhvvs(hkocxb.eudxrw("", 63429), hkocwy.eudxrm(1027)), ex);
			}
		}
		
		public bool qedfza()
		{
			hknywc hashAlgorithm = this.GetAlgorithm();
			byte[] data = this.GetMap();
			// After an add or remove, hash is null until qedfyz runs, and that null is passed to
			// yajcor as it is.
			return hashAlgorithm.yajcor(data, this.hash);
		}
		
		private hknywc GetAlgorithm()
		{
			if ((this.algorithm == null))
			{
				throw new System.InvalidOperationException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60723), hkocwy.eudxrm(1028)));
			}
			else
			{
				return this.algorithm;
			}
		}
		
		private void Invalidate()
		{
			this.map = null;
			this.hash = null;
		}
		
		/// <summary>
		/// Looks first by List.IndexOf and then by xdhnxu name. For example, with entries [A] where
		/// A and a new B share one name but are not equal, IndexOf gives -1, the name loop finds 0,
		/// and qedfyw then replaces A with B.
		/// </summary>
		private int IndexOfEntry(hknzas entry)
		{
			if ((entry == null))
			{
				return -1;
			}
			int index = this.entries.IndexOf(entry);
			if ((index != -1))
			{
				return index;
			}
			string name = entry.xdhnxu;
			// An entry without a name can only be found by equality.
			if ((name == null))
			{
				return index;
			}
			for (int i = 0; (i < this.entries.Count); i += hkocwy.eudxrm(0))
			{
				if ((this.entries[i].xdhnxu == entry.xdhnxu))
				{
					return i;
				}
			}
			return index;
		}
		
		/// <summary>
		/// Builds the map only when none is cached, from the key and algorithm but without the
		/// hash, unlike Serialize.
		/// </summary>
		private byte[] GetMap()
		{
			if ((this.map == null))
			{
				hknyyx builder = new hknyyx
				{
					qvgpcu = this.key,
					qvgpcv = this.icjdqa
				};
				builder.ftrwjz(this.entries);
				this.map = builder.qvgpcr;
			}
			return this.map;
		}
		
		/// <summary>
		/// Always rebuilds from the current entries, key, hash and algorithm; qvgpcr becomes the
		/// cached map and qvgpcs is returned as the serialized bytes.
		/// </summary>
		private byte[] Serialize()
		{
			hknyyx builder = new hknyyx()
			{
				qvgpcu = this.key,
				qvgpct = this.hash,
				qvgpcv = this.icjdqa
			};
			builder.ftrwjz(this.entries);
			this.map = builder.qvgpcr;
			return builder.qvgpcs;
		}
		
		/// <summary>
		/// Passed to the parser so that decoding requests are routed to the owner's events.
		/// </summary>
		private sealed class DecodingCallbacks : hknyyi, hknyzw, hknywa, hknyvz, hknyvy
		{
			
			private hknyyt owner;
			
			public DecodingCallbacks(hknyyt owner)
			{
				if ((owner == null))
				{
					throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 63430), hkocwy.eudxrm(1029)));
				}
				this.owner = owner;
			}
			
			public hknyyh xlqdri(string name, string value)
			{
				// The value argument is ignored; only the name is forwarded to the single-argument
				// overload.
				return this.xlqdri(name);
			}
			
			public override hknyyh xlqdrl(string text)
			{
				// Handlers set their answer on the args object, and whatever rckjsw holds after
				// all handlers have run is returned to the parser.
				hknyuo args = new hknyuo(text);
				this.owner.RaiseValueDecoding(args);
				return args.rckjsw;
			}
			
			public override hknywc xlqdrm(string text)
			{
				// Same pattern for algorithms: the parser receives whatever oxpsfs holds once the
				// event handlers have returned.
				hknyup args = new hknyup(text);
				this.owner.RaiseAlgorithmDecoding(args);
				return args.oxpsfs;
			}
		}
	}
}
