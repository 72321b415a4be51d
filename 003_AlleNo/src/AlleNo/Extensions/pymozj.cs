using System.Numerics;
using MathNet.Numerics;

namespace AlleNo.Extensions
{
    internal partial class pymozj : pymozb, pymozc<double>, pymozc<float>, pymozc<Complex>, pymozc<Complex32>
    {
        private sealed partial class apmclq
        {
        }
    }
}
