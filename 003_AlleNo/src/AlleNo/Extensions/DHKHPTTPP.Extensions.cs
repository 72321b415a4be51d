/*
 * Implements fkgnkm behind a private constructor and forwards both interface methods, with
 * arguments unchanged, to static methods of fkgndm.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    ///     将调用转交给 <b>fkgndm</b> 的实现。
    /// </summary>
    internal sealed class fkgnkt : fkgnkm
    {
        /// <summary>
        ///     私有构造函数。
        /// </summary>
        private fkgnkt()
        {
        }

        void fkgnkm.uatksv(fkgnkn value, bool flag)
        {
            fkgndm.ntxcsx(value, flag);
        }

        void fkgnkm.uatksw()
        {
            fkgndm.ntxcta();
        }
    }
}
