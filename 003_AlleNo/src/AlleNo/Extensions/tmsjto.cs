using Babel.Licensing;
using TorteNo;
using System;
using System.Linq;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjto
    {
 /// <summary>
 /// The same shape as the previous link, with its own moduli and masks. It passes on to
 /// tmsjtp.wfmdgz.
 /// </summary>
 internal static void nxqiae(ulong seed, string key, tmsjyd target)
 {
  int hash=default;
  // A fresh reduction per link means each link sees only the seed modulo its own constant.
  seed%=(ulong)tmskac.vsvfki(780);
  int route=0;
  int step=tmsjmr.jwxwjs(75);
  while(route==0){
  step^=tmskac.vsvfki(1092);
  switch(step){
  case -124:
  step=-3;
  break;
  case -123:
  // Taking route 3 here goes directly to the next link, with no hash loop and no early return.
  if(seed>=(ulong)tmskac.vsvfki(781))
  {
  route=3;
  break;
  }
  step=tmsjmx.rahxet(80);
  break;
  case -122:
  if(seed%(ulong)tmskac.vsvfki(782)>=(ulong)tmskac.vsvfki(4))
  {
  route=2;
  break;
  }
  step=-2;
  break;
  case -121:
  route=1;
  break;
  default:
  step=tmsjmr.jwxwjs(75);
  break;
  }
  }
  // The XOR applies only on route 1, after the reduction above, so the next link receives the
  // mixed value.
  if(route==1)
  seed^=(ulong)tmskac.vsvfki(139);
  bool done=route==3;
  if(!done)
  {
  ulong remainder=seed%(ulong)tmskac.vsvfki(620);
  int state=tmskac.vsvfki(42);
  while(!done){
  state^=tmskac.vsvfki(703);
  switch(state){
  case 117:
  hash=remainder.ToString(tmskab.vsvfkf(27294)).GetHashCode();
  state=14;
  break;
  case 118:
  if((hash.ToString()+tmskab.vsvfkf(27266)).ToArray().Count()>=tmskac.vsvfki(6))
  {
  done=true;
  break;
  }
  state=0;
  break;
  case 119:
  state=15;
  break;
  case 120:
  // An early return stops the chain at this link.
  return;
  default:
  state=tmskac.vsvfki(42);
  break;
  }
  }
  }
  tmsjtp.wfmdgz(seed,key,target);
 }
    }
}
