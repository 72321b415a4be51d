/*
 * First checkout screen, offering a purchase with a customer account or as a guest. Each button
 * stores a new KaufProzess in Global, enables the checkout menu on the main form and asks the
 * parent KassenPanel to change step. The guest path marks the purchase-type step done and jumps to
 * products, and the account path goes to customer search. The control also drops WM_SETFOCUS
 * messages.
 */
using System.Windows.Forms;
using BRANELOR.Kasse.Properties;
using Valnezo;

namespace BRANELOR.Kasse.Forms
{
    public partial class KassenStartPanel : UserControl
    {
        private const int WM_SETFOCUS = 0x0007;
        public KassenStartPanel()
        {
            InitializeComponent();
            this.btnAsCustomer.ForeColor = this.btnAsGuest.ForeColor = Config.Dark;
            this.btnAsGuest.Click += (sender, args) =>
                                    {
                                        Global.CurrentKaufProzess = new KaufProzess();
                                        Program.MainForm.ActivateKasseMenu();
                                        Program.MainForm.KasseMenuPanel.KaufArt.Text = Resources.KassenStartPanel_KassenStartPanel_Gastkauf;
                                        Program.MainForm.KasseMenuPanel.KaufArt.State = KasseMenuItemState.Done;
                                        Program.MainForm.KasseMenuPanel.Produkt.State = KasseMenuItemState.Active;
                                        // This later assignment replaces the Gastkauf text set
                                        // above, so the menu item shows this resource.
                                        Program.MainForm.KasseMenuPanel.KaufArt.Text = Resources.KassenStartPanel_KassenStartPanel_Gastbestellung;
                                        ((KassenPanel)this.Parent).SwitchTo(KassenPanel.KassenPanelType.Products);
                                        // A new process is assigned again after SwitchTo returns,
                                        // replacing the one that was current during the switch;
                                        // the cast above requires the parent to be a KassenPanel.
                                        Global.CurrentKaufProzess = new KaufProzess();
                                    };
            this.btnAsCustomer.Click += (sender, args) =>
                                       {
                                           Global.CurrentKaufProzess = new KaufProzess();
                                           Program.MainForm.ActivateKasseMenu();
                                            ((KassenPanel)this.Parent).SwitchTo(KassenPanel.KassenPanelType.CustomerSearch);
                                           Global.CurrentKaufProzess = new KaufProzess();
                                       };
        }

        /// <summary>
        /// WM_SETFOCUS returns before base.WndProc, so default focus handling never runs for it;
        /// every other message is passed on.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_SETFOCUS:
                    return;
            }
            base.WndProc(ref m);
        }
    }
}
