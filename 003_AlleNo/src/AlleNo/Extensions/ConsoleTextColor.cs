namespace AlleNo.Extensions
{
    /// <summary>
    /// Extension to specify colors that are used to print console text.
    /// </summary>
    internal enum ConsoleTextColor
    {
        /// <summary>
        /// Black.
        /// </summary>
        Black,
        /// <summary>
        /// Blue.
        /// </summary>
        Blue,
        /// <summary>
        /// Cyan.
        /// </summary>
        Cyan,
        /// <summary>
        /// Green.
        /// </summary>
        Green,
        /// <summary>
        /// Magenta.
        /// </summary>
        Magenta
    }
}
