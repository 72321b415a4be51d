/*
 * Packs integers into byte buffers and hands them to wuyxep, tracks per-slot positions while
 * writing blocks, and keeps a singly linked cache of mafgcv definitions beside the emrsat array.
 * Lookups scan the linked cache before the array, and the array ends at its first null entry.
 * wuyxfk counts matches in both places and then fills a result array, linked nodes first. Static
 * helpers mask shifted bits out of an int, resize arrays by block copy, compare array prefixes and
 * report the assembly's simple name.
 */
using System;
using System.IO;
using System.Globalization;
using System.Reflection;
namespace AlleNo.Extensions
{
	internal sealed partial class mafgcu : IDisposable
	{
		private bool wuyxeq(mafgdb entry)
		{
			// wuyxcr runs before any field is written. Because && short-circuits, the first
			// failing write stops all later ones.
			wuyxcr();
			// The value of tndmfb picks which fields follow and how wide tndmfc is written: cast
			// to long for wuyxew, or to int for wuyxev.
			return wuyxes(entry.tndmfa)
				&& wuyxes(entry.tndmfb)
				&& (entry.tndmfb == maflmq.lhgaqa(367)
					? wuyxes(entry.tndmfd)
						&& wuyxes(entry.tndmfe)
						&& wuyxew((long)entry.tndmfc)
					: wuyxev((int)entry.tndmfc)
						&& wuyxew(maflmq.lhgaqa(1)));
		}

		private bool wuyxer(mafgdk[] items, long count, bool wide)
		{
			bool retval = maflmq.lhgaqa(0) != 0;
			// If count is not above the start index, the body never runs and the initial retval is
			// returned unchanged.
			for (long index = maflmq.lhgaqa(1); index < count; index += maflmq.lhgaqa(0))
			{
				// The first two fields are always written as shorts. wide picks the long or int
				// writer for the last two.
				retval = wuyxes((short)(int)items[index].awfvwn)
					&& wuyxes((short)items[index].awfvwo)
					&& (wide
						? wuyxew(items[index].awfvwp)
							&& wuyxew((long)items[index].awfvwq)
						: wuyxev(items[index].awfvwp)
							&& wuyxev((int)items[index].awfvwq));
				// Returns on the first failed write, so items after the failing one are left
				// unwritten.
				if (!retval)
					return retval;
			}
			return retval;
		}

		private bool wuyxet(long value, bool wide)
		{
			// A false wide truncates value to its low 16 bits through the short cast.
			return wide
				? wuyxew(value)
				: wuyxes((short)value);
		}

		private bool wuyxeu(long value, bool wide)
		{
			// A false wide keeps only the low 32 bits of value.
			return wide
				? wuyxew(value)
				: wuyxev((int)value);
		}

		private bool wuyxev(int value)
		{
			byte[] buffer = new byte[maflmq.lhgaqa(7)];

			// Each slot gets value shifted right by a looked-up amount, and the byte cast keeps
			// the low 8 bits.
			buffer[maflmq.lhgaqa(0)] = (byte)(value >> maflmq.lhgaqa(8));
			buffer[maflmq.lhgaqa(1)] = (byte)value;
			buffer[maflmq.lhgaqa(5)] = (byte)(value >> maflmq.lhgaqa(34));
			buffer[maflmq.lhgaqa(6)] = (byte)(value >> maflmq.lhgaqa(286));

			return wuyxep(buffer, maflmq.lhgaqa(1), maflmq.lhgaqa(7));
		}

		private bool wuyxew(long value)
		{
			byte[] buffer = new byte[maflmq.lhgaqa(8)];

			buffer[maflmq.lhgaqa(0)] = (byte)(value >> maflmq.lhgaqa(8));
			buffer[maflmq.lhgaqa(1)] = (byte)value;
			// This shift amount is looked up through the field emrryw rather than a fixed
			// argument.
			buffer[maflmq.lhgaqa(4)] = (byte)(value >> maflmq.lhgaqa(emrryw));
			buffer[maflmq.lhgaqa(5)] = (byte)(value >> maflmq.lhgaqa(34));
			buffer[maflmq.lhgaqa(7)] = (byte)(value >> maflmq.lhgaqa(28));
			buffer[maflmq.lhgaqa(6)] = (byte)(value >> maflmq.lhgaqa(286));
			buffer[maflmq.lhgaqa(19)] = (byte)(value >> maflmq.lhgaqa(289));
			buffer[maflmq.lhgaqa(20)] = (byte)(value >> maflmq.lhgaqa(31));

			return wuyxep(buffer, maflmq.lhgaqa(1), maflmq.lhgaqa(8));
		}

