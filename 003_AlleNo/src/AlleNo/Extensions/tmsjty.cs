using Babel.Licensing;
using TorteNo;
using System;
using System.Linq;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjty
    {
 /// <summary>
 /// This link passes on to tmsjtz.udgham.
 /// </summary>
 internal static void xvrspy(ulong seed, string key, tmsjyd target)
 {
  int hash=default;
  // The seed is reduced first, bounding the values used in the route tests.
  seed%=(ulong)tmskac.vsvfki(818);
  int route=0;
  int step=tmsjlv.wwxgwy(98);
  while(route==0){
  step^=tmskac.vsvfki(33);
  switch(step){
  case -124:
  // Route 3 is taken when the seed reaches this bound, and the hash loop is skipped.
  if(seed>=(ulong)tmskac.vsvfki(819))
  {
  route=3;
  break;
  }
  step=tmsjlv.wwxgwy(97);
  break;
  case -123:
  if(seed%(ulong)tmskac.vsvfki(820)>=(ulong)tmskac.vsvfki(48))
  {
  route=2;
  break;
  }
  step=-12;
  break;
  case -122:
  step=-11;
  break;
  case -121:
  route=1;
  break;
  default:
  step=tmsjlv.wwxgwy(98);
  break;
  }
  }
  // Route 1 alone XORs the seed before the handoff.
  if(route==1)
  seed^=(ulong)tmskac.vsvfki(821);
  bool done=route==3;
  if(!done)
  {
  ulong remainder=seed%(ulong)tmskac.vsvfki(822);
  int state=tmskac.vsvfki(8);
  while(!done){
  state^=tmskac.vsvfki(836);
  switch(state){
  case 115:
  hash=remainder.ToString(tmskab.vsvfkf(27780)).GetHashCode();
  state=tmskac.vsvfki(6);
  break;
  case 116:
  state=2;
  break;
  case 117:
  if((hash.ToString()+tmskab.vsvfkf(28026)).ToArray().Count()>=tmskac.vsvfki(6))
  {
  done=true;
  break;
  }
  state=0;
  break;
  case 118:
  // This return ends the chain, and later links never run.
  return;
  default:
  state=tmskac.vsvfki(8);
  break;
  }
  }
  }
  tmsjtz.udgham(seed,key,target);
 }
    }
}
