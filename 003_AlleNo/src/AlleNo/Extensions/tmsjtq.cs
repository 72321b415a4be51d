using Babel.Licensing;
using TorteNo;
using System;
using System.Linq;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjtq
    {
 /// <summary>
 /// This link passes on to tmsjtr.npqrrg. Its route tests run in a different case order from its
 /// neighbours.
 /// </summary>
 internal static void fovrbi(ulong seed, string key, tmsjyd target)
 {
  int hash=default;
  // The reduction bounds the seed for the comparisons that follow.
  seed%=(ulong)tmskac.vsvfki(786);
  int route=0;
  int step=tmskac.vsvfki(6);
  while(route==0){
  step^=tmskac.vsvfki(35);
  switch(step){
  case 117:
  // A seed whose second remainder reaches the bound takes route 2 and keeps its value.
  if(seed%(ulong)tmskac.vsvfki(788)>=(ulong)tmskac.vsvfki(6))
  {
  route=2;
  break;
  }
  step=tmskac.vsvfki(20);
  break;
  case 118:
  step=2;
  break;
  case 119:
  if(seed>=(ulong)tmskac.vsvfki(787))
  {
  route=3;
  break;
  }
  step=1;
  break;
  case 120:
  route=1;
  break;
  default:
  step=tmskac.vsvfki(6);
  break;
  }
  }
  // Route 1 mixes the seed with this link's own constant.
  if(route==1)
  seed^=(ulong)tmskac.vsvfki(789);
  bool done=route==3;
  if(!done)
  {
  ulong remainder=seed%(ulong)tmskac.vsvfki(227);
  int state=tmskac.vsvfki(12);
  while(!done){
  state^=tmskac.vsvfki(964);
  switch(state){
  case 124:
  if((hash.ToString()+tmskab.vsvfkf(27490)).ToArray().Count()>=tmskac.vsvfki(6))
  {
  done=true;
  break;
  }
  state=5;
  break;
  case 125:
  hash=remainder.ToString(tmskab.vsvfkf(27493)).GetHashCode();
  state=tmskac.vsvfki(4);
  break;
  case 126:
  state=4;
  break;
  case 127:
  // This return ends the whole chain at this link.
  return;
  default:
  state=tmskac.vsvfki(12);
  break;
  }
  }
  }
  tmsjtr.npqrrg(seed,key,target);
 }
    }
}
