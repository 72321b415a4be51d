/*
 * Defines an abstract base for objects that carry a fixed pymprv kind, set by a derived type's
 * constructor. Most members are virtual defaults that return false, null, the node itself, or a
 * value converted from pymsha.mckicj; others throw the exception from pympmr.vtibvf until a
 * subclass overrides them. cxscau follows the vxrahg links from node to node until it reaches a
 * kind it does not skip.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace AlleNo.Extensions
{
    internal abstract class pymprt
	{
		/// <summary>
		/// Written once by the constructor; read only through qvlcci.
		/// </summary>
		private readonly pymprv kind;

		private protected pymprt(pymprv kind)
		{
			this.kind = kind;
		}

		public bool qvlcch
		{
			get
			{
				// Reads wtmfku, so in the base class this throws unless a subclass overrides
				// wtmfku.
				return (uint)((int)wtmfku.Attributes & pymsha.mckicj(2189)) > (uint)pymsha.mckicj(1);
			}
		}

		[ExcludeFromCodeCoverage]
		public virtual Type wtmfku
		{
			get
			{
				throw pympmr.vtibvf();
			}
		}

		public pymprv qvlcci
		{
			get
			{
				return kind;
			}
		}

		public virtual pymprt vxrahg
		{
			get
			{
				// A null here ends the chain, but cxscau reads qvlcci on whatever it reaches, so a
				// skipped kind must never return null.
				return null;
			}
		}

		public virtual pympol wtmfkv
		{
			get
			{
				return (pympol)pymsha.mckicj(1);
			}
		}

		public virtual pympnm vxrahf
		{
			get
			{
				return (pympnm)pymsha.mckicj(1);
			}
		}

		public pymprt cxscau(bool skipMatchingKind)
		{
			var current = this;
			for (; ;)
			{
				var currentKind = current.qvlcci;
				// The unsigned cast makes one comparison check a range: kinds below mckicj(3) wrap
				// to large values and fail. Kinds in the range are always skipped.
				if ((uint)((int)currentKind - pymsha.mckicj(3)) <= (uint)pymsha.mckicj(4))
				{
					current = current.vxrahg;
					continue;
				}
				// Kind mckicj(12) is skipped only when skipMatchingKind is true; otherwise it is
				// returned.
				if ((int)currentKind == pymsha.mckicj(12) && skipMatchingKind)
				{
					current = current.vxrahg;
					continue;
				}
				return current;
			}
		}

		public virtual pymprt nyfaop()
		{
			return this;
		}

		public virtual pymprt nyfaop(out bool value)
		{
			// The base reports false and returns this node unchanged.
			value = false;
			return this;
		}

		public virtual bool qvlccp
		{
			get
			{
				return false;
			}
		}

		public virtual bool qvlccq
		{
			get
			{
				return false;
			}
		}

		public virtual bool qvlccr
		{
			get
			{
				return false;
			}
		}

		public virtual bool qvlccs
		{
			get
			{
				return false;
			}
		}

		public virtual bool qvlcct
		{
			get
			{
				return false;
			}
		}

		public virtual bool ubsnnt
		{
			get
			{
				return false;
			}
		}

		public virtual bool qvlccv
		{
			get
			{
				return false;
			}
		}

		public virtual bool qvlccw
		{
			get
			{
				return false;
			}
		}

		public virtual bool qvlccx
		{
			get
			{
				return false;
			}
		}

		[ExcludeFromCodeCoverage]
		public virtual pymprj qvlccy
		{
			get
			{
				throw pympmr.vtibvf();
			}
		}

		public virtual bool rpmwoi()
		{
			return false;
		}

		public virtual bool mclbqs(pympnd node)
		{
			return false;
		}

		public virtual bool qvlccn
		{
			get
			{
				return false;
			}
		}

		[ExcludeFromCodeCoverage]
		public virtual pympnd qvlcco
		{
			get
			{
				throw pympmr.vtibvf();
			}
		}

		public virtual bool qvlccm
		{
			get
			{
				return false;
			}
		}

		public virtual bool wtmfkt
		{
			get
			{
				return false;
			}
		}

		public virtual bool wtmfks
		{
			get
			{
				return false;
			}
		}

		public virtual bool wtmfkr
		{
			get
			{
				return false;
			}
		}

		[ExcludeFromCodeCoverage]
		public virtual pymprj nyfaon()
		{
			return null;
		}
	}
}
