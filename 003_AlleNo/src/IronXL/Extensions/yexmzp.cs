/*
 * Each lookup asks the optional inner provider first and falls back to the base class's built-in
 * creation when that returns null (or when there is no inner provider). Objects from three of the
 * lookups get this wrapper registered as a listener. Their notifications then come back through
 * xlaopi(source, args), which appends the provider name and forwards them to a listener service
 * fetched from a shared registry. The isSuspended flag, set by the two parameterless methods,
 * blocks all forwarding.
 */
using System.Collections.Generic;

#nullable disable
namespace IronXL.Extensions
{
  internal sealed class yexmzp : yexmzs, yexmxf
  {
    private yexmxk innerProvider;
    private string providerName;
    private bool isSuspended;

    public string lfthvy => this.providerName;

    public yexmzp(yexmxk innerProvider, string name)
    {
      this.innerProvider = innerProvider;
      this.providerName = name;
    }

    public override yexmwm xlaopk(string name)
    {
      yexmwm result = this.innerProvider != null ? this.innerProvider.xlaopk(name) : null;
      if (result == null)
        result = base.xlaopk(name);
      result.xtcgov((yexmxf) this);
      return result;
    }

    public override yexmwn xlaopl(string name)
    {
      yexmwn result = this.innerProvider != null ? this.innerProvider.xlaopl(name) : null;
      if (result == null)
        result = base.xlaopl(name);
      result.xtcgov((yexmxf) this);
      return result;
    }

    public override yexmzr ygepye(string name)
    {
      yexmzr result = this.innerProvider != null ? this.innerProvider.ygepye(name) : null;
      if (result == null)
        result = base.ygepye(name);
      // Only this lookup checks for null, because the base version can return null for unknown
      // names through its ygepyf hook.
      if (result != null)
        result.xtcgov((yexmxf) this);
      return result;
    }

    public override yexmxm xlaopj(string name)
    {
      yexmxm result = this.innerProvider != null ? this.innerProvider.xlaopj(name) : null;
      // Objects from this lookup are not registered with this wrapper, so they raise no forwarded
      // notifications.
      return result != null ? result : base.xlaopj(name);
    }

    public void xlaopi() => this.isSuspended = yexryu.qobowp(0) != 0;

    public void xlaopj() => this.isSuspended = yexryu.qobowp(1) != 0;

    public void xlaopi(yexmxg source, params object[] args)
    {
      if (this.isSuspended)
        return;
      // The listener is fetched by type on every call, so one registered later is picked up; when
      // none is registered, the notification is dropped.
      yexmyz listener = (yexmyz) yexmxv.llpcrl.ygxnbb(typeof (yexmyz));
      if (listener == null)
        return;
      // Copying into a list lets the name be appended as the last argument without changing the
      // caller's array.
      List<object> forwardedArgs = new List<object>((IEnumerable<object>) args);
      forwardedArgs.Add((object) this.lfthvy);
      ((yexmxf) listener).xlaopi(source, forwardedArgs.ToArray());
    }
  }
}
