using Babel.Licensing;
using TorteNo;
using System.Runtime.Versioning;
namespace AlleNo.Extensions
{
    internal static class tmsjtm
    {
 /// <summary>
 /// This is the entry point of the void chain. It starts from a fixed seed, so only key and target
 /// vary between calls.
 /// </summary>
 public static void xuoxyf(string key, tmsjyd target)
 {
  ulong seed=(ulong)tmskac.vsvfki(775);
  tmsjtn.nhrlub(seed,key,target);
 }
    }
}
