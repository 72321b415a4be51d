/*
 * Holds two enum settings and a StringComparison, each stored through a setter that throws
 * ArgumentOutOfRangeException for values outside bounds taken from yexryu.qobowp.
 */
using System;

namespace IronXL.Extensions
{
  internal sealed class yexosq
  {
    /// <summary>
    /// firstOption and secondOption are not set in the constructor, so they start at the zero value
    /// of their enum types without passing the setters' checks.
    /// </summary>
    private yexosx firstOption;
    private yexosy secondOption;
    private StringComparison comparison;

    public yexosq() => this.comparison = (StringComparison) yexryu.qobowp(5);

    public yexosx FirstOption
    {
      get => this.firstOption;
      set
      {
        if ((int) value < yexryu.qobowp(1) || (int) value > yexryu.qobowp(4))
          throw new ArgumentOutOfRangeException(yexryt.qobowp(280119));
        this.firstOption = value;
      }
    }

    public yexosy SecondOption
    {
      get => this.secondOption;
      set
      {
        if ((int) value < yexryu.qobowp(1) || (int) value > yexryu.qobowp(0))
          throw new ArgumentOutOfRangeException(yexryt.qobowp(280013));
        this.secondOption = value;
      }
    }

    public StringComparison Comparison
    {
      get => this.comparison;
      set
      {
        if ((int) value < yexryu.qobowp(1) || (int) value > yexryu.qobowp(2))
          throw new ArgumentOutOfRangeException(yexryt.qobowp(280011));
        this.comparison = value;
      }
    }
  }
}
