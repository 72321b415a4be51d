/*
 * Forwards requests to the yexnhe given at construction, using the flag and number stored with it.
 * When a is false, sueonc passes the flag and its own stm to gldymj. When a is true, it makes the
 * argument-free call, which is allowed only if the flag is set and otherwise throws IOException.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;

namespace IronXL.Extensions
{	
	internal sealed  class yexnhs : yexnhg,yexnja
	{
		private bool kraapj;
		private int kraapk;
		private yexnhe kraapl;
		internal yexnhs(bool bet,int a,yexnhe b)
		{
			this.kraapj = bet;
			this.kraapk = a;
			this.kraapl = b;
		}
		public int ykojgf
		{
			get
			{
				return this.kraapk;
			}
		}
		public yexnja sueonc(int stm,bool a)
		{
			if(!a){
				return this.kraapl.gldymj(this.kraapj,stm);
			}
			if(this.kraapj){
				return this.kraapl.gldymj();
			} else {
				throw new System.IO.IOException(yexnkv.crgplb(yexryt.qobowp(113573),yexryu.qobowp(2393)));
			}
		}
		public yexngv yiifds()
		{
			try{
				return this.kraapl.zks(this.kraapj,this.kraapk);
			}catch(System.IO.IOException c){
				throw new yexngz(c.Message);
			}
		}
	}

}
