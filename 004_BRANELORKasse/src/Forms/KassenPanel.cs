/*
 * Hosts the checkout steps as child panels that all sit at the same origin with the same 1156x847
 * size, and shows one at a time. SwitchTo maps a KassenPanelType to its panel, marks the matching
 * item of the main form's checkout menu active, resets the target panel for most steps, and then
 * hides every other panel in the list the constructor builds. Reset returns to the start step and
 * clears the customer search.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRANELOR.Kasse.Forms
{
    public partial class KassenPanel : UserControl
    {
        /// <summary>
        /// enum for the available panels
        /// </summary>
        public enum KassenPanelType
        {
            Start,
            CustomerSearch,
            Products,
            Menge,
            Zahlung,
            Unterschrift,
            Lieferschein,
            Bestätigung
        }
        /// <summary>
        /// list of panels
        /// </summary>
        private readonly List<Control> panels;

        /// <summary>
        /// Start and CustomerSearch both highlight the KaufArt menu item and keep their panel's
        /// state, while every other case calls the target panel's Reset before it is shown. A value
        /// outside the enum leaves cPanel null, so every panel is hidden and nothing gets focus.
        /// </summary>
        public void SwitchTo(KassenPanelType panel)
        {
            Control cPanel = null;
            switch (panel)
            {
                case KassenPanelType.Start:
                    Program.MainForm.KasseMenuPanel.ActiveItem = Program.MainForm.KasseMenuPanel.KaufArt;
                    cPanel = this.kassenStartPanel1;
                    break;
                case KassenPanelType.CustomerSearch:
                    Program.MainForm.KasseMenuPanel.ActiveItem = Program.MainForm.KasseMenuPanel.KaufArt;
                    cPanel = this.kassenCustomerSearchPanel1;
                    break;
                case KassenPanelType.Products:
                    Program.MainForm.KasseMenuPanel.ActiveItem = Program.MainForm.KasseMenuPanel.Produkt;
                    cPanel = this.kassenProduktPanel1;
                    this.kassenProduktPanel1.Reset();
                    break;
                case KassenPanelType.Menge:
                    Program.MainForm.KasseMenuPanel.ActiveItem = Program.MainForm.KasseMenuPanel.Menge;
                    cPanel = this.kassenMengenPanel1;
                    this.kassenMengenPanel1.Reset();
                    break;
                case KassenPanelType.Zahlung:
                    Program.MainForm.KasseMenuPanel.ActiveItem = Program.MainForm.KasseMenuPanel.Zahlung;
                    cPanel = this.kassenZahlungsPanel1;
                    this.kassenZahlungsPanel1.Reset();
                    break;
                case KassenPanelType.Lieferschein:
                    Program.MainForm.KasseMenuPanel.ActiveItem = Program.MainForm.KasseMenuPanel.Lieferschein;
                    cPanel = this.kassenLieferscheinPanel1;
                    this.kassenLieferscheinPanel1.Reset();
                    break;
                case KassenPanelType.Unterschrift:
                    Program.MainForm.KasseMenuPanel.ActiveItem = Program.MainForm.KasseMenuPanel.Unterschrift;
                    cPanel = this.kassenUnterschriftPanel1;
                    this.kassenUnterschriftPanel1.Reset();
                    break;
                case KassenPanelType.Bestätigung:
                    Program.MainForm.KasseMenuPanel.ActiveItem = Program.MainForm.KasseMenuPanel.Bestätigung;
                    cPanel = this.kassenBestätigungsPanel1;
                    this.kassenBestätigungsPanel1.Reset();
                    break;
            }

            // Because all panels overlap exactly, visibility alone decides which one the user
            // sees, and only the panel chosen above stays visible.
            foreach (var panelControl in this.panels)
            {
                panelControl.Visible = panelControl.Equals(cPanel);
            }

            if (cPanel != null)
                cPanel.Focus();
        }

        public KassenPanel()
        {
            InitializeComponent();
            // The list is filled after InitializeComponent because the panel fields are null until
            // it creates them. A panel left out of this list would never be hidden by SwitchTo.
            this.panels = new List<Control>{this.kassenStartPanel1, this.kassenCustomerSearchPanel1, this.kassenProduktPanel1, this.kassenMengenPanel1, this.kassenZahlungsPanel1, this.kassenLieferscheinPanel1, this.kassenUnterschriftPanel1, this.kassenBestätigungsPanel1};
        }

        public void Reset()
        {
            // The switch runs before the search reset, so the customer search panel is already
            // hidden when its state is cleared.
            SwitchTo(KassenPanelType.Start);
            this.kassenCustomerSearchPanel1.Reset();
        }
    }
}
