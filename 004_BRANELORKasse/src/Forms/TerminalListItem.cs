using System;
using System.Drawing;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// A location (terminal row of the remote database) of the registration wizard's list; the
    /// ComboBox shows its name. The wizard takes only the id from it, the settings of the chosen
    /// location are fetched again by Settings.SyncFromServer.
    /// </summary>
    public class TerminalListItem
    {
        public string Name { get; private set; }
        public ushort Id { get; private set; }

        public TerminalListItem(string name, ushort id, string header, string footer, Image logo, string model, uint modelId, uint numberOffset, string numberFormat, uint deliveryOffset, string deliveryFormat, uint customerOffset, string customerFormat, ushort terminalNumber, byte[] keyfile, DateTime tstamp)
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
