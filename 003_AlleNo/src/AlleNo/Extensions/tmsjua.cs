using Babel.Licensing;
using TorteNo;
using System;
using System.Linq;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjua
    {
 /// <summary>
 /// The last link shown passes on to tmsjub.bicecw unless its hash loop returns.
 /// </summary>
 internal static void ayntfc(ulong seed, string key, tmsjyd target)
 {
  int hash=default;
  // The seed is reduced to this link's range before routing.
  seed%=(ulong)tmskac.vsvfki(827);
  int route=0;
  int step=tmsjmr.jwxwjs(68);
  while(route==0){
  step^=tmskac.vsvfki(703);
  switch(step){
  case -118:
  if(seed>=(ulong)tmskac.vsvfki(828))
  {
  route=3;
  break;
  }
  step=tmsjlv.wwxgwy(95);
  break;
  case -117:
  step=-13;
  break;
  case -116:
  // Route 2 hands the seed on unchanged.
  if(seed%(ulong)tmskac.vsvfki(829)>=(ulong)tmskac.vsvfki(4))
  {
  route=2;
  break;
  }
  step=-11;
  break;
  case -115:
  route=1;
  break;
  default:
  step=tmsjmr.jwxwjs(68);
  break;
  }
  }
  // Route 1 mixes the seed before the final handoff.
  if(route==1)
  seed^=(ulong)tmskac.vsvfki(830);
  bool done=route==3;
  if(!done)
  {
  ulong remainder=seed%(ulong)tmskac.vsvfki(831);
  int state=tmsjmx.rahxet(85);
  while(!done){
  state^=tmskac.vsvfki(1015);
  switch(state){
  case -124:
  if((hash.ToString()+tmskab.vsvfkf(27969)).ToArray().Count()>=tmskac.vsvfki(6))
  {
  done=true;
  break;
  }
  state=-8;
  break;
  case -123:
  state=tmsjmr.jwxwjs(70);
  break;
  case -122:
  hash=remainder.ToString(tmskab.vsvfkf(27976)).GetHashCode();
  state=-5;
  break;
  case -121:
  // Returning here ends the chain before tmsjub.bicecw is reached.
  return;
  default:
  state=tmsjmx.rahxet(85);
  break;
  }
  }
  }
  tmsjub.bicecw(seed,key,target);
 }
    }
}
