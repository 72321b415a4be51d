/*
 * Pairs a qqypyi item with a boolean flag in an immutable struct.
 */
#nullable enable
namespace AlleNo.Extensions
{
  #nullable disable
  [qqypva]
  internal struct FlaggedItem
  {
    /// <summary>
    /// Both fields are readonly, so a FlaggedItem never changes after construction. A default
    /// instance holds the default item and false.
    /// </summary>
    private readonly qqypyi item;
    private readonly bool isFlagged;

    public FlaggedItem(qqypyi item, bool isFlagged)
    {
      this.item = item;
      this.isFlagged = isFlagged;
    }

    /// <summary>
    /// Copies only the item from other. The flag is set from qqytdz.bvtfwh(1) != 0 and does not
    /// depend on other.
    /// </summary>
    public FlaggedItem(FlaggedItem other)
    {
      this.item = other.Item;
      this.isFlagged = qqytdz.bvtfwh(1) != 0;
    }

    public qqypyi Item
    {
      get
      {
        return this.item;
      }
    }

    public bool IsFlagged
    {
      get
      {
        return this.isFlagged;
      }
    }
  }
}
