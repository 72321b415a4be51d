/*
 * Copies the source's rmkyxt through rmkyxz values into readonly fields once, at construction.
 * Later reads stay the same even if the source changes or, like ProductInfo, computes its time on
 * each read.
 */
using AlleNo.Extensions;

namespace AlleNo.Extensions;

internal class ProductInfoSnapshot : kxedzo
{
    readonly System.Reflection.Assembly assembly;
    readonly System.DateTime timestamp;
    readonly string fixedValue;
    readonly string primaryValue;
    readonly string secondValue;
    readonly string thirdValue;
    readonly string fourthValue;
    readonly string fifthValue;

    public System.Reflection.Assembly rmkyxt => assembly;

    public System.DateTime rmkyxu => timestamp;

    /// <summary>
    /// This rmkyxv is not the source's value but a separate kxeebj.xlhhvp result. The source's
    /// rmkyxv stays available through cbeakv.
    /// </summary>
    public string rmkyxv => fixedValue;

    public string cbeakv => primaryValue;

    public string rmkyxw => secondValue;

    public string rmkyxx => thirdValue;

    public string rmkyxy => fourthValue;

    public string rmkyxz => fifthValue;

    public ProductInfoSnapshot(kxedzo source)
    {
        assembly = source.rmkyxt;
        // Read only once here, so every later rmkyxu read returns this same instant.
        timestamp = source.rmkyxu;
        fixedValue = kxeebj.xlhhvp(28756);
        primaryValue = source.rmkyxv;
        secondValue = source.rmkyxw;
        thirdValue = source.rmkyxx;
        fourthValue = source.rmkyxy;
        fifthValue = source.rmkyxz;
    }
}
