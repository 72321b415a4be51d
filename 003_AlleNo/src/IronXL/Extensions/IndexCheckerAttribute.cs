namespace IronXL.Extensions
{
    /// <summary>
    /// Property attribute that flags whether property parameter is an index
    /// </summary>
    internal sealed class IndexCheckerAttribute : IntervalCheckerAttribute
    {
    }
}
