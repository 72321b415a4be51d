/*
 * Node of a fixed kind whose value is a new instance of the descriptor's type.
 */
using System;
namespace AlleNo.Extensions
{
	internal sealed class fkgltt : fkgltc
	{
		public override object wujjdr
		{
			get
			{
				// Each read builds a new object, so the type needs a public parameterless
				// constructor.
				return Activator.CreateInstance(this.wujjdq.xcsnrj);
			}
		}
		public fkgltt(fkglug descriptor) : base((fkglqt)fkgozg.fmodpn(24), descriptor)
		{
		}
	}
}
