using Babel.Licensing;
using TorteNo;
using System;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjtl
    {
 /// <summary>
 /// Static, so once set it stays true for the life of the process and skips the comparison on later
 /// calls.
 /// </summary>
 internal static bool mawjql;
 internal static bool doafdx(ulong seed, string key, tmsjyd target, out string result)
 {
  result=null;
  // The current millisecond is added, so the same seed gives a different combined string on each
  // call.
  seed+=(ulong)System.DateTime.Now.Millisecond;
  string combined=seed.ToString()+string.Format(tmskab.vsvfkf(27328),key,target);
  // The comparison runs only while the flag is still false.
  if(!mawjql)
  mawjql=combined==seed.ToString(tmskab.vsvfkf(27318));
  if(mawjql)
  {
  // state and step are separate. step picks the case and state picks the branch inside case -124.
  int state=tmskac.vsvfki(8);
  int step=-7;
  while(true){
  step^=tmskac.vsvfki(1015);
  switch(step){
  case -125:
  state=tmskac.vsvfki(8);
  step=-7;
  break;
  case -124:
  if(state==127)
  return tmskac.vsvfki(1)!=0;
  if(state==124)
  {
  result=string.Format(tmskab.vsvfkf(27316),target);
  state=7;
  }
  else if(state==125)
  state=tmskac.vsvfki(7);
  else if(state==126)
  {
  result.Substring(tmskac.vsvfki(0),result.Length-tmskac.vsvfki(1));
  state=6;
  }
  else
  {
  step=tmsjmr.jwxwjs(75);
  break;
  }
  state^=tmskac.vsvfki(1092);
  step=tmsjmr.jwxwjs(73);
  break;
  case -123:
  step=-6;
  break;
  case -122:
  state^=tmskac.vsvfki(1092);
  step=tmsjmr.jwxwjs(73);
  break;
  default:
  step=tmsjmr.jwxwjs(73);
  break;
  }
  }
  }
  // When the flag is false, the result comes only from tmsjwe.mxeomv.
  return tmsjwe.mxeomv(key,target,out result);
 }
    }
}
