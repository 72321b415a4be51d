using Babel.Licensing;
using TorteNo;
using System;
using System.Linq;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjtn
    {
 /// <summary>
 /// The first link of the void chain. It reduces the seed, picks a route, may stop early, and
 /// otherwise passes on to tmsjto.nxqiae.
 /// </summary>
 internal static void nhrlub(ulong seed, string key, tmsjyd target)
 {
  int hash=default;
  // Reducing the seed here keeps the route tests below within the range of this modulus.
  seed%=(ulong)tmskac.vsvfki(776);
  int route=0;
  int step=tmsjmx.rahxet(80);
  while(route==0){
  step^=tmskac.vsvfki(1011);
  switch(step){
  case -125:
  // A second modulus splits the seed again. At or above the bound, the seed is handed on unmixed.
  if(seed%(ulong)tmskac.vsvfki(279)>=(ulong)tmskac.vsvfki(7))
  {
  route=2;
  break;
  }
  step=-3;
  break;
  case -124:
  if(seed>=(ulong)tmskac.vsvfki(777))
  {
  route=3;
  break;
  }
  step=-8;
  break;
  case -123:
  step=-2;
  break;
  case -122:
  route=1;
  break;
  default:
  step=tmsjmx.rahxet(80);
  break;
  }
  }
  // Only route 1 changes the seed before it passes to the next link.
  if(route==1)
  seed^=(ulong)tmskac.vsvfki(778);
  // Route 3 skips the hash loop and passes on at once.
  bool done=route==3;
  if(!done)
  {
  ulong remainder=seed%(ulong)tmskac.vsvfki(779);
  int state=tmsjlv.wwxgwy(95);
  while(!done){
  state^=tmskac.vsvfki(33);
  switch(state){
  case -123:
  if((hash.ToString()+tmskab.vsvfkf(27307)).ToArray().Count()>=tmskac.vsvfki(6))
  {
  done=true;
  break;
  }
  state=tmsjmr.jwxwjs(73);
  break;
  case -122:
  state=-11;
  break;
  case -121:
  hash=remainder.ToString(tmskab.vsvfkf(27281)).GetHashCode();
  state=-10;
  break;
  case -120:
  // Returning here ends the whole chain. No later link runs.
  return;
  default:
  state=tmsjlv.wwxgwy(95);
  break;
  }
  }
  }
  tmsjto.nxqiae(seed,key,target);
 }
    }
}
