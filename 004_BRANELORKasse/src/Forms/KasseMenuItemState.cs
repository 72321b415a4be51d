namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// State of a step in the sale menu.
    /// </summary>
    public enum KasseMenuItemState
    {
        Active,
        Undone,
        Done
    }
}
