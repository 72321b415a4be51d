using Babel.Licensing;
using TorteNo;
using System;
using System.Linq;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjts
    {
 /// <summary>
 /// This link passes on to tmsjtt.vtgnfz.
 /// </summary>
 internal static void xnbbqi(ulong seed, string key, tmsjyd target)
 {
  int hash=default;
  // The seed is reduced first, so the route tests see bounded values.
  seed%=(ulong)tmskac.vsvfki(794);
  int route=0;
  int step=tmsjmr.jwxwjs(75);
  while(route==0){
  step^=tmskac.vsvfki(964);
  switch(step){
  case -124:
  if(seed%(ulong)tmskac.vsvfki(190)>=(ulong)tmskac.vsvfki(7))
  {
  route=2;
  break;
  }
  step=-3;
  break;
  case -123:
  step=tmsjmx.rahxet(80);
  break;
  case -122:
  // A seed at or above this bound takes route 3 and skips the hash loop.
  if(seed>=(ulong)tmskac.vsvfki(795))
  {
  route=3;
  break;
  }
  step=-2;
  break;
  case -121:
  route=1;
  break;
  default:
  step=tmsjmr.jwxwjs(75);
  break;
  }
  }
  // The XOR is applied on route 1 only.
  if(route==1)
  seed^=(ulong)tmskac.vsvfki(796);
  bool done=route==3;
  if(!done)
  {
  ulong remainder=seed%(ulong)tmskac.vsvfki(797);
  int state=tmsjlv.wwxgwy(88);
  while(!done){
  state^=tmskac.vsvfki(1092);
  switch(state){
  case -118:
  if((hash.ToString()+tmskab.vsvfkf(27457)).ToArray().Count()>=tmskac.vsvfki(6))
  {
  done=true;
  break;
  }
  state=tmsjlv.wwxgwy(95);
  break;
  case -117:
  state=-14;
  break;
  case -116:
  hash=remainder.ToString(tmskab.vsvfkf(27464)).GetHashCode();
  state=-13;
  break;
  case -115:
  // Returning here ends the chain at this link.
  return;
  default:
  state=tmsjlv.wwxgwy(88);
  break;
  }
  }
  }
  tmsjtt.vtgnfz(seed,key,target);
 }
    }
}
