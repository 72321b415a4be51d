/*
 * Side navigation control whose buttons are shown or hidden according to the rights of a Group,
 * and whose clicks are reported to the host through OnMainMenuChange as a MainMenuItem.
 * ApplyRights is called after a login or logout. It stores the group, sets which buttons are
 * visible and clicks the DefaultButton, so the host switches straight to the first permitted view.
 * Each navigation click also recolours the buttons so that the chosen one carries
 * Config.Highlight.
 */
using KasseAdministration;
using Valnezo;
using Valnezo.LocalDatabase.Tables;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRANELOR.Kasse.Forms
{
	public class MainMenuPanel : UserControl
	{
		public delegate void MainMenuItemChangeEventHandler(object sender, MainMenuItemChangeEventArgs e);

		/// <summary>
		/// Rights of the signed-in user's group; null stands for the logged-out state in both
		/// DefaultButton and ApplyRights.
		/// </summary>
		private Group rights;

		private Button btnMainNavKasse;

		private Button btnMainNavKunden;

		private Button btnMainNavProdukte;

		private Button btnMainNavAusschalten;

		private FlowLayoutPanel pnlMainNav;

		private Button btnMainNavLogin;

		private Button btnMainNavAbmelden;

		private Button btnMainNavAdministration;

		private IContainer components = null;

		/// <summary>
		/// Raised for each navigation button except Administration, whether the click comes from
		/// the user, ChangeMenuItem or ApplyRights; with no subscriber the choice is dropped.
		/// </summary>
		public event MainMenuPanel.MainMenuItemChangeEventHandler OnMainMenuChange;

		/// <summary>
		/// Login when logged out, otherwise the first permitted of Kasse, Kunden, Produkte; a group
		/// with only CanKunden yields Kunden, a group with none of the three yields null.
		/// </summary>
		public Button DefaultButton
		{
			get
			{
				if (this.rights == null)
				{
					return this.btnMainNavLogin;
				}
				if (this.rights.CanKasse)
				{
					return this.btnMainNavKasse;
				}
				if (this.rights.CanKunden)
				{
					return this.btnMainNavKunden;
				}
				if (this.rights.CanProdukte)
				{
					return this.btnMainNavProdukte;
				}
				return null;
			}
		}

		public MainMenuPanel()
		{
			this.InitializeComponent();
			// Designer grey is replaced by Config.MediumDark for these five buttons; Login and
			// Abmelden keep the designer colour for now.
			this.btnMainNavKasse.BackColor = this.btnMainNavAdministration.BackColor = this.btnMainNavKunden.BackColor = this.btnMainNavProdukte.BackColor = this.btnMainNavAusschalten.BackColor = Config.MediumDark;
			// Each handler notifies listeners first and then recolours: the clicked button gets
			// Config.Highlight and the others listed go back to Config.MediumDark. The sender
			// passed on is btnMainNavKasse in every case, so listeners tell choices apart by
			// e.Item.
			this.btnMainNavLogin.Click += new EventHandler((object sender, EventArgs args) => {
				this.MainMenuChange(this.btnMainNavKasse, MainMenuItem.Login);
				this.btnMainNavKasse.BackColor = this.btnMainNavKunden.BackColor = this.btnMainNavProdukte.BackColor = this.btnMainNavAusschalten.BackColor = Config.MediumDark;
				this.btnMainNavLogin.BackColor = Config.Highlight;
			});
			this.btnMainNavKasse.Click += new EventHandler((object sender, EventArgs args) => {
				this.MainMenuChange(this.btnMainNavKasse, MainMenuItem.Kasse);
				this.btnMainNavLogin.BackColor = this.btnMainNavKunden.BackColor = this.btnMainNavProdukte.BackColor = this.btnMainNavAusschalten.BackColor = Config.MediumDark;
				this.btnMainNavKasse.BackColor = Config.Highlight;
			});
			this.btnMainNavKunden.Click += new EventHandler((object sender, EventArgs args) => {
				this.MainMenuChange(this.btnMainNavKasse, MainMenuItem.Kunden);
				this.btnMainNavLogin.BackColor = this.btnMainNavKasse.BackColor = this.btnMainNavProdukte.BackColor = this.btnMainNavAusschalten.BackColor = Config.MediumDark;
				this.btnMainNavKunden.BackColor = Config.Highlight;
			});
			this.btnMainNavProdukte.Click += new EventHandler((object sender, EventArgs args) => {
				this.MainMenuChange(this.btnMainNavKasse, MainMenuItem.Produkte);
				this.btnMainNavLogin.BackColor = this.btnMainNavKasse.BackColor = this.btnMainNavKunden.BackColor = this.btnMainNavAusschalten.BackColor = Config.MediumDark;
				this.btnMainNavProdukte.BackColor = Config.Highlight;
			});
			this.btnMainNavAusschalten.Click += new EventHandler((object sender, EventArgs args) => {
				this.MainMenuChange(this.btnMainNavKasse, MainMenuItem.Beenden);
				this.btnMainNavLogin.BackColor = this.btnMainNavKasse.BackColor = this.btnMainNavKunden.BackColor = this.btnMainNavProdukte.BackColor = Config.MediumDark;
				this.btnMainNavAusschalten.BackColor = Config.Highlight;
			});
			this.btnMainNavAbmelden.Click += new EventHandler((object sender, EventArgs args) => {
				this.MainMenuChange(this.btnMainNavKasse, MainMenuItem.Abmelden);
				this.btnMainNavAusschalten.BackColor = this.btnMainNavLogin.BackColor = this.btnMainNavKasse.BackColor = this.btnMainNavKunden.BackColor = this.btnMainNavProdukte.BackColor = Config.MediumDark;
				this.btnMainNavAbmelden.BackColor = Config.Highlight;
			});
			// Administration opens AdminForm modally and raises no menu event; a Retry result
			// restarts the whole application, and the using block disposes the form either way.
			this.btnMainNavAdministration.Click += new EventHandler((object sender, EventArgs args) => {
				using (AdminForm adminForm = new AdminForm())
				{
					if (adminForm.ShowDialog(this) == DialogResult.Retry) System.Windows.Forms.Application.Restart();
				}
			});
			// Resource texts replace the designer texts; Administration and Abmelden keep theirs.
			this.btnMainNavKunden.Text = Properties.Resources.MainMenuPanel_MainMenuPanel___________________Kundenverwaltung;
			this.btnMainNavKasse.Text = Properties.Resources.MainMenuPanel_MainMenuPanel___________________Kasse;
			this.btnMainNavProdukte.Text = Properties.Resources.MainMenuPanel_MainMenuPanel___________________Produktverwaltung;
			this.btnMainNavAusschalten.Text = Properties.Resources.MainMenuPanel_MainMenuPanel___________________Ausschalten;
			this.btnMainNavLogin.Text = Properties.Resources.MainMenuPanel_MainMenuPanel___________________Anmeldung;
		}

		/// <summary>
		/// Selects a view from code by simulating a click, so the same event and recolouring run as
		/// for a user; Abmelden has no case and is ignored.
		/// </summary>
		public void ChangeMenuItem(MainMenuItem item)
		{
			switch (item)
			{
				case MainMenuItem.Login:
					this.btnMainNavLogin.PerformClick();
					break;
				case MainMenuItem.Kasse:
					this.btnMainNavKasse.PerformClick();
					break;
				case MainMenuItem.Kunden:
					this.btnMainNavKunden.PerformClick();
					break;
				case MainMenuItem.Produkte:
					this.btnMainNavProdukte.PerformClick();
					break;
				case MainMenuItem.Beenden:
					this.btnMainNavAusschalten.PerformClick();
					break;
			}
		}

		/// <summary>
		/// Pass the user's group after sign-in or null after sign-out. Visibility is set before
		/// DefaultButton is read, because both follow the same rights; the default is then clicked,
		/// which raises OnMainMenuChange, and when it is null no event follows.
		/// </summary>
		public void ApplyRights(Group group)
		{
			Button defaultButton;
			this.rights = group;
			if (this.rights == null)
			{
				this.btnMainNavAdministration.Visible = this.btnMainNavAbmelden.Visible = this.btnMainNavKunden.Visible = this.btnMainNavKasse.Visible = this.btnMainNavProdukte.Visible = false;
				this.btnMainNavLogin.Visible = true;
			}
			else
			{
				this.btnMainNavLogin.Visible = false;
				this.btnMainNavAbmelden.Visible = true;
				this.btnMainNavAdministration.Visible = this.rights.CanEinstellungen;
				this.btnMainNavKunden.Visible = this.rights.CanKunden;
				this.btnMainNavKasse.Visible = this.rights.CanKasse;
				this.btnMainNavProdukte.Visible = this.rights.CanProdukte;
			}
			defaultButton = this.DefaultButton;
			if (defaultButton != null)
			{
				defaultButton.PerformClick();
			}
		}

		/// <summary>
		/// Each call builds fresh args whose Handled starts false; the flag is not read back here.
		/// </summary>
		protected void MainMenuChange(object sender, MainMenuItem item)
		{
			if (this.OnMainMenuChange != null)
			{
				this.OnMainMenuChange(sender, new MainMenuItemChangeEventArgs(item));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the FlowLayoutPanel stacks buttons in the order they are added (Login,
		/// Kasse, Kunden, Produkte, Administration, Ausschalten, Abmelden), so that order, not
		/// Location, decides the on-screen sequence; leading spaces in the texts keep them clear of
		/// the left-aligned icon.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnMainNavKasse = new Button();
			this.btnMainNavKunden = new Button();
			this.btnMainNavProdukte = new Button();
			this.btnMainNavAusschalten = new Button();
			this.pnlMainNav = new FlowLayoutPanel();
			this.btnMainNavLogin = new Button();
			this.btnMainNavAdministration = new Button();
			this.btnMainNavAbmelden = new Button();
			this.pnlMainNav.SuspendLayout();
			base.SuspendLayout();
			this.btnMainNavKasse.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnMainNavKasse.BackColor = System.Drawing.Color.FromArgb(126, 132, 140);
			this.btnMainNavKasse.FlatAppearance.BorderSize = 0;
			this.btnMainNavKasse.FlatStyle = FlatStyle.Flat;
			this.btnMainNavKasse.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.75f);
			this.btnMainNavKasse.ForeColor = System.Drawing.Color.White;
			this.btnMainNavKasse.Image = Properties.Resources.cart;
			this.btnMainNavKasse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMainNavKasse.ImeMode = ImeMode.NoControl;
			this.btnMainNavKasse.Location = new Point(0, 91);
			this.btnMainNavKasse.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.btnMainNavKasse.Name = "btnMainNavKasse";
			this.btnMainNavKasse.Size = new System.Drawing.Size(363, 90);
			this.btnMainNavKasse.TabIndex = 0;
			this.btnMainNavKasse.Text = "                  Kasse";
			this.btnMainNavKasse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMainNavKasse.UseVisualStyleBackColor = false;
			this.btnMainNavKunden.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnMainNavKunden.BackColor = System.Drawing.Color.FromArgb(126, 132, 140);
			this.btnMainNavKunden.FlatAppearance.BorderSize = 0;
			this.btnMainNavKunden.FlatStyle = FlatStyle.Flat;
			this.btnMainNavKunden.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.75f);
			this.btnMainNavKunden.ForeColor = System.Drawing.Color.White;
			this.btnMainNavKunden.Image = Properties.Resources.user;
			this.btnMainNavKunden.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMainNavKunden.ImeMode = ImeMode.NoControl;
			this.btnMainNavKunden.Location = new Point(0, 182);
			this.btnMainNavKunden.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.btnMainNavKunden.Name = "btnMainNavKunden";
			this.btnMainNavKunden.Size = new System.Drawing.Size(363, 90);
			this.btnMainNavKunden.TabIndex = 1;
			this.btnMainNavKunden.Text = "                  Kundenverwaltung";
			this.btnMainNavKunden.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMainNavKunden.UseVisualStyleBackColor = false;
			this.btnMainNavProdukte.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnMainNavProdukte.BackColor = System.Drawing.Color.FromArgb(126, 132, 140);
			this.btnMainNavProdukte.FlatAppearance.BorderSize = 0;
			this.btnMainNavProdukte.FlatStyle = FlatStyle.Flat;
			this.btnMainNavProdukte.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.75f);
			this.btnMainNavProdukte.ForeColor = System.Drawing.Color.White;
			this.btnMainNavProdukte.Image = Properties.Resources.products;
			this.btnMainNavProdukte.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMainNavProdukte.ImeMode = ImeMode.NoControl;
			this.btnMainNavProdukte.Location = new Point(0, 273);
			this.btnMainNavProdukte.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.btnMainNavProdukte.Name = "btnMainNavProdukte";
			this.btnMainNavProdukte.Size = new System.Drawing.Size(363, 90);
			this.btnMainNavProdukte.TabIndex = 2;
			this.btnMainNavProdukte.Text = "                  Produktverwaltung";
			this.btnMainNavProdukte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMainNavProdukte.UseVisualStyleBackColor = false;
			this.btnMainNavAusschalten.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnMainNavAusschalten.BackColor = System.Drawing.Color.FromArgb(126, 132, 140);
			this.btnMainNavAusschalten.FlatAppearance.BorderSize = 0;
			this.btnMainNavAusschalten.FlatStyle = FlatStyle.Flat;
			this.btnMainNavAusschalten.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.75f);
			this.btnMainNavAusschalten.ForeColor = System.Drawing.Color.White;
			this.btnMainNavAusschalten.Image = Properties.Resources.power;
			this.btnMainNavAusschalten.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMainNavAusschalten.ImeMode = ImeMode.NoControl;
			this.btnMainNavAusschalten.Location = new Point(0, 455);
			this.btnMainNavAusschalten.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.btnMainNavAusschalten.Name = "btnMainNavAusschalten";
			this.btnMainNavAusschalten.Size = new System.Drawing.Size(363, 90);
			this.btnMainNavAusschalten.TabIndex = 4;
			this.btnMainNavAusschalten.Text = "                  Ausschalten";
			this.btnMainNavAusschalten.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMainNavAusschalten.UseVisualStyleBackColor = false;
			this.pnlMainNav.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
			this.pnlMainNav.BackColor = System.Drawing.Color.White;
			this.pnlMainNav.Controls.Add(this.btnMainNavLogin);
			this.pnlMainNav.Controls.Add(this.btnMainNavKasse);
			this.pnlMainNav.Controls.Add(this.btnMainNavKunden);
			this.pnlMainNav.Controls.Add(this.btnMainNavProdukte);
			this.pnlMainNav.Controls.Add(this.btnMainNavAdministration);
			this.pnlMainNav.Controls.Add(this.btnMainNavAusschalten);
			this.pnlMainNav.Controls.Add(this.btnMainNavAbmelden);
			this.pnlMainNav.Location = new Point(0, 0);
			this.pnlMainNav.Margin = new System.Windows.Forms.Padding(0);
			this.pnlMainNav.Name = "pnlMainNav";
			this.pnlMainNav.Size = new System.Drawing.Size(363, 755);
			this.pnlMainNav.TabIndex = 1;
			this.btnMainNavLogin.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnMainNavLogin.BackColor = System.Drawing.Color.FromArgb(126, 132, 140);
			this.btnMainNavLogin.FlatAppearance.BorderSize = 0;
			this.btnMainNavLogin.FlatStyle = FlatStyle.Flat;
			this.btnMainNavLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.75f);
			this.btnMainNavLogin.ForeColor = System.Drawing.Color.White;
			this.btnMainNavLogin.Image = Properties.Resources.user;
			this.btnMainNavLogin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMainNavLogin.ImeMode = ImeMode.NoControl;
			this.btnMainNavLogin.Location = new Point(0, 0);
			this.btnMainNavLogin.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.btnMainNavLogin.Name = "btnMainNavLogin";
			this.btnMainNavLogin.Size = new System.Drawing.Size(363, 90);
			this.btnMainNavLogin.TabIndex = 5;
			this.btnMainNavLogin.Text = "                  Anmeldung";
			this.btnMainNavLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMainNavLogin.UseVisualStyleBackColor = false;
			this.btnMainNavAdministration.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnMainNavAdministration.BackColor = System.Drawing.Color.FromArgb(126, 132, 140);
			this.btnMainNavAdministration.FlatAppearance.BorderSize = 0;
			this.btnMainNavAdministration.FlatStyle = FlatStyle.Flat;
			this.btnMainNavAdministration.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.75f);
			this.btnMainNavAdministration.ForeColor = System.Drawing.Color.White;
			this.btnMainNavAdministration.Image = Properties.Resources.settings;
			this.btnMainNavAdministration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMainNavAdministration.ImeMode = ImeMode.NoControl;
			this.btnMainNavAdministration.Location = new Point(0, 364);
			this.btnMainNavAdministration.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.btnMainNavAdministration.Name = "btnMainNavAdministration";
			this.btnMainNavAdministration.Size = new System.Drawing.Size(363, 90);
			this.btnMainNavAdministration.TabIndex = 7;
			this.btnMainNavAdministration.Text = "                  Administration";
			this.btnMainNavAdministration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMainNavAdministration.UseVisualStyleBackColor = false;
			this.btnMainNavAbmelden.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnMainNavAbmelden.BackColor = System.Drawing.Color.FromArgb(126, 132, 140);
			this.btnMainNavAbmelden.FlatAppearance.BorderSize = 0;
			this.btnMainNavAbmelden.FlatStyle = FlatStyle.Flat;
			this.btnMainNavAbmelden.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.75f);
			this.btnMainNavAbmelden.ForeColor = System.Drawing.Color.White;
			this.btnMainNavAbmelden.Image = Properties.Resources.abmelden;
			this.btnMainNavAbmelden.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMainNavAbmelden.ImeMode = ImeMode.NoControl;
			this.btnMainNavAbmelden.Location = new Point(0, 546);
			this.btnMainNavAbmelden.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.btnMainNavAbmelden.Name = "btnMainNavAbmelden";
			this.btnMainNavAbmelden.Size = new System.Drawing.Size(363, 90);
			this.btnMainNavAbmelden.TabIndex = 6;
			this.btnMainNavAbmelden.Text = "                  Abmelden";
			this.btnMainNavAbmelden.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMainNavAbmelden.UseVisualStyleBackColor = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.pnlMainNav);
			base.Name = "MainMenuPanel";
			base.Size = new System.Drawing.Size(363, 755);
			this.pnlMainNav.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
