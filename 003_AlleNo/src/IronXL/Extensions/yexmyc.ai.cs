/*
 * Holds six independent string values behind plain read-write properties; nothing validates them,
 * so any may be null. A new instance starts with all six null, or duplicates another instance
 * through the copy constructor.
 */
using System;

namespace IronXL.Extensions
{
	internal sealed class yexmyc
	{
		private string field1;

		private string name;

		private string field3;

		private string field4;

		private string field5;

		private string field6;

		public string voclet
		{
			get
			{
				return this.field1;
			}
			set
			{
				this.field1 = value;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public string vocleu
		{
			get
			{
				return this.field3;
			}
			set
			{
				this.field3 = value;
			}
		}

		public string voclev
		{
			get
			{
				return this.field4;
			}
			set
			{
				this.field4 = value;
			}
		}

		public string voclew
		{
			get
			{
				return this.field5;
			}
			set
			{
				this.field5 = value;
			}
		}

		public string voclex
		{
			get
			{
				return this.field6;
			}
			set
			{
				this.field6 = value;
			}
		}

		public yexmyc()
		{
		}

		/// <summary>
		/// Copies each of the six values from other, and a null other throws ArgumentNullException.
		/// Strings are immutable, so later changes to either instance never affect the other.
		/// </summary>
		public yexmyc(yexmyc other)
		{
			if (other == null)
			{
				throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(68044), yexryu.qobowp(413)));
			}
			this.field1 = other.voclet;
			this.name = other.Name;
			this.field3 = other.vocleu;
			this.field4 = other.voclev;
			this.field5 = other.voclew;
			this.field6 = other.voclex;
		}
	}
}
