/*
 * Concrete item with a fixed Name and two stored strings. Each getter broadcasts Name plus a
 * per-property second argument to the listeners before returning, so reads are reported even when
 * the value is null. Setters notify nobody.
 */
#nullable disable
namespace IronXL.Extensions
{
  internal sealed class yexmzt : yexmzr
  {
    private string primaryValue;
    private string secondaryValue;

    public override string Name => yexnkv.crgplb(yexryt.qobowp(80588), yexryu.qobowp(758));

    public string pdfkfx
    {
      get
      {
        this.xtcgox((object) this.Name, (object) yexnkv.crgplb(yexryt.qobowp(80579), yexryu.qobowp(1587)));
        return this.primaryValue;
      }
      set => this.primaryValue = value;
    }

    public string pdfkfy
    {
      get
      {
        this.xtcgox((object) this.Name, (object) yexnkv.crgplb(yexryt.qobowp(80615), yexryu.qobowp(1588)));
        return this.secondaryValue;
      }
      set => this.secondaryValue = value;
    }
  }
}
