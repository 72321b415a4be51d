using Babel.Licensing;
using TorteNo;
using System;
using System.Linq;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjtr
    {
 /// <summary>
 /// This link passes on to tmsjts.xnbbqi unless the hash loop returns.
 /// </summary>
 internal static void npqrrg(ulong seed, string key, tmsjyd target)
 {
  int hash=default;
  // The reduction is applied before any route test, so larger inputs fold into this range.
  seed%=(ulong)tmskac.vsvfki(790);
  int route=0;
  int step=tmskac.vsvfki(42);
  while(route==0){
  step^=tmskac.vsvfki(33);
  switch(step){
  case 126:
  if(seed>=(ulong)tmskac.vsvfki(791))
  {
  route=3;
  break;
  }
  step=tmskac.vsvfki(372);
  break;
  case 127:
  step=12;
  break;
  case 128:
  // Route 2 requires the remainder under the second modulus to reach the bound.
  if(seed%(ulong)tmskac.vsvfki(792)>=(ulong)tmskac.vsvfki(48))
  {
  route=2;
  break;
  }
  step=242;
  break;
  case 129:
  route=1;
  break;
  default:
  step=tmskac.vsvfki(42);
  break;
  }
  }
  // Only route 1 alters the seed that goes to the next link.
  if(route==1)
  seed^=(ulong)tmskac.vsvfki(793);
  bool done=route==3;
  if(!done)
  {
  ulong remainder=seed%(ulong)tmskac.vsvfki(690);
  int state=tmskac.vsvfki(28);
  while(!done){
  state^=tmskac.vsvfki(516);
  switch(state){
  case 118:
  hash=remainder.ToString(tmskab.vsvfkf(27472)).GetHashCode();
  state=6;
  break;
  case 119:
  state=9;
  break;
  case 120:
  if((hash.ToString()+tmskab.vsvfkf(27478)).ToArray().Count()>=tmskac.vsvfki(6))
  {
  done=true;
  break;
  }
  state=7;
  break;
  case 121:
  // An early return here means no later link runs.
  return;
  default:
  state=tmskac.vsvfki(28);
  break;
  }
  }
  }
  tmsjts.xnbbqi(seed,key,target);
 }
    }
}
