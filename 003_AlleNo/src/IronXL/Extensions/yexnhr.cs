/*
 * Writes this value to a writer chosen by its type. A yexngy writer gets a looked-up string with
 * kiqxek. A yexnhm writer gets a 1 byte, then kiqxem unless rbmmov() is true, either whole or
 * element by element. Other writers go to the base class. Both handled paths end with two 1 bytes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;

namespace IronXL.Extensions
{	
	internal sealed  class yexnhr:yexnis
	{
		public yexnhr(bool bes,int a,yexngq b):base(bes, a, b)
		{
		}
		internal override void yubhbt(yexnil srg)
		{
			yexngy h=srg as yexngy;
			if(h != null){
				srg.gryxqi(yexryu.qobowp(1180),kiqxek);
			} else {
				yexnhm k=srg as yexnhm;
				if(k==null){
					base.yubhbt(srg);
					return;
				}
				srg.WriteByte((byte)1);
				if(!rbmmov()){
					if(kiqxel){
						srg.vmtmnc(kiqxem);
					} else {
						IEnumerable a;
						if(kiqxem is yexngw){
							if(kiqxem is yexnhk){
								a = (yexnhk)kiqxem;
							} else {
								a = new yexnhk(((yexngw)kiqxem).epxvhb());
							}
						} else {
							if(kiqxem is yexnha){
								a = (yexnha)kiqxem;
							} else {
								if(kiqxem is yexnhc){
									a = (yexnhc)kiqxem;
								} else {
									// Any other kiqxem type has no enumerable form here, so it
									// throws with that type's name.
									throw yexndh.zki(kiqxem.GetType().Name);
								}
							}
						}
						foreach(yexngq c in a){
							srg.vmtmnc(c);
						}
					}
				}
			}
			srg.WriteByte((byte)1);
			srg.WriteByte((byte)1);
		}
	}

}
