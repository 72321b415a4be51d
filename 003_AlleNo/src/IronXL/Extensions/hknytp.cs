/*
 * Abstract base for license data that subclasses complete by supplying LicenseKey. It holds
 * settable values: two strings, three optional dates, a hknzau and a hknzay. It also holds four
 * lists and a hknzbe collection that the constructor creates and that are exposed through getters
 * only. Disposal follows the standard Dispose and finalizer pattern, with an empty hook for
 * subclasses.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel.Design;
using System.Collections.Generic;

namespace IronXL.Extensions {
	internal abstract class hknytp : hknzas, IDisposable
	{
		private string primaryValue;

		private DateTime? firstDate;

		private DateTime? secondDate;

		private DateTime? thirdDate;

		private string secondaryValue;

		private hknzau category;

		private hknzay restriction;

		private ICollection<string> firstList;

		private ICollection<string> secondList;

		private ICollection<hknzam> thirdList;

		private ICollection<hknzan> fourthList;

		private hknzbe attributes;

		public abstract string LicenseKey {
			get;
		}

		public string xdhnxu {
			get { return primaryValue; }
			set { primaryValue = value; }
		}

		public string xdhnxv {
			get { return secondaryValue; }
			set { secondaryValue = value; }
		}

		public DateTime? xdhnxw {
			get { return firstDate; }
			set { firstDate = value; }
		}

		public DateTime? xdhnxx {
			get { return secondDate; }
			set { secondDate = value; }
		}

		public DateTime? xdhnxy {
			get { return thirdDate; }
			set { thirdDate = value; }
		}

		public hknzau xdhnxz {
			get { return category; }
			set { category = value; }
		}

		public hknzay xdhnya {
			get { return restriction; }
			set { restriction = value; }
		}

		/// <summary>
		/// These collections are never reassigned after construction, so callers change their
		/// contents and never receive null.
		/// </summary>
		public ICollection<string> xdhnyb {
			get { return firstList; }
		}

		public ICollection<string> xdhnyc {
			get { return secondList; }
		}

		public ICollection<hknzam> xdhnyd {
			get { return thirdList; }
		}

		public ICollection<hknzan> xdhnye {
			get { return fourthList; }
		}

		/// <summary>
		/// The hknzbe field is exposed as ICollection&lt;hknyyh&gt;.
		/// </summary>
		public ICollection<hknyyh> xdhnyf {
			get { return attributes; }
		}

		protected hknytp()
		{
			firstList = new List<string>();
			secondList = new List<string>();
			thirdList = new List<hknzam>();
			fourthList = new List<hknzan>();
			attributes = new hknzbe();
		}

		~hknytp()
		{
			// The finalizer passes false, so overrides should touch only unmanaged state in that
			// case.
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			// After an explicit dispose the finalizer is suppressed, so cleanup does not run
			// twice.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Does nothing here; subclasses override it to release their resources.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
