using Babel.Licensing;
using TorteNo;
using System;
using System.Linq;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjtt
    {
 /// <summary>
 /// This link passes on to tmsjtu.yuouwg.
 /// </summary>
 internal static void vtgnfz(ulong seed, string key, tmsjyd target)
 {
  int hash=default;
  // The reduction comes before routing, as in every other link.
  seed%=(ulong)tmskac.vsvfki(798);
  int route=0;
  int step=tmsjmr.jwxwjs(73);
  while(route==0){
  step^=tmskac.vsvfki(558);
  switch(step){
  case -119:
  // Route 2 leaves the seed unchanged for the next link.
  if(seed%(ulong)tmskac.vsvfki(9)>=(ulong)tmskac.vsvfki(4))
  {
  route=2;
  break;
  }
  step=-3;
  break;
  case -118:
  if(seed>=(ulong)tmskac.vsvfki(799))
  {
  route=3;
  break;
  }
  step=-8;
  break;
  case -117:
  step=-6;
  break;
  case -116:
  route=1;
  break;
  default:
  step=tmsjmr.jwxwjs(73);
  break;
  }
  }
  // Route 1 mixes the seed before it is handed on.
  if(route==1)
  seed^=(ulong)tmskac.vsvfki(800);
  bool done=route==3;
  if(!done)
  {
  ulong remainder=seed%(ulong)tmskac.vsvfki(801);
  int state=tmskac.vsvfki(12);
  while(!done){
  state^=tmskac.vsvfki(558);
  switch(state){
  case 118:
  hash=remainder.ToString(tmskab.vsvfkf(27447)).GetHashCode();
  state=6;
  break;
  case 119:
  if((hash.ToString()+tmskab.vsvfkf(27445)).ToArray().Count()>=tmskac.vsvfki(6))
  {
  done=true;
  break;
  }
  state=tmskac.vsvfki(28);
  break;
  case 120:
  state=9;
  break;
  case 121:
  // An early return stops the chain and skips all later links.
  return;
  default:
  state=tmskac.vsvfki(12);
  break;
  }
  }
  }
  tmsjtu.yuouwg(seed,key,target);
 }
    }
}
