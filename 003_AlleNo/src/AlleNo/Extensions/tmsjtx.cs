using Babel.Licensing;
using TorteNo;
using System;
using System.Linq;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjtx
    {
 /// <summary>
 /// This link passes on to tmsjty.xvrspy.
 /// </summary>
 internal static void pmatey(ulong seed, string key, tmsjyd target)
 {
  int hash=default;
  // The reduction is applied before routing.
  seed%=(ulong)tmskac.vsvfki(814);
  int route=0;
  int step=tmsjmx.rahxet(79);
  while(route==0){
  step^=tmskac.vsvfki(558);
  switch(step){
  case -114:
  step=-1;
  break;
  case -113:
  if(seed>=(ulong)tmskac.vsvfki(815))
  {
  route=3;
  break;
  }
  step=-31;
  break;
  case -112:
  // Route 2 keeps the seed unmixed for the next link.
  if(seed%(ulong)tmskac.vsvfki(27)>=(ulong)tmskac.vsvfki(7))
  {
  route=2;
  break;
  }
  step=tmsjmx.rahxet(82);
  break;
  case -111:
  route=1;
  break;
  default:
  step=tmsjmx.rahxet(79);
  break;
  }
  }
  // Only route 1 mixes the seed with this link's constant.
  if(route==1)
  seed^=(ulong)tmskac.vsvfki(816);
  bool done=route==3;
  if(!done)
  {
  ulong remainder=seed%(ulong)tmskac.vsvfki(817);
  int state=tmskac.vsvfki(42);
  while(!done){
  state^=tmskac.vsvfki(1020);
  switch(state){
  case 120:
  hash=remainder.ToString(tmskab.vsvfkf(27796)).GetHashCode();
  state=15;
  break;
  case 121:
  state=12;
  break;
  case 122:
  if((hash.ToString()+tmskab.vsvfkf(27802)).ToArray().Count()>=tmskac.vsvfki(6))
  {
  done=true;
  break;
  }
  state=tmskac.vsvfki(16);
  break;
  case 123:
  // Returning here stops the chain at this link.
  return;
  default:
  state=tmskac.vsvfki(42);
  break;
  }
  }
  }
  tmsjty.xvrspy(seed,key,target);
 }
    }
}
