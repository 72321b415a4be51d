using Babel.Licensing;
using TorteNo;
using System;
using System.Linq;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjtv
    {
 /// <summary>
 /// This link passes on to tmsjtw.htcfok.
 /// </summary>
 internal static void xcntlg(ulong seed, string key, tmsjyd target)
 {
  int hash=default;
  // The reduction bounds the seed for the tests below.
  seed%=(ulong)tmskac.vsvfki(806);
  int route=0;
  int step=tmskac.vsvfki(4);
  while(route==0){
  step^=tmskac.vsvfki(558);
  switch(step){
  case 119:
  if(seed>=(ulong)tmskac.vsvfki(807))
  {
  route=3;
  break;
  }
  step=8;
  break;
  case 120:
  step=9;
  break;
  case 121:
  // Route 2 depends on the remainder under a second modulus reaching the bound.
  if(seed%(ulong)tmskac.vsvfki(558)>=(ulong)tmskac.vsvfki(8))
  {
  route=2;
  break;
  }
  step=tmskac.vsvfki(14);
  break;
  case 122:
  route=1;
  break;
  default:
  step=tmskac.vsvfki(4);
  break;
  }
  }
  // Route 1 alone changes the seed passed onward.
  if(route==1)
  seed^=(ulong)tmskac.vsvfki(808);
  bool done=route==3;
  if(!done)
  {
  ulong remainder=seed%(ulong)tmskac.vsvfki(809);
  int state=tmskac.vsvfki(14);
  while(!done){
  state^=tmskac.vsvfki(703);
  switch(state){
  case 114:
  state=10;
  break;
  case 115:
  hash=remainder.ToString(tmskab.vsvfkf(27858)).GetHashCode();
  state=12;
  break;
  case 116:
  if((hash.ToString()+tmskab.vsvfkf(27856)).ToArray().Count()>=tmskac.vsvfki(6))
  {
  done=true;
  break;
  }
  state=13;
  break;
  case 117:
  // This return ends the chain, so no later link runs.
  return;
  default:
  state=tmskac.vsvfki(14);
  break;
  }
  }
  }
  tmsjtw.htcfok(seed,key,target);
 }
    }
}
