using Babel.Licensing;
using TorteNo;
using System;
using System.Linq;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjtu
    {
 /// <summary>
 /// This link passes on to tmsjtv.xcntlg.
 /// </summary>
 internal static void yuouwg(ulong seed, string key, tmsjyd target)
 {
  int hash=default;
  // The seed is reduced before the route tests so they compare bounded values.
  seed%=(ulong)tmskac.vsvfki(802);
  int route=0;
  int step=tmskac.vsvfki(42);
  while(route==0){
  step^=tmskac.vsvfki(1090);
  switch(step){
  case 120:
  step=tmskac.vsvfki(55);
  break;
  case 121:
  if(seed%(ulong)tmskac.vsvfki(344)>=(ulong)tmskac.vsvfki(4))
  {
  route=2;
  break;
  }
  step=12;
  break;
  case 122:
  // Route 3 is tested here. Reaching the bound skips the hash loop.
  if(seed>=(ulong)tmskac.vsvfki(803))
  {
  route=3;
  break;
  }
  step=14;
  break;
  case 123:
  route=1;
  break;
  default:
  step=tmskac.vsvfki(42);
  break;
  }
  }
  // Only route 1 XORs the seed.
  if(route==1)
  seed^=(ulong)tmskac.vsvfki(804);
  bool done=route==3;
  if(!done)
  {
  ulong remainder=seed%(ulong)tmskac.vsvfki(805);
  int state=tmskac.vsvfki(20);
  while(!done){
  state^=tmskac.vsvfki(836);
  switch(state){
  case 122:
  hash=remainder.ToString(tmskab.vsvfkf(27875)).GetHashCode();
  state=10;
  break;
  case 123:
  state=tmskac.vsvfki(42);
  break;
  case 124:
  if((hash.ToString()+tmskab.vsvfkf(27880)).ToArray().Count()>=tmskac.vsvfki(6))
  {
  done=true;
  break;
  }
  state=11;
  break;
  case 125:
  // Returning here ends the chain at this link.
  return;
  default:
  state=tmskac.vsvfki(20);
  break;
  }
  }
  }
  tmsjtv.xcntlg(seed,key,target);
 }
    }
}
