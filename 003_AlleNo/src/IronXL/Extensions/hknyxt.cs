/*
 * Records one named event with a detail string, a count of how many times it was recorded, and
 * when. The constructor rejects a null name or detail. Each lpmfry call bumps the count, stamping
 * firstTime on the first call and overwriting lastTime on every later one, and ifvijr derives the
 * span from the two.
 */
using System;

namespace IronXL.Extensions
{
	internal sealed class hknyxt
	{
		private DateTime firstTime;

		private DateTime? lastTime;

		private string name;

		private string detail;

		private int count;

		public string ifvijm
		{
			set
			{
				name = value;
			}
		}

		public string ifvijn
		{
			get
			{
				return detail;
			}
			set
			{
				detail = value;
			}
		}

		public int ifvijo
		{
			get
			{
				return count;
			}
			set
			{
				count = value;
			}
		}

		public DateTime ifvijp => firstTime;

		public DateTime? ifvijq => lastTime;

		public TimeSpan? ifvijr
		{
			get
			{
				// Null until lpmfry has run at least twice; calls at t and t+5 s give five
				// seconds.
				if (!lastTime.HasValue)
				{
					return null;
				}
				return lastTime.Value - firstTime;
			}
		}

		public hknyxt(string eventName, string eventDetail)
		{
			if (eventName == null)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 59112), hkocwy.eudxrm(934)));
			}
			if (eventDetail == null)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 63099), hkocwy.eudxrm(935)));
			}
			ifvijm = eventName;
			ifvijn = eventDetail;
		}

		public void lpmfry()
		{
			// The count decides which stamp is written, and both stamps are UTC.
			if (ifvijo == 0)
			{
				firstTime = DateTime.UtcNow;
			}
			else
			{
				lastTime = DateTime.UtcNow;
			}
			ifvijo = ifvijo + 1;
		}
	}
}
