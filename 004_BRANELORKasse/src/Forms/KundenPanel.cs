/*
 * Switches a customer area between three child panels (a list, an edit/create form and an order
 * view) that share the same bounds in one UserControl. Each public method makes exactly one of
 * them visible, hides the other two, then forwards the call, often with a Customer, to the panel
 * it revealed. Reset restores the list view and also runs on construction.
 */
using System.Windows.Forms;
using Valnezo.LocalDatabase.Tables;

namespace BRANELOR.Kasse.Forms
{
    public class KundenPanel : UserControl
    {
        /// <summary>
        /// The three panels overlap completely, so visibility alone decides which one the user
        /// sees.
        /// </summary>
        private KundenListePanel benutzerListePanel1;
        private KundenFormPanel benutzerFormPanel1;
        private KundenOrderPanel benutzerOrderPanel1;
        private System.ComponentModel.IContainer components = null;

        public KundenPanel()
        {
            // This must run before Reset, because Reset uses the child panels it creates.
            InitializeComponent();
            Reset();
        }

        public void Reset()
        {
            this.benutzerFormPanel1.Visible = false;
            this.benutzerOrderPanel1.Visible = false;
            this.benutzerListePanel1.Visible = true;

            benutzerListePanel1.Reset();
        }

        public void ShowEditForm(Customer user)
        {
            this.benutzerFormPanel1.Visible = true;
            this.benutzerListePanel1.Visible = false;
            this.benutzerOrderPanel1.Visible = false;

            benutzerFormPanel1.EditBenutzer(user);
        }

        public void ShowCreateForm()
        {
            this.benutzerFormPanel1.Visible = true;
            this.benutzerOrderPanel1.Visible = false;
            this.benutzerListePanel1.Visible = false;

            benutzerFormPanel1.CreateBenutzer();
        }

        public void ShowOrders(Customer user)
        {
            this.benutzerFormPanel1.Visible = false;
            this.benutzerOrderPanel1.Visible = true;
            this.benutzerListePanel1.Visible = false;

            // ShowOpen differs only by passing true here; one order panel serves both views.
            benutzerOrderPanel1.Reset(user, false);
        }

        public void ShowOpen(Customer user)
        {
            this.benutzerFormPanel1.Visible = false;
            this.benutzerOrderPanel1.Visible = true;
            this.benutzerListePanel1.Visible = false;

            benutzerOrderPanel1.Reset(user, true);
        }

        /// <summary>
        /// Reveals the form without calling it, so it still shows whatever it was last given.
        /// </summary>
        public void ReturnFromOrders()
        {
            this.benutzerFormPanel1.Visible = true;
            this.benutzerOrderPanel1.Visible = false;
            this.benutzerListePanel1.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three panels get the same location, size and four-sided anchoring, so they stay
        /// stacked when the control resizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.benutzerListePanel1 = new KundenListePanel();
            this.benutzerFormPanel1 = new KundenFormPanel();
            this.benutzerOrderPanel1 = new KundenOrderPanel();
            this.SuspendLayout();
            // 
            // benutzerListePanel1
            // 
            this.benutzerListePanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.benutzerListePanel1.Location = new System.Drawing.Point(0, 0);
            this.benutzerListePanel1.Name = "benutzerListePanel1";
            this.benutzerListePanel1.Size = new System.Drawing.Size(1156, 847);
            this.benutzerListePanel1.TabIndex = 0;
            // 
            // benutzerFormPanel1
            // 
            this.benutzerFormPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.benutzerFormPanel1.Location = new System.Drawing.Point(0, 0);
            this.benutzerFormPanel1.Name = "benutzerFormPanel1";
            this.benutzerFormPanel1.Size = new System.Drawing.Size(1156, 847);
            this.benutzerFormPanel1.TabIndex = 0;
            // 
            // benutzerOrderPanel1
            // 
            this.benutzerOrderPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.benutzerOrderPanel1.Location = new System.Drawing.Point(0, 0);
            this.benutzerOrderPanel1.Name = "benutzerFormPanel1";
            this.benutzerOrderPanel1.Size = new System.Drawing.Size(1156, 847);
            this.benutzerOrderPanel1.TabIndex = 0;
            // 
            // KundenPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.benutzerListePanel1);
            this.Controls.Add(this.benutzerFormPanel1);
            this.Controls.Add(this.benutzerOrderPanel1);
            this.Name = "BenutzerPanel";
            this.Size = new System.Drawing.Size(1156, 847);
            this.ResumeLayout(false);
        }
    }
}