		private bool wuyxex(int index)
		{
			bool retval;
			// The stored ucgmxu is compared only when wuywzq accepts index.
			if (wuywzq(index))
				retval = (emrrzn.ucgmxu == maflmq.lhgaqa(1));
			else
				retval = maflmq.lhgaqa(1) != 0;

			return retval;
		}

		private bool wuyxez(int slot, byte[] buffer, int offset, long length)
		{
			ulong position = emrrzn.ucgmza[slot];

			// A slot with no recorded position, or a cleared emrsaj, starts a new run.
			if ((position == 0) || (emrsaj == 0))
			{
				// The code seeks back to the recorded position only when that slot holds both a
				// position and a count at least as large as length. Otherwise it records the
				// current position from wuyxdi.
				if ((emrrzn.ucgmzb[slot] != 0)
					&& (emrrzn.ucgmza[slot] != 0)
					&& (emrrzn.ucgmzb[slot] >= (ulong)length))
				{
					if (!wuyxdv((long)emrrzn.ucgmza[slot]))
					{
						/* Problem seeking to the data */
						wuyxiw(this, emrrzy, maflmp.lhgapx(227642), maflmp.lhgapx(227624), new object[] { emrrzo });
						return maflmq.lhgaqa(1) != 0;
					}
				}
				else
				{
					emrrzn.ucgmza[slot] = (ulong)wuyxdi(maflmq.lhgaqa(1), (SeekOrigin)maflmq.lhgaqa(5));
				}

				emrsaj = emrrzn.ucgmza[slot];
				// The per-slot count restarts, so it measures only bytes written since this
				// position was fixed.
				emrrzn.ucgmzb[slot] = (ulong)maflmq.lhgaqa(1);
			}

			if (!wuyxep(buffer, offset, (int)length))
			{
				/* Problem reading the file. */
				wuyxiw(this, emrrzy, maflmp.lhgapx(227642), maflmp.lhgapx(227603), new object[] { emrrzo });
				return maflmq.lhgaqa(1) != 0;
			}

			// Both counters advance by length, so the next call on the same slot continues where
			// this one ended and does not seek again.
			emrsaj += (ulong)length;
			emrrzn.ucgmzb[slot] += (ulong)length;

			return maflmq.lhgaqa(0) != 0;
		}

		internal bool wuyxfa()
		{
			if (emrrzx > maflmq.lhgaqa(1))
			{
				// wuyxkk transforms the buffer in place only when wuywzf rejects ucgmyf and the
				// flag bits in emrrzl are not all set.
				if (!wuywzf(emrrzn.ucgmyf)
					&& ((int)emrrzl & maflmq.lhgaqa(1099)) != maflmq.lhgaqa(1099))
				{
					wuyxkk(emrrzu, emrrzx);
				}

				// wuyxhd chooses which slot receives the buffered emrrzx bytes.
				if (!wuyxez(wuyxhd() ? emrrzq : emrrzp, emrrzu, maflmq.lhgaqa(1), emrrzx))
					return maflmq.lhgaqa(1) != 0;

				// The buffer counters are reset only after a successful write, so a failed flush
				// keeps its data pending.
				emrrzx = maflmq.lhgaqa(1);
				emrrzw = maflmq.lhgaqa(1);
			}
			return maflmq.lhgaqa(0) != 0;
		}

		public static string wuyxfb()
		{
			// InvariantCulture keeps the formatted text the same under every current culture.
			return String.Format(CultureInfo.InvariantCulture, maflmp.lhgapx(222967), wyxyuw);
		}

