namespace BRANELOR.Kasse.Forms
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.progressStatus = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnSupport = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnAdministration = new System.Windows.Forms.Button();
            this.kasseMenuPanel1 = new BRANELOR.Kasse.Forms.KasseMenuPanel();
            this.mainMenuPanel1 = new BRANELOR.Kasse.Forms.MainMenuPanel();
            this.pnlLogin = new BRANELOR.Kasse.Forms.LoginPanel();
            this.pnlKasse = new BRANELOR.Kasse.Forms.KassenPanel();
            this.pnlProdukte = new BRANELOR.Kasse.Forms.ProduktePanel();
            this.pnlKunden = new BRANELOR.Kasse.Forms.KundenPanel();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // progressStatus
            // 
            resources.ApplyResources(this.progressStatus, "progressStatus");
            this.progressStatus.Name = "progressStatus";
            this.progressStatus.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.Name = "lblStatus";
            // 
            // picLogo
            // 
            resources.ApplyResources(this.picLogo, "picLogo");
            this.picLogo.BackColor = System.Drawing.Color.White;
            this.picLogo.Name = "picLogo";
            this.picLogo.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnSupport
            // 
            resources.ApplyResources(this.btnSupport, "btnSupport");
            this.btnSupport.Name = "btnSupport";
            this.btnSupport.UseVisualStyleBackColor = true;
            this.btnSupport.Click += new System.EventHandler(this.btnSupport_Click);
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // btnAdministration
            // 
            resources.ApplyResources(this.btnAdministration, "btnAdministration");
            this.btnAdministration.Name = "btnAdministration";
            this.btnAdministration.UseVisualStyleBackColor = true;
            this.btnAdministration.Click += new System.EventHandler(this.btnAdministration_Click);
            // 
            // kasseMenuPanel1
            // 
            resources.ApplyResources(this.kasseMenuPanel1, "kasseMenuPanel1");
            this.kasseMenuPanel1.BackColor = System.Drawing.Color.White;
            this.kasseMenuPanel1.Name = "kasseMenuPanel1";
            // 
            // mainMenuPanel1
            // 
            resources.ApplyResources(this.mainMenuPanel1, "mainMenuPanel1");
            this.mainMenuPanel1.Name = "mainMenuPanel1";
            // 
            // pnlLogin
            // 
            resources.ApplyResources(this.pnlLogin, "pnlLogin");
            this.pnlLogin.Name = "pnlLogin";
            // 
            // pnlKasse
            // 
            resources.ApplyResources(this.pnlKasse, "pnlKasse");
            this.pnlKasse.Name = "pnlKasse";
            // 
            // pnlProdukte
            // 
            resources.ApplyResources(this.pnlProdukte, "pnlProdukte");
            this.pnlProdukte.Name = "pnlProdukte";
            // 
            // pnlKunden
            // 
            resources.ApplyResources(this.pnlKunden, "pnlKunden");
            this.pnlKunden.Name = "pnlKunden";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(239)))), ((int)(((byte)(242)))));
            this.Controls.Add(this.btnAdministration);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnSupport);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progressStatus);
            this.Controls.Add(this.kasseMenuPanel1);
            this.Controls.Add(this.mainMenuPanel1);
            this.Controls.Add(this.pnlLogin);
            this.Controls.Add(this.pnlKasse);
            this.Controls.Add(this.pnlProdukte);
            this.Controls.Add(this.pnlKunden);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "MainForm";
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ProgressBar progressStatus;
        private LoginPanel pnlLogin;
        private System.Windows.Forms.Label lblStatus;
        private MainMenuPanel mainMenuPanel1;
        private System.Windows.Forms.PictureBox picLogo;
        private KassenPanel pnlKasse;
        private KasseMenuPanel kasseMenuPanel1;
        private ProduktePanel pnlProdukte;
        private KundenPanel pnlKunden;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnSupport;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button btnAdministration;
    }
}
