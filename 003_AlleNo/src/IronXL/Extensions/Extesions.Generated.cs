/*
 * Factory, based on DifferFactoryBase<DiffItem>, that supplies ItemDiffer instances as IDiffer.
 */
#pragma warning disable CS1591
using IronXL.Differencing;
using IronXL.Internal;
namespace IronXL.Extensions
{
    internal sealed class ItemDifferFactory : DifferFactoryBase<DiffItem>, IDifferFactory
    {
        public IDiffer CreateDiffer()
        {
            // New instance per call, never cached.
            return new ItemDiffer();
        }
    }
}
