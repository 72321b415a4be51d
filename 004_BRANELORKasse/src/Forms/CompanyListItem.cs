namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// A company of the registration wizard's list; the ComboBox shows its name.
    /// </summary>
    public class CompanyListItem
    {
        public string Name { get; private set; }
        public ushort Id { get; private set; }

        public CompanyListItem(string name, ushort id)
        {
            Name = name;
            Id = id;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
