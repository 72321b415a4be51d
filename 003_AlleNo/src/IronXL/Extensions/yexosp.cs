/*
 * Holds three enum-typed settings whose setters reject values outside bounds taken from
 * yexryu.qobowp, throwing ArgumentOutOfRangeException and leaving the stored value unchanged. The
 * constructor assigns the starting values directly to the fields, so it bypasses those checks.
 */
using System;

namespace IronXL.Extensions
{
  internal sealed class yexosp
  {
    private yexosc firstOption;
    private yexosw secondOption;
    private yexosd thirdOption;

    public yexosp()
    {
      this.secondOption = (yexosw) yexryu.qobowp(0);
      this.firstOption = (yexosc) yexryu.qobowp(1);
      this.thirdOption = (yexosd) yexryu.qobowp(1);
    }

    public yexosc FirstOption
    {
      get => this.firstOption;
      set
      {
        // The enum is cast to int, so the check is on its underlying number, not on whether the
        // value is a named member.
        if ((int) value < yexryu.qobowp(1) || (int) value > yexryu.qobowp(0))
          throw new ArgumentOutOfRangeException(yexryt.qobowp(280101));
        this.firstOption = value;
      }
    }

    public yexosw SecondOption
    {
      get => this.secondOption;
      set
      {
        if ((int) value < yexryu.qobowp(1) || (int) value > yexryu.qobowp(0))
          throw new ArgumentOutOfRangeException(yexryt.qobowp(280099));
        this.secondOption = value;
      }
    }

    public yexosd ThirdOption
    {
      get => this.thirdOption;
      set
      {
        if ((int) value < yexryu.qobowp(0) || (int) value > yexryu.qobowp(3))
          throw new ArgumentOutOfRangeException(yexryt.qobowp(280121));
        this.thirdOption = value;
      }
    }
  }
}
