using Valnezo;
using Valnezo.LocalDatabase.Tables;
using System;
using System.Drawing;
using System.Windows.Forms;
using static Valnezo.Configuration;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// Log in with operator number and PIN. Every attempt with both fields filled raises
    /// OnLoginPerformed; a wrong number or PIN locks the form for Core.FailedLoginWaitTime
    /// seconds.
    /// </summary>
    public class LoginPanel : UserControl
    {
        public delegate void LoginPerformedEventHandler(object sender, LoginPerformedEventArgs e);

        public event LoginPerformedEventHandler OnLoginPerformed;

        private Label lblHeadline;
        private Label lblNummer;
        private TextBox txtNummer;
        private Label lblPin;
        private TextBox txtPin;
        private Button btnLogin;
        private Label lblError;
        private Panel pnlCenter;
        private Timer tmrLock;
        private int seconds;

        public LoginPanel()
        {
            InitializeComponent();

            tmrLock = new Timer();
            tmrLock.Interval = 1000;
            tmrLock.Tick += delegate (object sender, EventArgs args)
            {
                seconds--;

                lblError.Text = string.Format("Bedienernummer oder PIN falsch. Bitte {0} Sekunden warten.", seconds);

                if (seconds <= 0)
                {
                    tmrLock.Stop();

                    lblError.Visible = false;
                    txtNummer.ReadOnly = txtPin.ReadOnly = false;
                    btnLogin.Enabled = true;
                    txtPin.Focus();
                }
            };

            KeyPressEventHandler digitsOnly = delegate (object sender, KeyPressEventArgs args)
            {
                if (!Char.IsDigit(args.KeyChar) && !Char.IsControl(args.KeyChar))
                    args.Handled = true;
            };
            txtNummer.KeyPress += digitsOnly;
            txtPin.KeyPress += digitsOnly;

            txtNummer.KeyUp += (object sender, KeyEventArgs args) => { if (args.KeyCode == Keys.Return) txtPin.Focus(); };
            txtPin.KeyUp += (object sender, KeyEventArgs args) => { if (args.KeyCode == Keys.Return) btnLogin.PerformClick(); };
            btnLogin.Click += (object sender, EventArgs args) => Login();
        }

        /// <summary>
        /// Clears both fields and the message and ends a running lock.
        /// </summary>
        public void Reset()
        {
            tmrLock.Stop();
            txtNummer.Text = txtPin.Text = "";
            txtNummer.ReadOnly = txtPin.ReadOnly = false;
            btnLogin.Enabled = true;
            lblError.Visible = false;
            txtNummer.Focus();
        }

        private void Login()
        {
            if (string.IsNullOrWhiteSpace(txtNummer.Text) || string.IsNullOrWhiteSpace(txtPin.Text))
            {
                lblError.Text = "Bitte Bedienernummer und PIN eingeben.";
                lblError.Visible = true;
                return;
            }

            User user = User.ByNummer(txtNummer.Text.Trim());
            bool state = user != null && user.VerifyPin(txtPin.Text);
            txtPin.Text = "";

            if (state)
            {
                lblError.Visible = false;
                user.LastLogin = DateTime.Now;
                user.Save();
            }
            else
            {
                seconds = Core.FailedLoginWaitTime;
                lblError.Text = string.Format("Bedienernummer oder PIN falsch. Bitte {0} Sekunden warten.", seconds);
                lblError.Visible = true;
                if (seconds > 0)
                {
                    txtNummer.ReadOnly = txtPin.ReadOnly = true;
                    btnLogin.Enabled = false;
                    tmrLock.Start();
                }
                user = null;
            }

            OnLoginPerformed?.Invoke(this, new LoginPerformedEventArgs(state, user));
        }

        private void InitializeComponent()
        {
            this.lblHeadline = new Label();
            this.lblNummer = new Label();
            this.txtNummer = new TextBox();
            this.lblPin = new Label();
            this.txtPin = new TextBox();
            this.btnLogin = new Button();
            this.lblError = new Label();
            this.pnlCenter = new Panel();
            this.pnlCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeadline
            // 
            this.lblHeadline.Font = new Font("Microsoft Sans Serif", 27.75F);
            this.lblHeadline.ForeColor = Config.Dark;
            this.lblHeadline.Location = new Point(0, 0);
            this.lblHeadline.Name = "lblHeadline";
            this.lblHeadline.Size = new Size(400, 50);
            this.lblHeadline.Text = "Anmeldung";
            // 
            // lblNummer
            // 
            this.lblNummer.Font = new Font("Microsoft Sans Serif", 17.75F);
            this.lblNummer.Location = new Point(0, 80);
            this.lblNummer.Name = "lblNummer";
            this.lblNummer.Size = new Size(400, 30);
            this.lblNummer.Text = "Bedienernummer";
            // 
            // txtNummer
            // 
            this.txtNummer.Font = new Font("Microsoft Sans Serif", 27.75F);
            this.txtNummer.Location = new Point(0, 115);
            this.txtNummer.MaxLength = 4;
            this.txtNummer.Name = "txtNummer";
            this.txtNummer.Size = new Size(400, 49);
            this.txtNummer.TabIndex = 0;
            // 
            // lblPin
            // 
            this.lblPin.Font = new Font("Microsoft Sans Serif", 17.75F);
            this.lblPin.Location = new Point(0, 180);
            this.lblPin.Name = "lblPin";
            this.lblPin.Size = new Size(400, 30);
            this.lblPin.Text = "PIN";
            // 
            // txtPin
            // 
            this.txtPin.Font = new Font("Microsoft Sans Serif", 27.75F);
            this.txtPin.Location = new Point(0, 215);
            this.txtPin.Name = "txtPin";
            this.txtPin.Size = new Size(400, 49);
            this.txtPin.TabIndex = 1;
            this.txtPin.UseSystemPasswordChar = true;
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = Config.MediumDark;
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.FlatStyle = FlatStyle.Flat;
            this.btnLogin.Font = new Font("Microsoft Sans Serif", 17.75F);
            this.btnLogin.ForeColor = Color.White;
            this.btnLogin.Location = new Point(0, 290);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(400, 70);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "Anmelden";
            this.btnLogin.UseVisualStyleBackColor = false;
            // 
            // lblError
            // 
            this.lblError.Font = new Font("Microsoft Sans Serif", 14.25F);
            this.lblError.ForeColor = Config.Highlight;
            this.lblError.Location = new Point(0, 380);
            this.lblError.Name = "lblError";
            this.lblError.Size = new Size(400, 60);
            this.lblError.Visible = false;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Anchor = AnchorStyles.None;
            this.pnlCenter.Controls.Add(this.lblHeadline);
            this.pnlCenter.Controls.Add(this.lblNummer);
            this.pnlCenter.Controls.Add(this.txtNummer);
            this.pnlCenter.Controls.Add(this.lblPin);
            this.pnlCenter.Controls.Add(this.txtPin);
            this.pnlCenter.Controls.Add(this.btnLogin);
            this.pnlCenter.Controls.Add(this.lblError);
            this.pnlCenter.Location = new Point(258, 220);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new Size(400, 450);
            // 
            // LoginPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Config.Light;
            this.Controls.Add(this.pnlCenter);
            this.Name = "LoginPanel";
            this.Size = new Size(917, 874);
            this.pnlCenter.ResumeLayout(false);
            this.pnlCenter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
