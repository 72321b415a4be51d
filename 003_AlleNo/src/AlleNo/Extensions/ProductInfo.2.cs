/*
 * Supplies product details through IProductInfo: a product name given at construction, four
 * settable extra strings that default to string-table values, the assembly holding this class, and
 * the current UTC time.
 */
using System;
using System.Reflection;
using AlleNo.Extensions;
namespace AlleNo.Extensions
{
internal class ProductInfo : IProductInfo
{
    public Assembly Assembly => typeof(ProductInfo).Assembly;
    /// <summary>
    /// Read from the clock on every access, not fixed at construction.
    /// </summary>
    public DateTime UtcNow => DateTime.UtcNow;

    private string productName;
    public string ProductName { get => productName; set => productName = value; }

    private string extraInfo1 = StringTable.Get(54391);
    public string ExtraInfo1 { get => extraInfo1; set => extraInfo1 = value; }

    private string extraInfo2 = StringTable.Get(54370);
    public string ExtraInfo2 { get => extraInfo2; set => extraInfo2 = value; }

    private string extraInfo3 = StringTable.Get(54357);
    public string ExtraInfo3 { get => extraInfo3; set => extraInfo3 = value; }

    private string extraInfo4 = StringTable.Get(54350);
    public string ExtraInfo4 { get => extraInfo4; set => extraInfo4 = value; }

    public ProductInfo(string productName) { ProductName = productName; }
}
}
