/*
 * Base for report sections: it holds the node that a section writes into and an error list that
 * RecordError fills and AddErrorList attaches, while each subclass puts its work in xpecvy.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
	internal abstract class pymnoy : pymnpc
	{
		private pymnqf report;

		private readonly List<pymnqf> errors;

		public List<pymnqf> whqvqc => errors;

		public pymnqf whqvqd => report;

		public pymnoy(pymnqf report)
		{
			this.report = report;
			errors = new List<pymnqf>();
		}

		protected void AddErrorList(pymnqf node)
		{
			// The error entry is added only when at least one error was recorded, so an error-free
			// node carries no empty list.
			if (whqvqc.Count > 0)
			{
				node.fgtwqg(pymoah.vflain(pymsgz.mckicg(119622), pymsha.mckicj(1419)), whqvqc);
			}
		}

		protected void RecordError(Exception exception)
		{
			// Any failure while describing the exception is swallowed, so recording an error
			// cannot throw out of a section.
			try
			{
				whqvqc.Add(pymnqy.rucosa(exception, false, true));
			}
			catch (Exception)
			{
			}
		}

		public abstract void xpecvy();
	}
}