		public static string wyxyuw
		{
			get
			{
				// FullName is split on one character and the first piece is kept, then that piece
				// is split on another character and its first piece is kept.
				string part = Assembly.GetExecutingAssembly().FullName.Split((char)maflmq.lhgaqa(324))[maflmq.lhgaqa(0)].Split((char)maflmq.lhgaqa(387))[maflmq.lhgaqa(0)];
				return part;
			}
		}

		public static int wuyxfc(int value)
		{
			return value & maflmq.lhgaqa(873);
		}

		public static int wuyxfd(int value)
		{
			// wuyxfd, wuyxfe and wuyxff shift by different looked-up amounts and then apply the
			// same mask as wuyxfc.
			return (value >> maflmq.lhgaqa(8)) & maflmq.lhgaqa(873);
		}

		public static int wuyxfe(int value)
		{
			return (value >> maflmq.lhgaqa(34)) & maflmq.lhgaqa(873);
		}

		public static int wuyxff(int value)
		{
			return (value >> maflmq.lhgaqa(286)) & maflmq.lhgaqa(873);
		}

		/// <summary>
		/// Find the definition for the given instance
		/// </summary>
		/// <param name="instance">The instance to find</param>
		/// <returns>The definition for the given instance, null if it doesn't exist</returns>
		public mafgcv wuyxfg(mafgbx instance)
		{
			// The linked cache is searched first, so a cached definition wins over an array entry
			// for the same instance.
			tuhqud node = emrsau;

			while (node != null)
			{
				if (node.xbhcwx.wnewbg == instance)
					return node.xbhcwx;

				node = node.xbhcww;
			}

			// The scan stops at the first null, so emrsat must contain a null after its last entry
			// or indexing throws IndexOutOfRangeException.
			for (int index = maflmq.lhgaqa(1); emrsat[index] != null; index += maflmq.lhgaqa(0))
			{
				mafgcv definition = emrsat[index];
				if (definition.wnewbg == instance)
					return definition;
			}

			return null;
		}

		/// <summary>
		/// Cache a definition.
		/// </summary>
		/// <param name="cachedDef">the definition to cache</param>
		public void wuyxfh(mafgcv cachedDef)
		{
			if (cachedDef == null) { throw new ArgumentNullException(maflmp.lhgapx(222902)); }

			/* make a new node to insert at the front of the list */
			tuhqud node = new tuhqud();
			node.xbhcwx = cachedDef;
			node.xbhcww = emrsau;
			emrsau = node;
		}

		/// <summary>
		/// Remove a given cache entry
		/// </summary>
		/// <param name="cachedDef">the definition to release</param>
		public void wuyxfi(mafgcv cachedDef)
		{
			if (emrsau == null)
				return;

			// The head has no predecessor to relink, so it is handled before the loop.
			if (emrsau.xbhcwx == cachedDef)
			{
				emrsau = emrsau.xbhcww;
				return;
			}

			tuhqud node = emrsau;
			while (node != null)
			{
				// Only the first node holding cachedDef is unlinked. If none matches, wuyxiw is
				// called to report it.
				if ((node.xbhcww != null) && (node.xbhcww.xbhcwx == cachedDef))
				{
					node.xbhcww = node.xbhcww.xbhcww;
					return;
				}
				node = node.xbhcww;
			}

			wuyxiw(this, maflmq.lhgaqa(1), maflmp.lhgapx(222892), maflmp.lhgapx(222876), new object[] { cachedDef.wnewbh });
		}

		public bool wuyxfj(mafgbx instance)
		{
			mafgcv definition = wuyxfg(instance);
			if (definition == null)
				return maflmq.lhgaqa(1) != 0;

			// Returns one result when instance has no definition, and the other when either uggucj
			// or ugguck is set.
			if (definition.uggucj || definition.ugguck)
				return maflmq.lhgaqa(0) != 0;

			return maflmq.lhgaqa(1) != 0;
		}

