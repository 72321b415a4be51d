/*
 * Holds five settable strings and exposes them through kxedzo. The first string comes from the
 * constructor argument and the other four start from kxeebj.xlhhvp lookups. It also exposes its
 * own assembly and the current UTC time.
 */
using AlleNo.Extensions;

namespace AlleNo.Extensions;

internal class ProductInfo : kxedzo
{
    string primaryValue;
    string secondValue = kxeebj.xlhhvp(28746);
    string thirdValue = kxeebj.xlhhvp(28735);
    string fourthValue = kxeebj.xlhhvp(28697);
    string fifthValue = kxeebj.xlhhvp(28890);

    public System.Reflection.Assembly rmkyxt => typeof(ProductInfo).Assembly;

    /// <summary>
    /// Not stored, so each read gives a fresh UtcNow, and two reads can differ.
    /// </summary>
    public System.DateTime rmkyxu => System.DateTime.UtcNow;

    public string rmkyxv { get => primaryValue; set => primaryValue = value; }

    public string rmkyxw { get => secondValue; set => secondValue = value; }

    public string rmkyxx { get => thirdValue; set => thirdValue = value; }

    public string rmkyxy { get => fourthValue; set => fourthValue = value; }

    public string rmkyxz { get => fifthValue; set => fifthValue = value; }

    public ProductInfo(string value) => rmkyxv = value;
}
