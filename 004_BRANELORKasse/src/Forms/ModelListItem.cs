namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// A terminal model of the registration wizard's list; the ComboBox shows its name.
    /// </summary>
    public class ModelListItem
    {
        public string Name { get; private set; }
        public ushort Id { get; private set; }

        public ModelListItem(string name, ushort id)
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
