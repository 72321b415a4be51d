/*
 * A mutable record of five strings and a byte array, each exposed through a plain get/set
 * property. The copy constructor gives a second instance that can be changed without affecting the
 * first.
 */
using System;
using System.Security.Cryptography;
namespace IronXL.Extensions
{
	internal sealed class hknzau
	{
		private string firstText;

		private string secondText;

		private string thirdText;

		private string name;

		private string fourthText;

		private byte[] data;

		public string cgxvdu
		{
			get
			{
				return this.firstText;
			}
			set
			{
				this.firstText = value;
			}
		}

		public string cgxvdv
		{
			get
			{
				return this.secondText;
			}
			set
			{
				this.secondText = value;
			}
		}

		public string cgxvdw
		{
			get
			{
				return this.thirdText;
			}
			set
			{
				this.thirdText = value;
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

		public string cgxvdx
		{
			get
			{
				return this.fourthText;
			}
			set
			{
				this.fourthText = value;
			}
		}

		public byte[] cgxvdy
		{
			get
			{
				return this.data;
			}
			set
			{
				this.data = value;
			}
		}

		public hknzau()
		{
		}

		/// <summary>
		/// Throws ArgumentNullException for a null source. The strings are copied by reference,
		/// which is harmless because strings are immutable. The byte array is cloned, so changing
		/// either instance's bytes never affects the other. A null array stays null in the copy.
		/// </summary>
		public hknzau(hknzau other)
		{
			int check = (other != null) ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1);
			if ((check == 0 ? 0 : 1) == 0)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 61661), hkocwy.eudxrm(1396)));
			}
			this.firstText = other.cgxvdu;
			this.secondText = other.cgxvdv;
			this.thirdText = other.cgxvdw;
			this.name = other.Name;
			this.fourthText = other.cgxvdx;
			if (other.cgxvdy != null)
			{
				this.data = ((byte[])other.cgxvdy.Clone());
			}
		}
	}
}
