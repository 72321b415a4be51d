/*
 * Converts a stored 32-bit count of seconds into a DateTime that is offset from the shared base
 * value qqyopm.mpossl. The nested class's method reads the count from its byte buffer first. It
 * then steps through a state loop whose branches depend on values returned by helper calls, and on
 * some paths it changes the pskjgr and pskjgs fields before returning.
 */
using System;
using System.Runtime.InteropServices;
using NPOI.HSSF.Record;
using Org.BouncyCastle.Math.EC;

namespace AlleNo.Extensions
{
	[Guid("ebc25cf6-9120-4283-b972-0e5520d00004")]
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	[ComVisible(true)]
	internal sealed partial class qqyopm
	{
		private sealed partial class xkghox
		{
			internal DateTime filvsi()
			{
				const int Reset = 0;
				const int Mix = 1;
				const int Reload = 2;
				const int Apply = 3;
				const int Dispatch = 4;
				const int Advance = 5;

				// Reads four bytes at offset pskjgr in the platform's byte order. This happens
				// before any step can change pskjgr, so later changes to that offset do not alter
				// the result.
				int seconds = BitConverter.ToInt32(this.pskjgq, this.pskjgr);
				int outer = 0;
				int inner = 0;
				int key = 0;
				int step = Reset;
				// The only exit from this loop is the return under Dispatch, which is reached only
				// when outer equals -170.
				for (;;)
				{
					switch (step)
					{
					case Reset:
						outer = qqyqih.xvbvsb(119);
						inner = -13;
						step = Mix;
						break;
					case Mix:
						inner ^= qqytdz.bvtfwh(533);
						step = Reload;
						break;
					case Reload:
						key = RefModeRecord.rgowyg(72);
						step = Apply;
						break;
					case Apply:
						key ^= qqytdz.bvtfwh(700);
						// Adding 174 maps key values -174 to -171 onto cases 0 to 3. Any other key
						// sends control back to Reload.
						switch (key + 174)
						{
						case 0:
							switch (inner + 168)
							{
							case 0:
								step = Reset;
								break;
							case 1:
								inner = -15;
								step = Mix;
								break;
							case 2:
								step = Dispatch;
								break;
							case 3:
								step = Advance;
								break;
							default:
								key = ScaleXNegateYPointMap.qvnuju(70);
								step = Apply;
								break;
							}
							break;
						case 1:
							key = -7;
							step = Apply;
							break;
						case 2:
							inner = qqyolu.qpvdgh(101);
							key = -1;
							step = Apply;
							break;
						case 3:
							step = Mix;
							break;
						default:
							step = Reload;
							break;
						}
						break;
					case Dispatch:
						switch (outer)
						{
						case -173:
							outer = -32;
							step = Advance;
							break;
						case -172:
							this.pskjgs -= qqytdz.bvtfwh(7);
							outer = qqyolu.qpvdgh(88);
							step = Advance;
							break;
						case -171:
							this.pskjgr += qqytdz.bvtfwh(7);
							outer = -25;
							step = Advance;
							break;
						case -170:
							// AddSeconds throws ArgumentOutOfRangeException if adding the seconds
							// takes the date outside DateTime's range.
							return qqyopm.mpossl.AddSeconds((double)seconds);
						default:
							inner = qqyolu.qpvdgh(103);
							step = Mix;
							break;
						}
						break;
					case Advance:
						outer ^= qqytdz.bvtfwh(691);
						inner = qqyolu.qpvdgh(101);
						key = -1;
						step = Apply;
						break;
					}
				}
			}
		}

		private delegate T xkghov<T>();
	}
}
