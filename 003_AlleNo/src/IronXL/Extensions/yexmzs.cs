/*
 * Default provider that builds items from fixed names. ygepye matches a name exactly
 * (case-sensitive) against five literals and returns a new instance each call. xlaopj matches two
 * literals ignoring case under the invariant culture. Unmatched names go to the ygepyf and ygepyg
 * hooks, which return null here, so subclasses can add names. xlaopk and xlaopl always construct a
 * new object.
 */
using System;

#nullable disable
namespace IronXL.Extensions
{
  internal class yexmzs : yexmxk, yexmxj, yexmxi
  {
    public virtual yexmzr ygepye(string name)
    {
      // A null name skips the comparisons and goes straight to the hook.
      if (name == null)
        return this.ygepyf(name);
      if (name == yexnkv.crgplb(yexryt.qobowp(80707), yexryu.qobowp(1582)))
        return (yexmzr) new yexmzt();
      if (name == yexnkv.crgplb(yexryt.qobowp(80726), yexryu.qobowp(1384)))
        return (yexmzr) new yexmzu();
      if (name == yexnkv.crgplb(yexryt.qobowp(80739), yexryu.qobowp(1583)))
        return (yexmzr) new yexmzv();
      if (name == yexnkv.crgplb(yexryt.qobowp(80650), yexryu.qobowp(1409)))
        return (yexmzr) new yexmzw();
      if (name == yexnkv.crgplb(yexryt.qobowp(80666), yexryu.qobowp(1584)))
        return (yexmzr) new yexmzx();
      return this.ygepyf(name);
    }

    public virtual yexmwm xlaopk(string name) => new yexmwm(name);

    public virtual yexmwn xlaopl(string name) => new yexmwn(name);

    public virtual yexmxm xlaopj(string name)
    {
      // Equals is called on the literal, so a null name simply fails the match rather than
      // throwing.
      if (yexnkv.crgplb(yexryt.qobowp(80682), yexryu.qobowp(1585)).Equals(name, StringComparison.InvariantCultureIgnoreCase))
        return (yexmxm) new yexmvy();
      if (yexnkv.crgplb(yexryt.qobowp(80698), yexryu.qobowp(1586)).Equals(name, StringComparison.InvariantCultureIgnoreCase))
        return (yexmxm) new yexmwf();
      return this.ygepyg(name);
    }

    public virtual yexmzr ygepyf(string name) => (yexmzr) null;

    public virtual yexmxm ygepyg(string name) => (yexmxm) null;
  }
}
