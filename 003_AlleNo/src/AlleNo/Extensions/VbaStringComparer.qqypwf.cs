/*
 * Wraps one immutable string, which Value and ToString both return. Equals is not overridden, so
 * atoms compare by instance.
 */
#nullable enable
namespace AlleNo.Extensions
{
  #nullable disable
  internal sealed class NameAtom
  {
    private readonly string value;

    public NameAtom(string value)
    {
      this.value = value;
    }

    public string Value
    {
      get
      {
        return this.value;
      }
    }

    public override string ToString()
    {
      return this.Value;
    }
  }
}
