namespace IronXL.Extensions
{
    /// <summary>
    /// Property attribute that flags whether the property parameter is an interval relative with another.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    internal sealed class ComparativeIntervalCheckerAttribute : ComparativeCheckerAttribute
    {
    }
}
