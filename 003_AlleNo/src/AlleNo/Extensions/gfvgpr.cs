/*
 * Wraps one entry object of type gfvgoh, gfvgpq or gfvgpp behind a single set of properties that
 * forward to whichever of those types it is. The constructor tries an `as` cast to each type, so a
 * field is null unless the object is of that type. Every property checks zipEntry first, then
 * streamEntry or archiveEntry. For the gfvgpp case a property either throws NotSupportedException,
 * returns null, or reads its own gfvgpp member. The fields are readonly, so the kind of entry is
 * fixed for the wrapper's lifetime.
 */
using System;
using System.IO;
using System.Text;

namespace AlleNo.Extensions
{
	internal sealed class gfvgpr
	{
		private readonly gfvgoh zipEntry;

		private readonly gfvgpq archiveEntry;

		private readonly gfvgpp streamEntry;

		public gfvgoh nmnqlt => zipEntry;

		public gfvgpq nmnqlu => archiveEntry;

		public string Name
		{
			get
			{
				if (zipEntry != null)
				{
					return zipEntry.Name;
				}
				if (streamEntry != null)
				{
					// A gfvgpp entry has no name to forward, so reading Name on it throws instead
					// of returning null.
					throw new NotSupportedException();
				}
				return archiveEntry.Name;
			}
		}

		public string nmnqlv
		{
			get
			{
				if (zipEntry != null)
				{
					return zipEntry.tmcxpr;
				}
				if (streamEntry == null)
				{
					return archiveEntry.xeplrw;
				}
				return streamEntry.oxtppt;
			}
		}

		public gfvgpk nmnqlw
		{
			get
			{
				if (zipEntry != null)
				{
					return zipEntry.tmcxqt;
				}
				if (streamEntry != null)
				{
					throw new NotSupportedException();
				}
				return archiveEntry.xeplsa;
			}
		}

		public int nmnqlx
		{
			get
			{
				if (zipEntry != null)
				{
					return zipEntry.vanjbk;
				}
				if (streamEntry != null)
				{
					throw new NotSupportedException();
				}
				// A gfvgpq entry always reports 1 here without reading anything from the entry.
				return 1;
			}
		}

		public gfvgnn nmnqly
		{
			get
			{
				if (zipEntry != null)
				{
					return zipEntry.tmcxqq;
				}
				if (streamEntry != null)
				{
					// A gfvgpp entry reports null here rather than throwing.
					return null;
				}
				return archiveEntry.xeplsr;
			}
			// When only streamEntry is set, neither branch runs and the assigned value is
			// discarded.
			set
			{
				if (zipEntry != null)
				{
					zipEntry.tmcxqq = value;
				}
				else if (archiveEntry != null)
				{
					archiveEntry.xeplsr = value;
				}
			}
		}

		public long nmnqlz
		{
			get
			{
				if (zipEntry != null)
				{
					return zipEntry.vanjcp;
				}
				return archiveEntry.qtefhn;
			}
		}

		public int nmnqma
		{
			get
			{
				if (zipEntry != null)
				{
					return zipEntry.vanjcq;
				}
				return archiveEntry.qtefho;
			}
		}

		public int nmnqmb
		{
			get
			{
				if (zipEntry != null)
				{
					return zipEntry.vanjbl;
				}
				if (streamEntry == null)
				{
					return archiveEntry.qtefgz;
				}
				return streamEntry.broggj;
			}
		}

		public gfvgnr nmnqmc
		{
			get
			{
				if (zipEntry != null)
				{
					return zipEntry.vanjbn;
				}
				return archiveEntry.qtefha;
			}
		}

		public gfvgpk nmnqmd
		{
			get
			{
				if (zipEntry != null)
				{
					return zipEntry.vanjby;
				}
				return archiveEntry.qtefhf;
			}
		}

		public Encoding nmnqme
		{
			get
			{
				if (zipEntry != null)
				{
					return zipEntry.vanjcd;
				}
				if (archiveEntry == null)
				{
					return null;
				}
				return archiveEntry.qtefhk;
			}
		}

		public Encoding nmnqmf
		{
			get
			{
				if (zipEntry != null)
				{
					// Both branches return static members of the entry types, so the result
					// depends only on which type is wrapped, not on the entry's own data.
					return gfvgoh.vanjdb;
				}
				if (archiveEntry == null)
				{
					return null;
				}
				return gfvgpq.qtefhm;
			}
		}

		public gfvgpl nmnqmg
		{
			get
			{
				if (zipEntry != null)
				{
					return zipEntry.vanjce;
				}
				if (archiveEntry == null)
				{
					// If neither zipEntry nor archiveEntry is set, the property falls back to the
					// fixed gfvgpl.qtefhc value.
					return gfvgpl.qtefhc;
				}
				return archiveEntry.qtefhl;
			}
		}

		public Stream nmnqmh
		{
			get
			{
				if (zipEntry != null)
				{
					return zipEntry.vanjcx;
				}
				return streamEntry.broggl;
			}
		}

		public gfvgpr(object entry)
		{
			zipEntry = entry as gfvgoh;
			archiveEntry = entry as gfvgpq;
			streamEntry = entry as gfvgpp;
		}
	}
}
