namespace BRANELOR.Kasse.Controls
{
    /// <summary>
    /// Colour schemes of the skinned controls; each one names a set of nine frame images in the
    /// resources.
    /// </summary>
    public enum UIColorStyle
    {
        LightGrey,
        DarkGrey,
        White,
        Red,
        Inset,
        GreenInset
    }
}
