/*
 * Abstract base that holds one record of text, date and enum values with plain get/set properties,
 * plus four collections and a yexnbh that callers fill in place. LicenseKey is left abstract for
 * subclasses. The collections are created in the constructor and exposed only through getters, so
 * their references never change and are never null. Disposal follows the standard pattern: the
 * finalizer calls Dispose(false), Dispose() calls Dispose(true) and suppresses finalization, and
 * the empty Dispose(bool) is the hook subclasses override.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
	internal abstract class yexmuq : yexmwv, IDisposable
	{
		private string primaryText;
		private DateTime? firstDate;
		private DateTime? secondDate;
		private DateTime? thirdDate;
		private string secondaryText;
		private yexmxr category;
		private yexmyc scope;
		private ICollection<string> firstNames;
		private ICollection<string> secondNames;
		private ICollection<yexmwm> entries;
		private ICollection<yexmwn> items;
		private yexnbh components;

		public abstract string LicenseKey { get; }

		public string uxnojg
		{
			get { return primaryText; }
			set { primaryText = value; }
		}

		public string uxnojh
		{
			get { return secondaryText; }
			set { secondaryText = value; }
		}

		public DateTime? uxnoji
		{
			get { return firstDate; }
			set { firstDate = value; }
		}

		public DateTime? uxnojj
		{
			get { return secondDate; }
			set { secondDate = value; }
		}

		public DateTime? uxnojk
		{
			get { return thirdDate; }
			set { thirdDate = value; }
		}

		public yexmxr uxnojl
		{
			get { return category; }
			set { category = value; }
		}

		public yexmyc uxnojm
		{
			get { return scope; }
			set { scope = value; }
		}

		public ICollection<string> uxnojn
		{
			get { return firstNames; }
		}

		public ICollection<string> uxnojo
		{
			get { return secondNames; }
		}

		public ICollection<yexmwm> uxnojp
		{
			get { return entries; }
		}

		public ICollection<yexmwn> uxnojq
		{
			get { return items; }
		}

		/// <summary>
		/// yexnbh is handed out through its ICollection&lt;yexmzr&gt; view, so callers see only
		/// collection members.
		/// </summary>
		public ICollection<yexmzr> uxnojr
		{
			get { return components; }
		}

		/// <summary>
		/// Every getter-only collection is created here, so a subclass constructor can add to them
		/// at once.
		/// </summary>
		protected yexmuq()
		{
			firstNames = new List<string>();
			items = new List<yexmwn>();
			secondNames = new List<string>();
			entries = new List<yexmwm>();
			components = new yexnbh();
		}

		~yexmuq()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// disposing is true only when called from Dispose(), where other managed objects may still
		/// be touched.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
