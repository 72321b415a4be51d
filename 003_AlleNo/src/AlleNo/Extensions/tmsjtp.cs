using Babel.Licensing;
using TorteNo;
using System;
using System.Linq;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjtp
    {
 /// <summary>
 /// This link passes on to tmsjtq.fovrbi unless its hash loop returns first.
 /// </summary>
 internal static void wfmdgz(ulong seed, string key, tmsjyd target)
 {
  int hash=default;
  // The seed is reduced again here, whatever the previous link did to it.
  seed%=(ulong)tmskac.vsvfki(783);
  int route=0;
  int step=tmskac.vsvfki(4);
  while(route==0){
  step^=tmskac.vsvfki(703);
  switch(step){
  case 125:
  if(seed%(ulong)tmskac.vsvfki(627)>=(ulong)tmskac.vsvfki(7))
  {
  route=2;
  break;
  }
  // The step values are chosen so that XOR with the mask lands on another case. Changing either
  // one breaks the dispatch.
  step=248;
  break;
  case 126:
  if(seed>=(ulong)tmskac.vsvfki(784))
  {
  route=3;
  break;
  }
  step=tmskac.vsvfki(8);
  break;
  case 127:
  step=7;
  break;
  case 128:
  route=1;
  break;
  default:
  step=tmskac.vsvfki(4);
  break;
  }
  }
  // Route 1 alone XORs the seed before the handoff.
  if(route==1)
  seed^=(ulong)tmskac.vsvfki(785);
  bool done=route==3;
  if(!done)
  {
  ulong remainder=seed%(ulong)tmskac.vsvfki(510);
  int state=tmskac.vsvfki(4);
  while(!done){
  state^=tmskac.vsvfki(1011);
  switch(state){
  case 125:
  hash=remainder.ToString(tmskab.vsvfkf(27276)).GetHashCode();
  state=4;
  break;
  case 126:
  state=5;
  break;
  case 127:
  if((hash.ToString()+tmskab.vsvfkf(27504)).ToArray().Count()>=tmskac.vsvfki(6))
  {
  done=true;
  break;
  }
  state=251;
  break;
  case 128:
  // Returning here ends the chain, and later links are never reached.
  return;
  default:
  state=tmskac.vsvfki(4);
  break;
  }
  }
  }
  tmsjtq.fovrbi(seed,key,target);
 }
    }
}