		public mafgcv[] wuyxfk()
		{
			int count = maflmq.lhgaqa(1);
			// Both passes must apply wuyxfj in the same way, or the fill loop writes past or short
			// of the counted size.
			for (int index = maflmq.lhgaqa(1); emrsat[index] != null; index += maflmq.lhgaqa(0))
			{
				if (wuyxfj(emrsat[index].wnewbg))
					count += maflmq.lhgaqa(0);
			}

			tuhqud node = emrsau;
			while (node != null)
			{
				count += maflmq.lhgaqa(0);
				node = node.xbhcww;
			}

			/* Allocate the array */
			mafgcv[] result = new mafgcv[count];

			count = maflmq.lhgaqa(1);
			node = emrsau;
			while (node != null)
			{
				result[count] = node.xbhcwx;
				count += maflmq.lhgaqa(0);
				node = node.xbhcww;
			}

			for (int index = maflmq.lhgaqa(1); emrsat[index] != null; index += maflmq.lhgaqa(0))
			{
				if (wuyxfj(emrsat[index].wnewbg))
				{
					result[count] = emrsat[index];
					count += maflmq.lhgaqa(0);
				}
			}

			return result;
		}

		/// <summary>
		/// Copy the given array to the length specified using block copy
		/// </summary>
		public static byte[] wuyxfl(byte[] source, int length)
		{
			byte[] retval;
			byte[] result = new byte[length];

			// A null source yields an all-zero array of the given length. A shorter source leaves
			// the tail zeroed, and a longer one is cut off.
			if (source != null)
				System.Buffer.BlockCopy(source, maflmq.lhgaqa(1), result, maflmq.lhgaqa(1), Math.Min(source.Length, length));

			retval = result;
			return retval;
		}

		/// <summary>
		/// Copy the given array to the length specified using block copy
		/// </summary>
		public static int[] wuyxfm(int[] source, int length)
		{
			int[] retval;
			int[] result = new int[length];
			if (source != null)
				System.Buffer.BlockCopy(source, maflmq.lhgaqa(1), result, maflmq.lhgaqa(1), Math.Min(source.Length, length) * maflmq.lhgaqa(7));

			retval = result;
			return retval;
		}

		/// <summary>
		/// Fast comparison for the first part of an array
		/// </summary>
		/// <param name="primary">one array</param>
		/// <param name="target">another array</param>
		/// <param name="prefSize">length to compare of both arrays</param>
		public static int wuyxfn(short[] primary, short[] target, int prefSize)
		{
			for (int index = maflmq.lhgaqa(1); index < prefSize; index += maflmq.lhgaqa(0))
			{
				short primShort = primary[index];
				short targetShort = target[index];
				// The shorts are promoted to int, so the difference cannot overflow. Its sign
				// gives the order, as a comparer would. Both arrays need at least prefSize
				// elements.
				if (primShort != targetShort)
					return primary[index] - target[index];
			}

			return maflmq.lhgaqa(1);
		}

		public static mafgcu wuyxfo(string hostFileName, string encoding)
		{
			// Passes nulls for the handler and stream arguments.
			return wuywyo(hostFileName, encoding, null, null);
		}

		public static mafgcu wuyxfp(string hostFileName, string encoding, object eventHandler, mafgdc streamMethod)
		{
			return wuywyq(hostFileName, encoding, eventHandler, streamMethod, null, null);
		}

		public void wuyxfq()
		{
			wuyxgc();
			// emrsax is closed last, after wuyxgc and pdypjr have run.
			emrsay.pdypjr(emrrzy);

			if (emrsax != null)
				emrsax.Close();
		}

		public void Dispose()
		{
			wuyxct(maflmq.lhgaqa(0) != 0);
			// Suppressing finalization keeps the finalizer from running cleanup a second time.
			GC.SuppressFinalize(this);
		}

		public int wuyxfr()
		{
			return emrrzn.ucgmzl;
		}

		public int wuyxfs(int index)
		{
			// An out-of-range index returns -1. Casting Tag throws InvalidCastException unless it
			// holds a boxed int.
			if (index < maflmq.lhgaqa(1) || index >= emrrzn.ucgmzl)
				return -1;
			return (int)emrrzn.ucgmzm[index].nksnsl.Tag;
		}
	}
}
