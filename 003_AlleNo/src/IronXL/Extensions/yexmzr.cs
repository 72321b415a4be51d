/*
 * Base for a named item that keeps its own list of listeners and broadcasts notifications to each
 * of them through xtcgox. Reading toeiko sends such a notification before returning the stored
 * timestamp. uiiwac decides Changed or Unchanged by comparing that timestamp with the file built
 * from directory, Name and qualifier.
 */
using System;
using System.Collections.Generic;
using System.IO;

#nullable disable
namespace IronXL.Extensions
{
  internal abstract class yexmzr : yexmxg
  {
    private string qualifier;
    private DateTime? timestamp;
    private List<yexmxf> listeners = new List<yexmxf>();

    public abstract string Name { get; }

    public virtual IEnumerable<yexmxf> toeikm => (IEnumerable<yexmxf>) this.listeners;

    public virtual string toeikn
    {
      get => this.qualifier;
      set => this.qualifier = value;
    }

    public virtual DateTime? toeiko
    {
      get
      {
        this.xtcgox((object) this.Name, (object) yexnkv.crgplb(yexryt.qobowp(80880), yexryu.qobowp(1579)));
        return this.timestamp;
      }
      set => this.timestamp = value;
    }

    public virtual yexmzq uiiwac(yexmxb context, System.Type type, object state)
    {
      // Without a stored timestamp the item never reports a change, and no file is touched.
      if (!this.timestamp.HasValue)
        return yexmzq.Unchanged;
      yexmwu settings = (yexmwu) context.ygxnbb(typeof (yexmwu));
      string directory = string.Empty;
      if (settings != null)
        directory = settings.ewbbia;
      // A null qualifier or directory counts as empty, so with no settings service the path is
      // just Name plus qualifier; e.g. directory "d/", Name "a", qualifier ".x" gives "d/a.x".
      string path = string.Concat(directory, this.Name, this.toeikn);
      try
      {
        yexncc file = new yexncc(path);
        // When both flags are set, the result is Changed whatever the timestamp; this check runs
        // after the file object is built, so an IOException there still gives Unchanged.
        if (context.pojbcj != null && context.pojbcj.ycxxku)
        {
          yexmwu currentSettings = (yexmwu) context.ygxnbb(typeof (yexmwu));
          if (currentSettings != null && currentSettings.ewbbhy)
            return yexmzq.Changed;
        }
        // Other exceptions propagate; only IOException is swallowed as Unchanged.
        if (this.timestamp.Value < file.vbqier)
          return yexmzq.Changed;
      }
      catch (IOException)
      {
      }
      return yexmzq.Unchanged;
    }

    public virtual void xtcgov(yexmxf listener)
    {
      if (listener == null)
        throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(80785), yexryu.qobowp(1580)));
      // Duplicates are kept, so a listener added twice is notified twice; List.Remove below drops
      // one occurrence per call.
      this.listeners.Add(listener);
    }

    public virtual void xtcgow(yexmxf listener)
    {
      if (listener == null)
        throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(80824), yexryu.qobowp(1581)));
      this.listeners.Remove(listener);
    }

    public virtual void xtcgox(params object[] args)
    {
      // The list is enumerated directly, so adding or removing listeners from inside a
      // notification makes the enumeration throw.
      foreach (yexmxf listener in this.listeners)
        listener.xlaopi((yexmxg) this, args);
    }
  }
}
