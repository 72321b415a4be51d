/*
 * Builds a vertical step menu for one sale (purchase type, product, quantity, payment, optional
 * signature, delivery note and receipt confirmation) plus a cancel button, and wraps each step
 * button in a KasseMenuItem that tracks its state. Reset rebuilds those items, attaches click
 * handlers that let the user jump back to a step, and fills the ordered steps list from license
 * and print settings reached through the static Configuration import. NextItem walks that list
 * relative to ActiveItem. While CodePrinted is true, every click handler attached in Reset ignores
 * the click. MenuChange forwards a selected item to OnMenuChange subscribers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRANELOR.Kasse.Forms;
using static Valnezo.Configuration;

namespace BRANELOR.Kasse.Forms
{
    public class KasseMenuPanel : UserControl
    {
        /// <summary>
        /// Signature for OnMenuChange; the selected step travels inside
        /// KasseMenuItemChangedEventArgs.
        /// </summary>
        public delegate void KasseMenuItemChangedEventHandler(Object sender, KasseMenuItemChangedEventArgs e);
        /// <summary>
        /// Ordered step sequence rebuilt by Reset: the four fixed steps, then Unterschrift,
        /// Lieferschein and Bestätigung when enabled. NextItem relies on this order, and only the
        /// final element gets IsLast.
        /// </summary>
        internal List<BRANELOR.Kasse.Forms.KasseMenuItem> steps = new List<BRANELOR.Kasse.Forms.KasseMenuItem>();
        /// <summary>
        /// Replaced on every Reset. The optional items (Unterschrift, Lieferschein, Bestätigung)
        /// are only rebuilt when their feature is enabled, so they can stay null or keep an earlier
        /// instance.
        /// </summary>
        internal BRANELOR.Kasse.Forms.KasseMenuItem KaufArt;
        internal BRANELOR.Kasse.Forms.KasseMenuItem Produkt;
        internal BRANELOR.Kasse.Forms.KasseMenuItem Menge;
        internal BRANELOR.Kasse.Forms.KasseMenuItem Zahlung;
        internal BRANELOR.Kasse.Forms.KasseMenuItem Unterschrift;
        internal BRANELOR.Kasse.Forms.KasseMenuItem Lieferschein;
        internal BRANELOR.Kasse.Forms.KasseMenuItem Bestätigung;
        /// <summary>
        /// Currently selected step. Reset sets it to KaufArt, and the click handlers move it to the
        /// clicked step.
        /// </summary>
        internal BRANELOR.Kasse.Forms.KasseMenuItem ActiveItem;
        /// <summary>
        /// Set back to false by Reset. While true, the click handlers attached in Reset do nothing.
        /// </summary>
        internal Boolean CodePrinted = false;

        private FlowLayoutPanel pnlMainNav;
        private Button btnKaufart;
        private Button btnProdukt;
        private Button btnMenge;
        private Button btnZahlung;
        private Button btnBonDruck;
        private BRANELOR.Kasse.Controls.CustomButton btnAbbrechen;
        private Button btnLieferschein;
        private Button btnUnterschrift;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Erstellt eine KasseMenuPanel Objekt.
        /// </summary>
        public KasseMenuPanel()
        {
            // InitializeComponent has to run before Reset, because Reset hands the button fields
            // to the KasseMenuItem constructors.
            InitializeComponent();
            Reset();
            // Bound once here rather than in Reset, so repeated resets do not stack extra cancel
            // handlers.
            this.btnAbbrechen.Click += delegate(object sender, EventArgs args)
            {
                Program.MainForm.ActivateMainMenu();
            };
        }

        /// <summary>
        /// Gibt den nächsten Schritt zurück.
        /// </summary>
        internal KasseMenuItem NextItem
        {
            get
            {
                // Steps are matched by Type, not by reference. If several match, the last one
                // wins. If none matches, the index stays 0 and the second step is returned.
                int indActiveItem = 0;
                for (int i = 0; i < steps.Count; i++)
                {
                    if (steps[i].Type == ActiveItem.Type)
                        indActiveItem = i;
                }

                // Example: with five steps and ActiveItem at index 3, this returns steps[4]. With
                // ActiveItem at index 4, 5 >= 5, so it returns null.
                if (indActiveItem + 1 >= steps.Count)
                    return null;
                else
                    return steps[indActiveItem + 1];
            }
        }


        /// <summary>
        /// Setzt die gesamte Menüführung wieder zurück.
        /// Muss vor jedem neuen Bon einmal aufgerufen werden, um sicher zu stellen, dass die Menüführung einwandfrei läuft.
        /// </summary>
        public void Reset()
        {
            // Cleared first; otherwise every Reset would append the steps again.
            steps.Clear();
            this.CodePrinted = false;

            // The previous item is unbound before a new item is built on the same button, so
            // handlers from the old item do not keep firing.
            if (KaufArt != null)
            {
                KaufArt.UnbindAllEvents();
            }
            KaufArt = new KasseMenuItem
                (
                this.btnKaufart,
                KassenPanel.KassenPanelType.Start
                )
            {
                Text = BRANELOR.Kasse.Properties.Resources.KasseMenuPanel_Reset_____________Kaufart,
                State = KasseMenuItemState.Active
            };
            // KaufArt can be re-entered from any later step unless it is already active. The step
            // that was active drops back to Undone.
            this.KaufArt.OnClick += (sender, item) =>
            {
                if (!this.CodePrinted && this.KaufArt.State != KasseMenuItemState.Active)
                {
                    this.ActiveItem.State = KasseMenuItemState.Undone;
                    this.ActiveItem = this.KaufArt;
                }
            };
            this.ActiveItem = this.KaufArt;


            if (Produkt != null)
            {
                Produkt.UnbindAllEvents();
            }
            Produkt = new KasseMenuItem
                (
                this.btnProdukt,
                KassenPanel.KassenPanelType.Products
                )
            {
                Text = BRANELOR.Kasse.Properties.Resources.KasseMenuPanel_Reset_____________Produkt,
                State = KasseMenuItemState.Undone
            };
            // Only a step already marked Done can be jumped back to. The step left behind becomes
            // Undone.
            this.Produkt.OnClick += (sender, item) =>
            {
                if (!this.CodePrinted && this.Produkt.State == KasseMenuItemState.Done)
                {
                    this.ActiveItem.State = KasseMenuItemState.Undone;
                    this.ActiveItem = this.Produkt;
                }
            };




            if (Menge != null)
            {
                Menge.UnbindAllEvents();
            }
            Menge = new KasseMenuItem
                (
                this.btnMenge,
                KassenPanel.KassenPanelType.Menge
                )
            {
                Text = BRANELOR.Kasse.Properties.Resources.KasseMenuPanel_Reset_____________Menge_Portion,
                State = KasseMenuItemState.Undone
            };
            this.Menge.OnClick += (sender, item) =>
            {
                if (!this.CodePrinted && this.Menge.State == KasseMenuItemState.Done)
                {
                    this.ActiveItem.State = KasseMenuItemState.Undone;
                    this.ActiveItem = this.Menge;
                }
            };

            if (Zahlung != null)
            {
                Zahlung.UnbindAllEvents();
            }
            Zahlung = new KasseMenuItem
                (
                this.btnZahlung,
                KassenPanel.KassenPanelType.Zahlung
                )
            {
                Text = BRANELOR.Kasse.Properties.Resources.KasseMenuPanel_Reset_____________Zahlung,
                State = KasseMenuItemState.Undone
            };
            // Unlike Produkt and Menge, this handler marks the step being left as Done instead of
            // Undone. The Lieferschein and Unterschrift handlers below do the same.
            this.Zahlung.OnClick += (sender, item) =>
            {
                if (!this.CodePrinted && this.Zahlung.State == KasseMenuItemState.Done)
                {
                    this.ActiveItem.State = KasseMenuItemState.Done;
                    this.ActiveItem = this.Zahlung;
                }
            };


            // Must use the same condition as the steps.Add check further down; otherwise a null or
            // stale item could enter the list.
            if (License.featuresLieferschein && Print.printLieferschein)
            {
                if (Lieferschein != null)
                {
                    Lieferschein.UnbindAllEvents();
                }
                Lieferschein = new KasseMenuItem
                    (
                    this.btnLieferschein,
                    KassenPanel.KassenPanelType.Lieferschein
                    )
                {
                    Text = "            Lieferscheindruck",
                    State = KasseMenuItemState.Undone
                };
                this.Lieferschein.OnClick += (sender, item) =>
                {
                    if (!this.CodePrinted && this.Lieferschein.State == KasseMenuItemState.Done)
                    {
                        this.ActiveItem.State = KasseMenuItemState.Done;
                        this.ActiveItem = this.Lieferschein;
                    }
                };
            }

            // A signPadMode of 0 disables the signature step, as does a missing license feature.
            if (License.featuresSignpad && Print.signPadMode != 0)
            {
                if (Unterschrift != null)
                {
                    Unterschrift.UnbindAllEvents();
                }
                Unterschrift = new KasseMenuItem
                    (
                    this.btnUnterschrift,
                    KassenPanel.KassenPanelType.Unterschrift
                    )
                {
                    Text = "            Unterschrift",
                    State = KasseMenuItemState.Undone
                };
                this.Unterschrift.OnClick += (sender, item) =>
                {
                    if (!this.CodePrinted && this.Unterschrift.State == KasseMenuItemState.Done)
                    {
                        this.ActiveItem.State = KasseMenuItemState.Done;
                        this.ActiveItem = this.Unterschrift;
                    }
                };
            }

            // No OnClick handler is attached to Bestätigung, so clicking it cannot make it the
            // ActiveItem.
            if (Print.printBon)
            {
                if (Bestätigung != null)
                {
                    Bestätigung.UnbindAllEvents();
                }
                Bestätigung = new KasseMenuItem
                    (
                    this.btnBonDruck,
                    KassenPanel.KassenPanelType.Bestätigung
                    )
                {
                    Text = BRANELOR.Kasse.Properties.Resources.KasseMenuPanel_Reset_____________Bestätigung_Bon_Druck,
                    State = KasseMenuItemState.Undone
                };
            }



            // The four fixed steps are always present, so steps is never shorter than four.
            steps.Add(KaufArt);
            steps.Add(Produkt);
            steps.Add(Menge);
            steps.Add(Zahlung);

            // Hidden buttons are left out of the FlowLayoutPanel's layout, so the remaining steps
            // close up without gaps.
            if (License.featuresSignpad && Print.signPadMode != 0)
            {
                steps.Add(Unterschrift);
            }
            else
            {
                // Nicht benötigte Schritte verstecken
                this.btnUnterschrift.Visible = false;
            }

            if (License.featuresLieferschein && Print.printLieferschein)
            {
                steps.Add(Lieferschein);
            }
            else
            {
                // Nicht benötigte Schritte verstecken
                this.btnLieferschein.Visible = false;
            }

            if (Print.printBon)
            {
                steps.Add(Bestätigung);
            }
            else
            {
                // Nicht benötigte Schritte verstecken
                this.btnBonDruck.Visible = false;
            }
            // Marks whichever step ends up last. Example: with signature, delivery note and
            // receipt printing all disabled, Zahlung gets IsLast.
            steps[steps.Count - 1].IsLast = true;


        }

        /// <summary>
        /// Wird aktiviert, wenn der ausgewählte Schritt sich ändert.
        /// </summary>
        public event KasseMenuItemChangedEventHandler OnMenuChange;
        /// <summary>
        /// The delegate is copied to a local first, so an unsubscribe between the null check and
        /// the call cannot leave a null handler to invoke.
        /// </summary>
        protected void MenuChange(Object sender, KasseMenuItem item)
        {
            KasseMenuItemChangedEventHandler handler = OnMenuChange;

            if (handler != null)
            {
                handler(sender, new KasseMenuItemChangedEventArgs(item));
            }
        }

        /// <summary>
        /// Ändert den ausgewählten Schritt-
        /// </summary>
        /// <param name="item">Schritt der ausgewählt werden soll</param>
        public void ChangeTo(KasseMenuItem item)
        {
            // Does not set ActiveItem itself. Any change comes from what the item's PerformCLick
            // triggers.
            item.PerformCLick();
        }

        /// <summary>
        /// Disposes the designer component container, if there is one, before the base control
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The seven step buttons go into the flow panel in this order, and the flow panel places
        /// them by that order rather than by the Location each is given. The cancel button sits
        /// outside the panel, below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMainNav = new FlowLayoutPanel();
            this.btnKaufart = new Button();
            this.btnProdukt = new Button();
            this.btnMenge = new Button();
            this.btnZahlung = new Button();
            this.btnUnterschrift = new Button();
            this.btnLieferschein = new Button();
            this.btnBonDruck = new Button();
            this.btnAbbrechen = new BRANELOR.Kasse.Controls.CustomButton();
            this.pnlMainNav.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainNav
            // 
            this.pnlMainNav.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.pnlMainNav.BackColor = Color.White;
            this.pnlMainNav.Controls.Add(this.btnKaufart);
            this.pnlMainNav.Controls.Add(this.btnProdukt);
            this.pnlMainNav.Controls.Add(this.btnMenge);
            this.pnlMainNav.Controls.Add(this.btnZahlung);
            this.pnlMainNav.Controls.Add(this.btnUnterschrift);
            this.pnlMainNav.Controls.Add(this.btnLieferschein);
            this.pnlMainNav.Controls.Add(this.btnBonDruck);
            this.pnlMainNav.Location = new Point(57, 0);
            this.pnlMainNav.Margin = new Padding(0);
            this.pnlMainNav.Name = "pnlMainNav";
            this.pnlMainNav.Size = new Size(410, 500);
            this.pnlMainNav.TabIndex = 1;
            // 
            // btnKaufart
            // 
            SetupStepButton(this.btnKaufart, "btnKaufart", 0, 5, "            Kaufart");
            // 
            // btnProdukt
            // 
            SetupStepButton(this.btnProdukt, "btnProdukt", 70, 7, "            Produkt");
            // 
            // btnMenge
            // 
            SetupStepButton(this.btnMenge, "btnMenge", 140, 8, "            Menge/Portion");
            // 
            // btnZahlung
            // 
            SetupStepButton(this.btnZahlung, "btnZahlung", 210, 9, "            Zahlung");
            // 
            // btnUnterschrift
            // 
            SetupStepButton(this.btnUnterschrift, "btnUnterschrift", 280, 12, "            Unterschrift");
            // 
            // btnLieferschein
            // 
            SetupStepButton(this.btnLieferschein, "btnLieferschein", 350, 11, "            Lieferscheindruck");
            // 
            // btnBonDruck
            // 
            SetupStepButton(this.btnBonDruck, "btnBonDruck", 420, 10, "            Bestätigung/Bon-Druck");
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.btnAbbrechen.Font = new Font("Microsoft Sans Serif", 20F);
            this.btnAbbrechen.Image = BRANELOR.Kasse.Properties.Resources.Abbrechen;
            this.btnAbbrechen.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAbbrechen.Location = new Point(57, 517);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new Size(394, 94);
            this.btnAbbrechen.TabIndex = 2;
            this.btnAbbrechen.Text = "                       Abbrechen";
            this.btnAbbrechen.TextAlign = ContentAlignment.MiddleLeft;
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // KasseMenuPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.pnlMainNav);
            this.Name = "KasseMenuPanel";
            this.Size = new Size(467, 1008);
            this.pnlMainNav.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Applies the shared flat, borderless look to each step button. Each starts with the grey
        /// progress image, and the leading spaces in the text leave room for that image on the
        /// left.
        /// </summary>
        private static void SetupStepButton(Button button, string name, int top, int tabIndex, string text)
        {
            button.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            button.BackColor = Color.White;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Microsoft Sans Serif", 14.75F);
            button.ForeColor = Color.Black;
            button.Image = BRANELOR.Kasse.Properties.Resources.progressGrey;
            button.ImageAlign = ContentAlignment.MiddleLeft;
            button.ImeMode = ImeMode.NoControl;
            button.Location = new Point(0, top);
            button.Margin = new Padding(0);
            button.Name = name;
            button.Size = new Size(363, 70);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.TextAlign = ContentAlignment.MiddleLeft;
            button.UseVisualStyleBackColor = false;
        }

    }

    /// <summary>
    /// Class für Ereignissargumente, die bei einer Änderung der Menüführung übergeben werden.
    /// </summary>
    public class KasseMenuItemChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The step that became selected; it can only be set through the constructor.
        /// </summary>
        public KasseMenuItem Item { get; private set; }
        /// <summary>
        /// Starts as false. This class never reads it; subscribers can set it.
        /// </summary>
        public Boolean Handled { get; set; }

        public KasseMenuItemChangedEventArgs(KasseMenuItem item)
        {
            this.Handled = false;
            this.Item = item;
        }
    }
}
