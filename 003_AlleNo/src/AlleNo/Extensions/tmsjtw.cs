using Babel.Licensing;
using TorteNo;
using System;
using System.Linq;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjtw
    {
 /// <summary>
 /// This link passes on to tmsjtx.pmatey.
 /// </summary>
 internal static void htcfok(ulong seed, string key, tmsjyd target)
 {
  int hash=default;
  // The seed is reduced first, so each route test works on this link's range.
  seed%=(ulong)tmskac.vsvfki(810);
  int route=0;
  int step=tmsjlv.wwxgwy(88);
  while(route==0){
  step^=tmskac.vsvfki(1091);
  switch(step){
  case -120:
  // A seed at or above the bound goes to route 3 and passes on at once.
  if(seed>=(ulong)tmskac.vsvfki(622))
  {
  route=3;
  break;
  }
  step=-12;
  break;
  case -119:
  if(seed%(ulong)tmskac.vsvfki(811)>=(ulong)tmskac.vsvfki(5))
  {
  route=2;
  break;
  }
  step=tmsjlv.wwxgwy(97);
  break;
  case -118:
  step=-9;
  break;
  case -117:
  route=1;
  break;
  default:
  step=tmsjlv.wwxgwy(88);
  break;
  }
  }
  // The XOR applies on route 1 only.
  if(route==1)
  seed^=(ulong)tmskac.vsvfki(812);
  bool done=route==3;
  if(!done)
  {
  ulong remainder=seed%(ulong)tmskac.vsvfki(813);
  int state=tmsjlv.wwxgwy(94);
  while(!done){
  state^=tmskac.vsvfki(1091);
  switch(state){
  case -113:
  if((hash.ToString()+tmskab.vsvfkf(27824)).ToArray().Count()>=tmskac.vsvfki(6))
  {
  done=true;
  break;
  }
  state=-17;
  break;
  case -112:
  hash=remainder.ToString(tmskab.vsvfkf(27832)).GetHashCode();
  state=-14;
  break;
  case -111:
  state=tmsjlv.wwxgwy(96);
  break;
  case -110:
  // An early return here skips every later link.
  return;
  default:
  state=tmsjlv.wwxgwy(94);
  break;
  }
  }
  }
  tmsjtx.pmatey(seed,key,target);
 }
    }
}
