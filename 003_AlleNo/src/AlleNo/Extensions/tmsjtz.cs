using Babel.Licensing;
using TorteNo;
using System;
using System.Linq;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjtz
    {
 /// <summary>
 /// This link passes on to tmsjua.ayntfc.
 /// </summary>
 internal static void udgham(ulong seed, string key, tmsjyd target)
 {
  int hash=default;
  // The reduction comes before any route test.
  seed%=(ulong)tmskac.vsvfki(823);
  int route=0;
  int step=tmsjmr.jwxwjs(73);
  while(route==0){
  step^=tmskac.vsvfki(1020);
  switch(step){
  case -114:
  if(seed>=(ulong)tmskac.vsvfki(646))
  {
  route=3;
  break;
  }
  step=-27;
  break;
  case -113:
  step=tmsjmr.jwxwjs(70);
  break;
  case -112:
  // Route 2 depends on the second remainder reaching the bound.
  if(seed%(ulong)tmskac.vsvfki(824)>=(ulong)tmskac.vsvfki(12))
  {
  route=2;
  break;
  }
  step=-28;
  break;
  case -111:
  route=1;
  break;
  default:
  step=tmsjmr.jwxwjs(73);
  break;
  }
  }
  // Only route 1 changes the seed.
  if(route==1)
  seed^=(ulong)tmskac.vsvfki(825);
  bool done=route==3;
  if(!done)
  {
  ulong remainder=seed%(ulong)tmskac.vsvfki(826);
  int state=tmskac.vsvfki(5);
  while(!done){
  state^=tmskac.vsvfki(516);
  switch(state){
  case 123:
  if((hash.ToString()+tmskab.vsvfkf(28003)).ToArray().Count()>=tmskac.vsvfki(6))
  {
  done=true;
  break;
  }
  state=0;
  break;
  case 124:
  hash=remainder.ToString(tmskab.vsvfkf(28010)).GetHashCode();
  state=5;
  break;
  case 125:
  state=3;
  break;
  case 126:
  // An early return here means no later link runs.
  return;
  default:
  state=tmskac.vsvfki(5);
  break;
  }
  }
  }
  tmsjua.ayntfc(seed,key,target);
 }
    }
}
