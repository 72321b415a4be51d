using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class tvelac
    {
        internal static bool nfwiyn(ulong seed,string key,tvelgg context,out string message)
        {
            int hash=default;
            message=null;
            seed%=(ulong)(long)tvelid.vlqgvg(584);
            int state=IronXL.WorkSheet.odpxkg(55);
            bool mixed=false;
            bool settled=false;
            while(!settled)
            {
                state^=tvelid.vlqgvg(45);
                switch(state)
                {
                    case -86:
                    {
                        if(seed%(ulong)(long)tvelid.vlqgvg(444)>=(ulong)(long)tvelid.vlqgvg(49))
                        {
                            settled=true;
                        }
                        else
                        {
                            state=-8;
                        }
                        break;
                    }
                    case -85:
                    {
                        if(seed>=(ulong)(long)tvelid.vlqgvg(585))
                        {
                            return tvelad.inqrpe(seed,key,context,out message);
                        }
                        state=IronXL.WorkSheet.odpxkg(51);
                        break;
                    }
                    case -84:
                    {
                        state=-7;
                        break;
                    }
                    case -83:
                    {
                        mixed=true;
                        settled=true;
                        break;
                    }
                    default:
                    {
                        state=IronXL.WorkSheet.odpxkg(55);
                        break;
                    }
                }
            }
            if(mixed)
            {
                seed^=(ulong)tvelid.vlqgvg(586);
            }
            ulong number=seed%(ulong)(long)tvelid.vlqgvg(587);
            int step=IronXL.WorkSheet.odpxkg(57);
            while(true)
            {
                step^=tvelid.vlqgvg(27);
                switch(step)
                {
                    case -88:
                    {
                        message=string.Format(tvelic.vlqgvd(672),seed);
                        step=-10;
                        break;
                    }
                    case -87:
                    {
                        hash=number.ToString(tvelic.vlqgvd(7507)).GetHashCode();
                        step=-15;
                        break;
                    }
                    case -86:
                    {
                        step=-16;
                        break;
                    }
                    case -85:
                    {
                        if(((IEnumerable<char>)(hash.ToString()+tvelic.vlqgvd(7517)).ToArray()).Count()>=tvelid.vlqgvg(6))
                        {
                            return tvelad.inqrpe(seed,key,context,out message);
                        }
                        step=-14;
                        break;
                    }
                    case -84:
                    {
                        message.Substring((int)tvelid.vlqgvg(0), message.Length-(int)tvelid.vlqgvg(1));
                        step=-9;
                        break;
                    }
                    case -83:
                    {
                        return tvelid.vlqgvg(0)!=0;
                    }
                    default:
                    {
                        step=IronXL.WorkSheet.odpxkg(57);
                        break;
                    }
                }
            }
        }
    }
    internal static class tvelad
    {
        internal static bool inqrpe(ulong seed,string key,tvelgg context,out string message)
        {
            int hash=default;
            message=null;
            seed%=(ulong)(long)tvelid.vlqgvg(588);
            int state=System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
            bool mixed=false;
            bool settled=false;
            while(!settled)
            {
                state^=tvelid.vlqgvg(45);
                switch(state)
                {
                    case -93:
                    {
                        if(seed%(ulong)(long)tvelid.vlqgvg(537)>=(ulong)(long)tvelid.vlqgvg(8))
                        {
                            settled=true;
                        }
                        else
                        {
                            state=-13;
                        }
                        break;
                    }
                    case -92:
                    {
                        if(seed>=(ulong)(long)tvelid.vlqgvg(589))
                        {
                            return tvelae.uarilx(seed,key,context,out message);
                        }
                        state=tvekvf.hhxiko(61);
                        break;
                    }
                    case -91:
                    {
                        state=-16;
                        break;
                    }
                    case -90:
                    {
                        mixed=true;
                        settled=true;
                        break;
                    }
                    default:
                    {
                        state=System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                        break;
                    }
                }
            }
            if(mixed)
            {
                seed^=(ulong)tvelid.vlqgvg(590);
            }
            ulong number=seed%(ulong)(long)tvelid.vlqgvg(459);
            int step=System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
            while(true)
            {
                step^=tvelid.vlqgvg(22);
                switch(step)
                {
                    case -89:
                    {
                        message=string.Format(tvelic.vlqgvd(7549),seed);
                        step=-16;
                        break;
                    }
                    case -88:
                    {
                        message.Substring((int)tvelid.vlqgvg(0), message.Length-(int)tvelid.vlqgvg(1));
                        step=tvekvf.hhxiko(62);
                        break;
                    }
                    case -87:
                    {
                        hash=number.ToString(tvelic.vlqgvd(7533)).GetHashCode();
                        step=-14;
                        break;
                    }
                    case -86:
                    {
                        if(((IEnumerable<char>)(hash.ToString()+tvelic.vlqgvd(7535)).ToArray()).Count()>=tvelid.vlqgvg(6))
                        {
                            return tvelae.uarilx(seed,key,context,out message);
                        }
                        step=-1;
                        break;
                    }
                    case -85:
                    {
                        step=-13;
                        break;
                    }
                    case -84:
                    {
                        return tvelid.vlqgvg(0)!=0;
                    }
                    default:
                    {
                        step=System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                        break;
                    }
                }
            }
        }
    }
    internal static class tvelae
    {
        internal static bool uarilx(ulong seed,string key,tvelgg context,out string message)
        {
            int hash=default;
            message=null;
            seed%=(ulong)(long)tvelid.vlqgvg(591);
            int state=tvekvf.hhxiko(61);
            bool mixed=false;
            bool settled=false;
            while(!settled)
            {
                state^=tvelid.vlqgvg(37);
                switch(state)
                {
                    case -88:
                    {
                        if(seed>=(ulong)(long)tvelid.vlqgvg(592))
                        {
                            return tvelaf.wvinjl(seed,key,context,out message);
                        }
                        state=-9;
                        break;
                    }
                    case -87:
                    {
                        if(seed%(ulong)(long)tvelid.vlqgvg(60)>=(ulong)(long)tvelid.vlqgvg(49))
                        {
                            settled=true;
                        }
                        else
                        {
                            state=-11;
                        }
                        break;
                    }
                    case -86:
                    {
                        state=tvekvf.hhxiko(62);
                        break;
                    }
                    case -85:
                    {
                        mixed=true;
                        settled=true;
                        break;
                    }
                    default:
                    {
                        state=tvekvf.hhxiko(61);
                        break;
                    }
                }
            }
            if(mixed)
            {
                seed^=(ulong)tvelid.vlqgvg(593);
            }
            ulong number=seed%(ulong)(long)tvelid.vlqgvg(594);
            int step=tvekvf.hhxiko(59);
            while(true)
            {
                step^=tvelid.vlqgvg(1081);
                switch(step)
                {
                    case -91:
                    {
                        if(((IEnumerable<char>)(hash.ToString()+tvelic.vlqgvd(7438)).ToArray()).Count()>=tvelid.vlqgvg(6))
                        {
                            return tvelaf.wvinjl(seed,key,context,out message);
                        }
                        step=-3;
                        break;
                    }
                    case -90:
                    {
                        message=string.Format(tvelic.vlqgvd(7478),seed);
                        step=tvekvf.hhxiko(63);
                        break;
                    }
                    case -89:
                    {
                        hash=number.ToString(tvelic.vlqgvd(7457)).GetHashCode();
                        step=-2;
                        break;
                    }
                    case -88:
                    {
                        step=-13;
                        break;
                    }
                    case -87:
                    {
                        message.Substring((int)tvelid.vlqgvg(0), message.Length-(int)tvelid.vlqgvg(1));
                        step=-15;
                        break;
                    }
                    case -86:
                    {
                        return tvelid.vlqgvg(0)!=0;
                    }
                    default:
                    {
                        step=tvekvf.hhxiko(59);
                        break;
                    }
                }
            }
        }
    }
    internal static class tvelaf
    {
        internal static bool wvinjl(ulong seed,string key,tvelgg context,out string message)
        {
            int hash=default;
            message=null;
            seed%=(ulong)(long)tvelid.vlqgvg(595);
            int state=tvelid.vlqgvg(50);
            bool mixed=false;
            bool settled=false;
            while(!settled)
            {
                state^=tvelid.vlqgvg(1080);
                switch(state)
                {
                    case 85:
                    {
                        if(seed%(ulong)(long)tvelid.vlqgvg(597)>=(ulong)(long)tvelid.vlqgvg(7))
                        {
                            settled=true;
                        }
                        else
                        {
                            state=1;
                        }
                        break;
                    }
                    case 86:
                    {
                        state=15;
                        break;
                    }
                    case 87:
                    {
                        if(seed>=(ulong)(long)tvelid.vlqgvg(596))
                        {
                            return tvelag.fnstko(seed,key,context,out message);
                        }
                        state=12;
                        break;
                    }
                    case 88:
                    {
                        mixed=true;
                        settled=true;
                        break;
                    }
                    default:
                    {
                        state=tvelid.vlqgvg(50);
                        break;
                    }
                }
            }
            if(mixed)
            {
                seed^=(ulong)tvelid.vlqgvg(598);
            }
            ulong number=seed%(ulong)(long)tvelid.vlqgvg(599);
            int step=tvekvf.hhxiko(60);
            while(true)
            {
                step^=tvelid.vlqgvg(45);
                switch(step)
                {
                    case -87:
                    {
                        if(((IEnumerable<char>)(hash.ToString()+tvelic.vlqgvd(7642)).ToArray()).Count()>=tvelid.vlqgvg(6))
                        {
                            return tvelag.fnstko(seed,key,context,out message);
                        }
                        step=-1;
                        break;
                    }
                    case -86:
                    {
                        message=string.Format(tvelic.vlqgvd(7619),seed);
                        step=-7;
                        break;
                    }
                    case -85:
                    {
                        step=IronXL.WorkSheet.odpxkg(55);
                        break;
                    }
                    case -84:
                    {
                        message.Substring((int)tvelid.vlqgvg(0), message.Length-(int)tvelid.vlqgvg(1));
                        step=-5;
                        break;
                    }
                    case -83:
                    {
                        hash=number.ToString(tvelic.vlqgvd(7666)).GetHashCode();
                        step=-4;
                        break;
                    }
                    case -82:
                    {
                        return tvelid.vlqgvg(0)!=0;
                    }
                    default:
                    {
                        step=tvekvf.hhxiko(60);
                        break;
                    }
                }
            }
        }
    }
    internal static class tvelag
    {
        internal static bool fnstko(ulong seed,string key,tvelgg context,out string message)
        {
            int hash=default;
            message=null;
            seed%=(ulong)(long)tvelid.vlqgvg(600);
            int state=tvekvf.hhxiko(63);
            bool mixed=false;
            bool settled=false;
            while(!settled)
            {
                state^=tvelid.vlqgvg(492);
                switch(state)
                {
                    case -91:
                    {
                        if(seed>=(ulong)(long)tvelid.vlqgvg(601))
                        {
                            return tvelah.lnkuyo(seed,key,context,out message);
                        }
                        state=-15;
                        break;
                    }
                    case -90:
                    {
                        if(seed%(ulong)(long)tvelid.vlqgvg(602)>=(ulong)(long)tvelid.vlqgvg(5))
                        {
                            settled=true;
                        }
                        else
                        {
                            state=IronXL.WorkSheet.odpxkg(51);
                        }
                        break;
                    }
                    case -89:
                    {
                        state=-16;
                        break;
                    }
                    case -88:
                    {
                        mixed=true;
                        settled=true;
                        break;
                    }
                    default:
                    {
                        state=tvekvf.hhxiko(63);
                        break;
                    }
                }
            }
            if(mixed)
            {
                seed^=(ulong)tvelid.vlqgvg(603);
            }
            ulong number=seed%(ulong)(long)tvelid.vlqgvg(324);
            int step=tvekvf.hhxiko(69);
            while(true)
            {
                step^=tvelid.vlqgvg(1080);
                switch(step)
                {
                    case -94:
                    {
                        message=string.Format(tvelic.vlqgvd(7569),seed);
                        step=-6;
                        break;
                    }
                    case -93:
                    {
                        message.Substring((int)tvelid.vlqgvg(0), message.Length-(int)tvelid.vlqgvg(1));
                        step=-2;
                        break;
                    }
                    case -92:
                    {
                        hash=number.ToString(tvelic.vlqgvd(7552)).GetHashCode();
                        step=-1;
                        break;
                    }
                    case -91:
                    {
                        step=-4;
                        break;
                    }
                    case -90:
                    {
                        if(((IEnumerable<char>)(hash.ToString()+tvelic.vlqgvd(7554)).ToArray()).Count()>=tvelid.vlqgvg(6))
                        {
                            return tvelah.lnkuyo(seed,key,context,out message);
                        }
                        step=IronXL.WorkSheet.odpxkg(49);
                        break;
                    }
                    case -89:
                    {
                        return tvelid.vlqgvg(0)!=0;
                    }
                    default:
                    {
                        step=tvekvf.hhxiko(69);
                        break;
                    }
                }
            }
        }
    }
    internal static class tvelah
    {
        internal static bool lnkuyo(ulong seed,string key,tvelgg context,out string message)
        {
            int hash=default;
            message=null;
            seed%=(ulong)(long)tvelid.vlqgvg(604);
            int state=tvekvf.hhxiko(63);
            bool mixed=false;
            bool settled=false;
            while(!settled)
            {
                state^=tvelid.vlqgvg(492);
                switch(state)
                {
                    case -93:
                    {
                        state=-12;
                        break;
                    }
                    case -92:
                    {
                        if(seed%(ulong)(long)tvelid.vlqgvg(606)>=(ulong)(long)tvelid.vlqgvg(7))
                        {
                            settled=true;
                        }
                        else
                        {
                            state=-15;
                        }
                        break;
                    }
                    case -91:
                    {
                        if(seed>=(ulong)(long)tvelid.vlqgvg(605))
                        {
                            return tvelai.hracgl(seed,key,context,out message);
                        }
                        state=-13;
                        break;
                    }
                    case -90:
                    {
                        mixed=true;
                        settled=true;
                        break;
                    }
                    default:
                    {
                        state=tvekvf.hhxiko(63);
                        break;
                    }
                }
            }
            if(mixed)
            {
                seed^=(ulong)tvelid.vlqgvg(607);
            }
            ulong number=seed%(ulong)(long)tvelid.vlqgvg(608);
            int step=tvekvf.hhxiko(62);
            while(true)
            {
                step^=tvelid.vlqgvg(1082);
                switch(step)
                {
                    case -87:
                    {
                        hash=number.ToString(tvelic.vlqgvd(898)).GetHashCode();
                        step=-10;
                        break;
                    }
                    case -86:
                    {
                        message=string.Format(tvelic.vlqgvd(908),seed);
                        step=-16;
                        break;
                    }
                    case -85:
                    {
                        if(((IEnumerable<char>)(hash.ToString()+tvelic.vlqgvd(959)).ToArray()).Count()>=tvelid.vlqgvg(6))
                        {
                            return tvelai.hracgl(seed,key,context,out message);
                        }
                        step=-9;
                        break;
                    }
                    case -84:
                    {
                        step=System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                        break;
                    }
                    case -83:
                    {
                        message.Substring((int)tvelid.vlqgvg(0), message.Length-(int)tvelid.vlqgvg(1));
                        step=-13;
                        break;
                    }
                    case -82:
                    {
                        return tvelid.vlqgvg(0)!=0;
                    }
                    default:
                    {
                        step=tvekvf.hhxiko(62);
                        break;
                    }
                }
            }
        }
    }
    internal static class tvelai
    {
        internal static bool hracgl(ulong seed,string key,tvelgg context,out string message)
        {
            int hash=default;
            message=null;
            seed%=(ulong)(long)tvelid.vlqgvg(609);
            int state=IronXL.RangeAddress.kusdaz(85);
            bool mixed=false;
            bool settled=false;
            while(!settled)
            {
                state^=tvelid.vlqgvg(1080);
                switch(state)
                {
                    case -88:
                    {
                        if(seed%(ulong)(long)tvelid.vlqgvg(611)>=(ulong)(long)tvelid.vlqgvg(5))
                        {
                            settled=true;
                        }
                        else
                        {
                            state=-14;
                        }
                        break;
                    }
                    case -87:
                    {
                        if(seed>=(ulong)(long)tvelid.vlqgvg(610))
                        {
                            return tvelaj.rfyist(seed,key,context,out message);
                        }
                        state=-15;
                        break;
                    }
                    case -86:
                    {
                        state=-13;
                        break;
                    }
                    case -85:
                    {
                        mixed=true;
                        settled=true;
                        break;
                    }
                    default:
                    {
                        state=IronXL.RangeAddress.kusdaz(85);
                        break;
                    }
                }
            }
            if(mixed)
            {
                seed^=(ulong)tvelid.vlqgvg(612);
            }
            ulong number=seed%(ulong)(long)tvelid.vlqgvg(613);
            int step=tvelid.vlqgvg(30);
            while(true)
            {
                step^=tvelid.vlqgvg(38);
                switch(step)
                {
                    case 89:
                    {
                        message.Substring((int)tvelid.vlqgvg(0), message.Length-(int)tvelid.vlqgvg(1));
                        step=2;
                        break;
                    }
                    case 90:
                    {
                        step=6;
                        break;
                    }
                    case 91:
                    {
                        hash=number.ToString(tvelic.vlqgvd(595)).GetHashCode();
                        step=1;
                        break;
                    }
                    case 92:
                    {
                        message=string.Format(tvelic.vlqgvd(590),seed);
                        step=tvelid.vlqgvg(8);
                        break;
                    }
                    case 93:
                    {
                        if(((IEnumerable<char>)(hash.ToString()+tvelic.vlqgvd(632)).ToArray()).Count()>=tvelid.vlqgvg(6))
                        {
                            return tvelaj.rfyist(seed,key,context,out message);
                        }
                        step=0;
                        break;
                    }
                    case 94:
                    {
                        return tvelid.vlqgvg(0)!=0;
                    }
                    default:
                    {
                        step=tvelid.vlqgvg(30);
                        break;
                    }
                }
            }
        }
    }
    internal static class tvelaj
    {
        internal static bool rfyist(ulong seed,string key,tvelgg context,out string message)
        {
            int hash=default;
            message=null;
            seed%=(ulong)(long)tvelid.vlqgvg(614);
            int state=tvelid.vlqgvg(8);
            bool mixed=false;
            bool settled=false;
            while(!settled)
            {
                state^=tvelid.vlqgvg(27);
                switch(state)
                {
                    case 93:
                    {
                        if(seed%(ulong)(long)tvelid.vlqgvg(317)>=(ulong)(long)tvelid.vlqgvg(4))
                        {
                            settled=true;
                        }
                        else
                        {
                            state=58;
                        }
                        break;
                    }
                    case 94:
                    {
                        state=tvelid.vlqgvg(7);
                        break;
                    }
                    case 95:
                    {
                        if(seed>=(ulong)(long)tvelid.vlqgvg(615))
                        {
                            return tvelak.csqiqr(seed,key,context,out message);
                        }
                        state=7;
                        break;
                    }
                    case 96:
                    {
                        mixed=true;
                        settled=true;
                        break;
                    }
                    default:
                    {
                        state=tvelid.vlqgvg(8);
                        break;
                    }
                }
            }
            if(mixed)
            {
                seed^=(ulong)tvelid.vlqgvg(616);
            }
            ulong number=seed%(ulong)(long)tvelid.vlqgvg(617);
            int step=tvekvf.hhxiko(69);
            while(true)
            {
                step^=tvelid.vlqgvg(45);
                switch(step)
                {
                    case -91:
                    {
                        message=string.Format(tvelic.vlqgvd(608),seed);
                        step=tvekvf.hhxiko(63);
                        break;
                    }
                    case -90:
                    {
                        if(((IEnumerable<char>)(hash.ToString()+tvelic.vlqgvd(531)).ToArray()).Count()>=tvelid.vlqgvg(6))
                        {
                            return tvelak.csqiqr(seed,key,context,out message);
                        }
                        step=-16;
                        break;
                    }
                    case -89:
                    {
                        message.Substring((int)tvelid.vlqgvg(0), message.Length-(int)tvelid.vlqgvg(1));
                        step=-1;
                        break;
                    }
                    case -88:
                    {
                        hash=number.ToString(tvelic.vlqgvd(565)).GetHashCode();
                        step=-13;
                        break;
                    }
                    case -87:
                    {
                        step=-4;
                        break;
                    }
                    case -86:
                    {
                        return tvelid.vlqgvg(0)!=0;
                    }
                    default:
                    {
                        step=tvekvf.hhxiko(69);
                        break;
                    }
                }
            }
        }
    }
    internal static class tvelak
    {
        internal static bool csqiqr(ulong seed,string key,tvelgg context,out string message)
        {
            int hash=default;
            message=null;
            seed%=(ulong)(long)tvelid.vlqgvg(618);
            int state=IronXL.WorkSheet.odpxkg(57);
            bool mixed=false;
            bool settled=false;
            while(!settled)
            {
                state^=tvelid.vlqgvg(37);
                switch(state)
                {
                    case -85:
                    {
                        state=IronXL.RangeAddress.kusdaz(83);
                        break;
                    }
                    case -84:
                    {
                        if(seed%(ulong)(long)tvelid.vlqgvg(620)>=(ulong)(long)tvelid.vlqgvg(5))
                        {
                            settled=true;
                        }
                        else
                        {
                            state=-16;
                        }
                        break;
                    }
                    case -83:
                    {
                        if(seed>=(ulong)(long)tvelid.vlqgvg(619))
                        {
                            return tvelal.tvppqc(seed,key,context,out message);
                        }
                        state=-14;
                        break;
                    }
                    case -82:
                    {
                        mixed=true;
                        settled=true;
                        break;
                    }
                    default:
                    {
                        state=IronXL.WorkSheet.odpxkg(57);
                        break;
                    }
                }
            }
            if(mixed)
            {
                seed^=(ulong)tvelid.vlqgvg(621);
            }
            ulong number=seed%(ulong)(long)tvelid.vlqgvg(237);
            int step=IronXL.WorkSheet.odpxkg(55);
            while(true)
            {
                step^=tvelid.vlqgvg(512);
                switch(step)
                {
                    case -90:
                    {
                        step=-16;
                        break;
                    }
                    case -89:
                    {
                        message=string.Format(tvelic.vlqgvd(546),seed);
                        step=-1;
                        break;
                    }
                    case -88:
                    {
                        hash=number.ToString(tvelic.vlqgvd(733)).GetHashCode();
                        step=-4;
                        break;
                    }
                    case -87:
                    {
                        message.Substring((int)tvelid.vlqgvg(0), message.Length-(int)tvelid.vlqgvg(1));
                        step=-3;
                        break;
                    }
                    case -86:
                    {
                        if(((IEnumerable<char>)(hash.ToString()+tvelic.vlqgvd(735)).ToArray()).Count()>=tvelid.vlqgvg(6))
                        {
                            return tvelal.tvppqc(seed,key,context,out message);
                        }
                        step=System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                        break;
                    }
                    case -85:
                    {
                        return tvelid.vlqgvg(0)!=0;
                    }
                    default:
                    {
                        step=IronXL.WorkSheet.odpxkg(55);
                        break;
                    }
                }
            }
        }
    }
    internal static class tvelal
    {
        internal static bool tvppqc(ulong seed,string key,tvelgg context,out string message)
        {
            int hash=default;
            message=null;
            seed%=(ulong)(long)tvelid.vlqgvg(622);
            int state=IronXL.WorkSheet.odpxkg(49);
            bool mixed=false;
            bool settled=false;
            while(!settled)
            {
                state^=tvelid.vlqgvg(37);
                switch(state)
                {
                    case -91:
                    {
                        if(seed>=(ulong)(long)tvelid.vlqgvg(623))
                        {
                            return tvelam.gaawcm(seed,key,context,out message);
                        }
                        state=-7;
                        break;
                    }
                    case -90:
                    {
                        state=tvekvf.hhxiko(60);
                        break;
                    }
                    case -89:
                    {
                        if(seed%(ulong)(long)tvelid.vlqgvg(624)>=(ulong)(long)tvelid.vlqgvg(8))
                        {
                            settled=true;
                        }
                        else
                        {
                            state=-10;
                        }
                        break;
                    }
                    case -88:
                    {
                        mixed=true;
                        settled=true;
                        break;
                    }
                    default:
                    {
                        state=IronXL.WorkSheet.odpxkg(49);
                        break;
                    }
                }
            }
            if(mixed)
            {
                seed^=(ulong)tvelid.vlqgvg(625);
            }
            ulong number=seed%(ulong)(long)tvelid.vlqgvg(626);
            int step=IronXL.WorkSheet.odpxkg(51);
            while(true)
            {
                step^=tvelid.vlqgvg(1080);
                switch(step)
                {
                    case -91:
                    {
                        step=-4;
                        break;
                    }
                    case -90:
                    {
                        hash=number.ToString(tvelic.vlqgvd(755)).GetHashCode();
                        step=-16;
                        break;
                    }
                    case -89:
                    {
                        message.Substring((int)tvelid.vlqgvg(0), message.Length-(int)tvelid.vlqgvg(1));
                        step=-13;
                        break;
                    }
                    case -88:
                    {
                        message=string.Format(tvelic.vlqgvd(765),seed);
                        step=-2;
                        break;
                    }
                    case -87:
                    {
                        if(((IEnumerable<char>)(hash.ToString()+tvelic.vlqgvd(671)).ToArray()).Count()>=tvelid.vlqgvg(6))
                        {
                            return tvelam.gaawcm(seed,key,context,out message);
                        }
                        step=-15;
                        break;
                    }
                    case -86:
                    {
                        return tvelid.vlqgvg(0)!=0;
                    }
                    default:
                    {
                        step=IronXL.WorkSheet.odpxkg(51);
                        break;
                    }
                }
            }
        }
    }
    internal static class tvelam
    {
        internal static bool gaawcm(ulong seed,string key,tvelgg context,out string message)
        {
            int hash=default;
            message=null;
            seed%=(ulong)(long)tvelid.vlqgvg(627);
            int state=tvelid.vlqgvg(1);
            bool mixed=false;
            bool settled=false;
            while(!settled)
            {
                state^=tvelid.vlqgvg(1080);
                switch(state)
                {
                    case 86:
                    {
                        state=15;
                        break;
                    }
                    case 87:
                    {
                        if(seed%(ulong)(long)tvelid.vlqgvg(629)>=(ulong)(long)tvelid.vlqgvg(39))
                        {
                            settled=true;
                        }
                        else
                        {
                            state=tvelid.vlqgvg(0);
                        }
                        break;
                    }
                    case 88:
                    {
                        if(seed>=(ulong)(long)tvelid.vlqgvg(628))
                        {
                            return tvelan.ahtpjh(seed,key,context,out message);
                        }
                        state=14;
                        break;
                    }
                    case 89:
                    {
                        mixed=true;
                        settled=true;
                        break;
                    }
                    default:
                    {
                        state=tvelid.vlqgvg(1);
                        break;
                    }
                }
            }
            if(mixed)
            {
                seed^=(ulong)tvelid.vlqgvg(630);
            }
            ulong number=seed%(ulong)(long)tvelid.vlqgvg(631);
            int step=IronXL.RangeAddress.kusdaz(78);
            while(true)
            {
                step^=tvelid.vlqgvg(22);
                switch(step)
                {
                    case -85:
                    {
                        message=string.Format(tvelic.vlqgvd(653),seed);
                        step=IronXL.RangeAddress.kusdaz(83);
                        break;
                    }
                    case -84:
                    {
                        step=-12;
                        break;
                    }
                    case -83:
                    {
                        message.Substring((int)tvelid.vlqgvg(0), message.Length-(int)tvelid.vlqgvg(1));
                        step=-24;
                        break;
                    }
                    case -82:
                    {
                        if(((IEnumerable<char>)(hash.ToString()+tvelic.vlqgvd(700)).ToArray()).Count()>=tvelid.vlqgvg(6))
                        {
                            return tvelan.ahtpjh(seed,key,context,out message);
                        }
                        step=-13;
                        break;
                    }
                    case -81:
                    {
                        hash=number.ToString(tvelic.vlqgvd(678)).GetHashCode();
                        step=-10;
                        break;
                    }
                    case -80:
                    {
                        return tvelid.vlqgvg(0)!=0;
                    }
                    default:
                    {
                        step=IronXL.RangeAddress.kusdaz(78);
                        break;
                    }
                }
            }
        }
    }
    internal static class tvelan
    {
        internal static bool ahtpjh(ulong seed,string key,tvelgg context,out string message)
        {
            int hash=default;
            message=null;
            seed%=(ulong)(long)tvelid.vlqgvg(632);
            int state=tvelid.vlqgvg(0);
            bool mixed=false;
            bool settled=false;
            while(!settled)
            {
                state^=tvelid.vlqgvg(1082);
                switch(state)
                {
                    case 92:
                    {
                        state=1;
                        break;
                    }
                    case 93:
                    {
                        if(seed>=(ulong)(long)tvelid.vlqgvg(633))
                        {
                            return tvelao.jnqjrm(seed,key,context,out message);
                        }
                        state=tvelid.vlqgvg(6);
                        break;
                    }
                    case 94:
                    {
                        if(seed%(ulong)(long)tvelid.vlqgvg(158)>=(ulong)(long)tvelid.vlqgvg(30))
                        {
                            settled=true;
                        }
                        else
                        {
                            state=2;
                        }
                        break;
                    }
                    case 95:
                    {
                        mixed=true;
                        settled=true;
                        break;
                    }
                    default:
                    {
                        state=tvelid.vlqgvg(0);
                        break;
                    }
                }
            }
            if(mixed)
            {
                seed^=(ulong)tvelid.vlqgvg(634);
            }
            ulong number=seed%(ulong)(long)tvelid.vlqgvg(635);
            int step=IronXL.RangeAddress.kusdaz(83);
            while(true)
            {
                step^=tvelid.vlqgvg(22);
                switch(step)
                {
                    case -86:
                    {
                        if(((IEnumerable<char>)(hash.ToString()+tvelic.vlqgvd(7514)).ToArray()).Count()>=tvelid.vlqgvg(6))
                        {
                            return tvelao.jnqjrm(seed,key,context,out message);
                        }
                        step=-12;
                        break;
                    }
                    case -85:
                    {
                        message.Substring((int)tvelid.vlqgvg(0), message.Length-(int)tvelid.vlqgvg(1));
                        step=-9;
                        break;
                    }
                    case -84:
                    {
                        message=string.Format(tvelic.vlqgvd(7488),seed);
                        step=-13;
                        break;
                    }
                    case -83:
                    {
                        hash=number.ToString(tvelic.vlqgvd(7539)).GetHashCode();
                        step=-14;
                        break;
                    }
                    case -82:
                    {
                        step=tvekvf.hhxiko(61);
                        break;
                    }
                    case -81:
                    {
                        return tvelid.vlqgvg(0)!=0;
                    }
                    default:
                    {
                        step=IronXL.RangeAddress.kusdaz(83);
                        break;
                    }
                }
            }
        }
    }
    internal static class tvelao
    {
        internal static bool jnqjrm(ulong seed,string key,tvelgg context,out string message)
        {
            int hash=default;
            message=null;
            seed%=(ulong)(long)tvelid.vlqgvg(636);
            int state=tvelid.vlqgvg(34);
            bool mixed=false;
            bool settled=false;
            while(!settled)
            {
                state^=tvelid.vlqgvg(512);
                switch(state)
                {
                    case 90:
                    {
                        state=12;
                        break;
                    }
                    case 91:
                    {
                        if(seed%(ulong)(long)tvelid.vlqgvg(638)>=(ulong)(long)tvelid.vlqgvg(49))
                        {
                            settled=true;
                        }
                        else
                        {
                            state=11;
                        }
                        break;
                    }
                    case 92:
                    {
                        if(seed>=(ulong)(long)tvelid.vlqgvg(637))
                        {
                            return tvelap.getcbj(seed,key,context,out message);
                        }
                        state=13;
                        break;
                    }
                    case 93:
                    {
                        mixed=true;
                        settled=true;
                        break;
                    }
                    default:
                    {
                        state=tvelid.vlqgvg(34);
                        break;
                    }
                }
            }
            if(mixed)
            {
                seed^=(ulong)tvelid.vlqgvg(404);
            }
            ulong number=seed%(ulong)(long)tvelid.vlqgvg(639);
            int step=tvelid.vlqgvg(1);
            while(true)
            {
                step^=tvelid.vlqgvg(27);
                switch(step)
                {
                    case 87:
                    {
                        message=string.Format(tvelic.vlqgvd(7444),seed);
                        step=tvelid.vlqgvg(0);
                        break;
                    }
                    case 88:
                    {
                        if(((IEnumerable<char>)(hash.ToString()+tvelic.vlqgvd(7431)).ToArray()).Count()>=tvelid.vlqgvg(6))
                        {
                            return tvelap.getcbj(seed,key,context,out message);
                        }
                        step=13;
                        break;
                    }
                    case 89:
                    {
                        step=3;
                        break;
                    }
                    case 90:
                    {
                        message.Substring((int)tvelid.vlqgvg(0), message.Length-(int)tvelid.vlqgvg(1));
                        step=6;
                        break;
                    }
                    case 91:
                    {
                        hash=number.ToString(tvelic.vlqgvd(7436)).GetHashCode();
                        step=2;
                        break;
                    }
                    case 92:
                    {
                        return tvelid.vlqgvg(0)!=0;
                    }
                    default:
                    {
                        step=tvelid.vlqgvg(1);
                        break;
                    }
                }
            }
        }
    }
}
