using Babel.Licensing;
using TorteNo;
using System;
using System.Linq;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjtk
    {
 /// <summary>
 /// The reduced seed and the key pass down the chain. The return value comes from the first step
 /// that stops the loop, or else from tmsjtl.doafdx.
 /// </summary>
 internal static bool pakjlb(ulong seed, string key, tmsjyd target, out string result)
 {
  int hash=default;
  result=null;
  // The seed is reduced first, so every comparison below works on a value smaller than this
  // modulus.
  seed%=(ulong)tmskac.vsvfki(771);
  int route=0;
  int step=TorteNo.Properties.Resources.byrfnf(114);
  // Each pass XORs step with a fixed mask and dispatches on the result. The loop ends only once a
  // case sets route to 1, 2 or 3.
  while(route==0){
  step^=tmskac.vsvfki(1090);
  switch(step){
  case -113:
  if(seed%(ulong)tmskac.vsvfki(773)>=(ulong)tmskac.vsvfki(7))
  {
  route=2;
  break;
  }
  step=-27;
  break;
  case -112:
  if(seed>=(ulong)tmskac.vsvfki(772))
  {
  route=3;
  break;
  }
  step=-8;
  break;
  case -111:
  step=TorteNo.Properties.Resources.byrfnf(107);
  break;
  case -110:
  route=1;
  break;
  default:
  step=TorteNo.Properties.Resources.byrfnf(114);
  break;
  }
  }
  // Only route 1 XORs the seed. Routes 2 and 3 hand the reduced seed on unchanged.
  if(route==1)
  seed^=(ulong)tmskac.vsvfki(774);
  // Route 3 skips the hash loop entirely and goes straight to the fallback call.
  bool done=route==3;
  if(!done)
  {
  // The remainder is taken after any XOR, so route 1 and route 2 can hash different values from
  // the same input seed.
  ulong remainder=seed%(ulong)tmskac.vsvfki(68);
  int state=tmskac.vsvfki(20);
  while(!done){
  state^=tmskac.vsvfki(1020);
  switch(state){
  case 118:
  result.Substring(tmskac.vsvfki(0),result.Length-tmskac.vsvfki(1));
  state=14;
  break;
  case 119:
  state=2;
  break;
  case 120:
  if((hash.ToString()+tmskab.vsvfkf(27362)).ToArray().Count()>=tmskac.vsvfki(6))
  {
  done=true;
  break;
  }
  state=tmskac.vsvfki(55);
  break;
  case 121:
  hash=remainder.ToString(tmskab.vsvfkf(27365)).GetHashCode();
  state=13;
  break;
  case 122:
  result=string.Format(tmskab.vsvfkf(27371),seed);
  state=3;
  break;
  case 123:
  // This early return bypasses tmsjtl.doafdx. The result is whatever that constant compares to
  // against zero.
  return tmskac.vsvfki(0)!=0;
  default:
  state=tmskac.vsvfki(20);
  break;
  }
  }
  }
  // Every path that does not return inside the loop ends here, with the mixed seed.
  return tmsjtl.doafdx(seed,key,target,out result);
 }
    }
}
