using System;
using System.Linq;
using System.Windows.Forms;
using Valnezo;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// One step of the sale, shown by a button of the KasseMenuPanel. A click raises OnClick; when
    /// the handlers made this step the active one, the step is shown in the KassenPanel.
    /// </summary>
    public class KasseMenuItem
    {
        public delegate void KasseMenuItemClickEventHandler(object sender, KasseMenuItem item);

        public event KasseMenuItemClickEventHandler OnClick;

        private readonly Button button;
        private KasseMenuItemState state;

        public KassenPanel.KassenPanelType Type { get; private set; }

        public bool IsLast { get; set; }

        public string Text
        {
            get { return button.Text; }
            set { button.Text = value; }
        }

        /// <summary>
        /// The active step is written in the highlight colour, open steps greyed out.
        /// </summary>
        public KasseMenuItemState State
        {
            get { return state; }
            set
            {
                state = value;
                button.ForeColor = value == KasseMenuItemState.Active ? Config.Highlight : value == KasseMenuItemState.Done ? Config.Dark : Config.Medium;
            }
        }

        public KasseMenuItem(Button button, KassenPanel.KassenPanelType type)
        {
            this.button = button;
            this.Type = type;
            this.button.Click += Button_Click;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            KasseMenuPanel menu = Program.MainForm?.KasseMenuPanel;
            bool wasActive = menu != null && menu.ActiveItem == this;

            OnClick?.Invoke(this, this);

            if (menu != null && !wasActive && menu.ActiveItem == this)
            {
                State = KasseMenuItemState.Active;
                Program.MainForm.Controls.OfType<KassenPanel>().First().SwitchTo(Type);
            }
        }

        public void PerformCLick()
        {
            Button_Click(button, EventArgs.Empty);
        }

        /// <summary>
        /// Detaches this item from its button, which the next item of a new sale takes over.
        /// </summary>
        public void UnbindAllEvents()
        {
            OnClick = null;
            button.Click -= Button_Click;
        }
    }
}
