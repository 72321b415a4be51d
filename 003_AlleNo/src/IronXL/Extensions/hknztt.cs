/*
 * Declares a sealed hknztx subclass whose parameterless constructor passes its base a value
 * computed from a fixed argument.
 */
namespace IronXL.Extensions
{
    using hkocwy = eudifn.hieivc;

    internal sealed class hknztt : hknztx
    {
        public hknztt() :
            base(hkocwy.eudxrm(214))
        {
        }
    }
}
