/*
 * A mutable record of public fields (numbers, enum-typed values, arrays and a string) whose only
 * member with code is its constructor. The constructor gives some fields starting values taken
 * from fkgozg.fmodpn and cast to each field's type, and sets amgija directly to -1.
 */
namespace AlleNo.Extensions
{
	internal sealed class fkgkbx
	{
		public fkgkbx()
		{
			this.amgiir = (fkgkay)fkgozg.fmodpn(1);
			this.amgiis = (short)fkgozg.fmodpn(0);
			this.amgiiw = (fkgkbn)fkgozg.fmodpn(0);
			this.amgijy = (fkgkbp)fkgozg.fmodpn(0);
			this.amgiiv = (fkgkbi)fkgozg.fmodpn(1);
			this.amgiin = fkgozg.fmodpn(0);
			this.amgiit = (fkgkbm)fkgozg.fmodpn(0);
			this.amgijh = (fkgkbl)fkgozg.fmodpn(5);
			this.amgiiq = fkgozg.fmodpn(0);
			this.amgiji = (fkgkbj)fkgozg.fmodpn(1);
			this.amgiix = (fkgkaz)fkgozg.fmodpn(0);
			// The field initializer has already allocated amgijx, because C# runs initializers
			// before the constructor body. Both indices come from fmodpn, so they must be within
			// that array's length.
			this.amgijx[fkgozg.fmodpn(0)] = (short)fkgozg.fmodpn(5);
			this.amgijx[fkgozg.fmodpn(1)] = (short)fkgozg.fmodpn(5);
			this.amgija = -1;
			// This is true only when fmodpn(0) returns a non-zero value.
			this.amgiju = fkgozg.fmodpn(0) != 0;
			this.amgiiy = (fkgkbh)fkgozg.fmodpn(0);
			this.amgiiu = (fkgkav)fkgozg.fmodpn(1);
			this.amgiiz = (short)fkgozg.fmodpn(0);
		}

		public int[] amgiik = new int[fkgozg.fmodpn(7)];

		public int amgiil;

		public int amgiim;

		public int amgiin;

		public int amgiio;

		public int amgiip;

		public int amgiiq;

		public fkgkay amgiir;

		public short amgiis;

		public fkgkbm amgiit;

		public fkgkav amgiiu;

		public fkgkbi amgiiv;

		public fkgkbn amgiiw;

		public fkgkaz amgiix;

		public fkgkbh amgiiy;

		public short amgiiz;

		public int amgija;

		public ushort amgijb;

		public ushort amgijc;

		public double amgijd;

		public double amgije;

		public float amgijf;

		public float amgijg;

		public fkgkbl amgijh;

		public fkgkbj amgiji;

		public float amgijj;

		public float amgijk;

		public short[] amgijl = new short[fkgozg.fmodpn(5)];

		/// <summary>
		/// Only the outer array is allocated, so each inner short[] starts as null.
		/// </summary>
		public short[][] amgijm = new short[fkgozg.fmodpn(6)][];

		public short[] amgijn = new short[fkgozg.fmodpn(5)];

		public short amgijo;

		/// <summary>
		/// This field has no initializer and the constructor does not set it, so it stays null
		/// until assigned.
		/// </summary>
		public fkgkaw[] amgijp;

		public int amgijq;

		public int amgijr;

		public ulong[] amgijs;

		public ulong[] amgijt;

		public bool amgiju;

		public int amgijv;

		public long[] amgijw;

		public short[] amgijx = new short[fkgozg.fmodpn(5)];

		public fkgkbp amgijy;

		public float[] amgijz;

		public short[][] amgika = new short[fkgozg.fmodpn(6)][];

		public int amgikb;

		public string amgikc;

		public int amgikd;

		public fkgkcj[] amgike;
	}
}
