/*
 * Shows one customer record as a step-by-step tab wizard for creating or editing a Customer inside
 * a KundenPanel. EditBenutzer loads an existing customer into the controls and CreateBenutzer
 * clears them for a new one. The shared field user holds that customer, and null means create
 * mode. Edits stay in the controls until a Save button runs SaveClick, which either creates the
 * customer or copies the values back and saves, then asks the parent panel to reset; Cancel only
 * resets. revalidateInputs recomputes control visibility from license flags and checkboxes after
 * each load and each checkbox change. A customer that requires a service PIN stays locked until a
 * correct four-digit PIN is typed, and each wrong PIN starts a longer wait.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Valnezo.LocalDatabase.Tables;

namespace BRANELOR.Kasse.Forms
{
    /// <summary>
    /// The constructor wires every event handler except Save and Cancel. tabControl1 holds one page
    /// at a time, and the Next/Back buttons swap pages in the order Kundenart, Allgemein,
    /// Online-Funktionen, Rechnungslegung.
    /// </summary>
    public class KundenFormPanel : UserControl
    {
        /// <summary>
        /// Entry of cmbLinkedCustomer. ToString supplies the shown text, and SaveClick reads ID
        /// from the selected entry to store it as the customer's Parent.
        /// </summary>
        public class KundeListItem
        {
            public KundeListItem(uint Id, string Name)
            {
                ID   = Id;
                this.Name = Name;
            }

            public uint ID
            {
                get;
                private set;
            }

            public string Name
            {
                get;
                private set;
            }

            public override string ToString()
            {
                return Name;
            }
        }


        /// <summary>
        /// Set by the ParentChanged handler to the hosting KundenPanel, or null when the parent is
        /// another kind of control. The order buttons, SaveClick and CancelClick call into it.
        /// </summary>
        protected KundenPanel parent     = null;
        /// <summary>
        /// Customer being edited. It is null while creating, which makes SaveClick call
        /// Customer.Create instead of updating.
        /// </summary>
        protected Customer user  = null;
        /// <summary>
        /// One-second timer that counts down the PIN lock.
        /// </summary>
        protected Timer tmrLock  = null;

        /// <summary>
        /// Lock length basis for wrong PINs, doubled before each use. EditBenutzer starts it at 1
        /// and a correct PIN sets it to 0.
        /// </summary>
        protected uint tries     = 0;
        /// <summary>
        /// Seconds left in the current lock; the timer stops when it reaches zero.
        /// </summary>
        protected uint seconds   = 0;
        private System.Windows.Forms.TextBox txtPIN1;
        private System.Windows.Forms.Label lblPIN;
        private System.Windows.Forms.TextBox txtVorname;
        private System.Windows.Forms.Label lblVorname;
        private System.Windows.Forms.CheckBox chkDisabled;
        private System.Windows.Forms.TextBox txtTstamp;
        private System.Windows.Forms.Label lblTstamp;
        private System.Windows.Forms.TextBox txtNachname;
        private System.Windows.Forms.Label lblNachname;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ComboBox cmbAnrede;
        private System.Windows.Forms.TextBox txtAdresse1;
        private System.Windows.Forms.Label lblAnschrift;
        private System.Windows.Forms.TextBox txtAdresse2;
        private System.Windows.Forms.TextBox txtPLZ;
        private System.Windows.Forms.Label lblPLZ;
        private System.Windows.Forms.TextBox txtOrt;
        private System.Windows.Forms.Label lblOrt;
        private System.Windows.Forms.ComboBox cmbLand;
        private System.Windows.Forms.Label lblLand;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtTelefon;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Button btnSendPasswordReminder;
        private System.Windows.Forms.Button btnBuchungungen;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.CheckBox chkMayBuyOnCredit;
        private System.Windows.Forms.Button btnCreditedOrders;
        private System.Windows.Forms.CheckBox chkLinkedCustomer;
        private System.Windows.Forms.ComboBox cmbLinkedCustomer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblDiscount2;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.NumericUpDown numDiscount;
        private System.Windows.Forms.CheckBox chkAutomaticBilling;
        private System.Windows.Forms.ComboBox cmbAutomaticBillingInterval;
        private System.Windows.Forms.Label lblAutomaticBillingInterval;
        private System.Windows.Forms.ComboBox cmbAutomaticBillingValue;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabAllgemein;
        private System.Windows.Forms.TabPage tabOnlineFunktionen;
        private System.Windows.Forms.TabPage tabRechnungslegung;
        private System.Windows.Forms.TextBox txtLocalReference;
        private System.Windows.Forms.Label lblLocalReference;
        private System.Windows.Forms.TextBox txtNummer;
        private System.Windows.Forms.Label lblNummer;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.TabPage tabKundenart;
        private System.Windows.Forms.Button btnSave1;
        private System.Windows.Forms.Button btnBack1;
        private System.Windows.Forms.Button btnNext1;
        private System.Windows.Forms.Button btnCancel1;
        private System.Windows.Forms.Label lblPflichtfeld2;
        private System.Windows.Forms.Button btnSave2;
        private System.Windows.Forms.Button btnBack2;
        private System.Windows.Forms.Button btnNext2;
        private System.Windows.Forms.Button btnCancel2;
        private System.Windows.Forms.Label lblPflichtfeld3;
        private System.Windows.Forms.Button btnSave3;
        private System.Windows.Forms.Button btnBack3;
        private System.Windows.Forms.Button btnNext3;
        private System.Windows.Forms.Button btnCancel3;
        private System.Windows.Forms.Button btnSave4;
        private System.Windows.Forms.Button btnBack4;
        private System.Windows.Forms.Button btnNext4;
        private System.Windows.Forms.Button btnCancel4;
        private System.Windows.Forms.CheckBox chkGroupBillByReference;
        private System.Windows.Forms.CheckBox chkGroupBillByMonth;
        private System.ComponentModel.IContainer components = null;





        public KundenFormPanel()
        {
            InitializeComponent();
            ResetMouseEventArgs();

            // Each tick lowers seconds by one and refreshes the message. At zero it stops the
            // timer, hides the message, and unlocks and clears the PIN box for another try.
            tmrLock = new Timer();
            tmrLock.Interval = 1000;
            tmrLock.Tick += delegate (object sender, EventArgs args)
            {
                seconds--;

                lblError.Text = string.Format("Die eingebene PIN ist falsch. Bitte {0} Sekunden warten.", seconds);

                if (seconds == 0)
                {
                    tmrLock.Stop();

                    lblError.Visible = false;
                    txtPIN1.ReadOnly = false;
                    txtPIN1.Text     = "";
                }
            };

            // Only digits and control keys get through; any other key is swallowed here.
            txtPIN1.KeyPress += delegate (object sender, System.Windows.Forms.KeyPressEventArgs args)
            {
                if(!Char.IsDigit(args.KeyChar) && !Char.IsControl(args.KeyChar))
                {
                    args.Handled = true;
                    return;
                }

                // KeyPress runs before the character is inserted, so the resulting text is built
                // by replacing the current selection with the typed key. Example: text "123",
                // caret at the end, no selection, typing 7 gives "1237", which has four characters
                // and is checked.
                string pin = txtPIN1.Text.Substring(0, txtPIN1.SelectionStart) + args.KeyChar + txtPIN1.Text.Substring(txtPIN1.SelectionStart + txtPIN1.SelectionLength);

                if(pin.Length == 4)
                {
                    // A correct PIN shows the same fields and enables the same Save buttons as
                    // EditBenutzer does for customers without a PIN, then hides the PIN box.
                    if (user.VerifyServicePin(pin))
                    {
                        tries            = 0;
                        txtVorname.ReadOnly = txtNachname.ReadOnly = txtOrt.ReadOnly =  false;
                        btnSendPasswordReminder.Visible = btnBuchungungen.Visible = txtEmail.Visible = txtPLZ.Visible = txtTelefon.Visible = txtAdresse1.Visible = cmbLand.Visible = cmbAnrede.Visible = txtAdresse2.Visible = true;
                        btnSave1.Enabled = btnSave2.Enabled = btnSave3.Enabled = btnSave4.Enabled = lblPLZ.Visible = lblPhone.Visible = chkDisabled.Enabled = lblAnschrift.Visible = lblLand.Visible = lblTitle.Visible = lblEmail.Visible = true;
                        txtPIN1.Visible = false;
                    }
                    else
                    {
                        // Doubling wait: from tries = 1 the first wrong PIN locks for 2 seconds,
                        // the second for 4 and the third for 8. The box stays read-only until the
                        // timer reaches zero.
                        tries <<= 1;
                        seconds = tries;
                        txtPIN1.ReadOnly = true;
                        tmrLock.Start();

                        // Shows the full wait at once; later ticks show the seconds remaining.
                        lblError.Text = string.Format("Die eingebene PIN ist falsch. Bitte {0} Sekunden warten.", tries);
                        lblError.Visible = true;
                    }
                }
            };

            // Only sets the flag on the customer and saves it; this control sends nothing itself.
            btnSendPasswordReminder.Click += delegate (object sender, EventArgs args)
            {
                user.PasswordResetRequested = true;
                user.Save();
            };

            // This button and btnCreditedOrders hand the current customer to the parent panel,
            // through ShowOrders and ShowOpen respectively.
            btnBuchungungen.Click += delegate (object sender, EventArgs args)
            {
                parent.ShowOrders(user);
            };
            
            btnCreditedOrders.Click += delegate (object s, EventArgs o) {
                parent.ShowOpen(user);
            };

            // Keeps parent in step with the control's host; the cast yields null when the host is
            // not a KundenPanel.
            ParentChanged += delegate (object sender, EventArgs args)
            {
                parent = Parent as KundenPanel;
            };

            // These checkboxes only trigger a visibility recompute; their values are read from the
            // controls at save time.
            chkLinkedCustomer.CheckedChanged += delegate (object o, EventArgs e)
            {
                revalidateInputs();
            };

            chkMayBuyOnCredit.CheckedChanged += delegate (object o, EventArgs e)
            {
                revalidateInputs();
            };

            chkAutomaticBilling.CheckedChanged += delegate (object o, EventArgs e)
            {
                revalidateInputs();
            };

            // Refills the day list for the chosen interval. Index 1 (wöchentlich) gets seven
            // weekdays starting with Sonntag at index 0, and index 2 (monatlich) gets 31 days.
            // Index 0 (täglich) or no selection leaves the list unchanged.
            cmbAutomaticBillingInterval.SelectedIndexChanged += delegate (object o, EventArgs e)
            {
                switch (cmbAutomaticBillingInterval.SelectedIndex)
                {
                    case 1:
                        cmbAutomaticBillingValue.Items.Clear();
                        cmbAutomaticBillingValue.Items.Add("Sonntag");
                        cmbAutomaticBillingValue.Items.Add("Montag");
                        cmbAutomaticBillingValue.Items.Add("Dienstag");
                        cmbAutomaticBillingValue.Items.Add("Mittwoch");
                        cmbAutomaticBillingValue.Items.Add("Donnerstag");
                        cmbAutomaticBillingValue.Items.Add("Freitag");
                        cmbAutomaticBillingValue.Items.Add("Samstag");

                        Application.DoEvents();

                        // Restores the stored BillingValue as an index when it fits, otherwise the
                        // first entry. Example: BillingValue 3 selects Mittwoch, while 9 is out of
                        // range for seven items and selects Sonntag. With no customer (create
                        // mode) the index is also 0.
                        cmbAutomaticBillingValue.SelectedIndex = user != null && user.BillingValue < cmbAutomaticBillingValue.Items.Count ? (int)user.BillingValue : 0;

                        break;

                    case 2:
                        {
                            cmbAutomaticBillingValue.Items.Clear();

                            // Index i-1 holds day i, so BillingValue 0 means the 1st. Days 29 to
                            // 31 carry a "(!)" marker.
                            for (int i = 1; i < 29; i++)
                                cmbAutomaticBillingValue.Items.Add(i.ToString() + ".");

                            for (int i = 29; i < 32; i++)
                                cmbAutomaticBillingValue.Items.Add(i.ToString() + ". (!)");

                            Application.DoEvents();

                            cmbAutomaticBillingValue.SelectedIndex = user != null && user.BillingValue < cmbAutomaticBillingValue.Items.Count ? (int)user.BillingValue : 0;
                            break;
                        }
                }

                revalidateInputs();
            };


            // The license decides the first wizard step: Kundenart when linked customers are
            // licensed, otherwise Allgemein. The other pages are removed here and added back by
            // the Next/Back buttons.
            if (Valnezo.Configuration.License.featuresLinkedCustomers) tabControl1.TabPages.Remove(tabAllgemein);
            else                                                        tabControl1.TabPages.Remove(tabKundenart);

            tabControl1.TabPages.Remove(tabOnlineFunktionen);
            tabControl1.TabPages.Remove(tabRechnungslegung);

            // Mono leaves a page that is added back hidden, so the step would show an empty page.
            tabControl1.ControlAdded += delegate (object o, ControlEventArgs e) { e.Control.Visible = true; };
            // Mono also keeps the focus on the pressed button of a removed page, where a key would
            // press it again and add the shown page back hidden.
            tabControl1.ControlRemoved += delegate (object o, ControlEventArgs e) { if (e.Control.ContainsFocus) tabControl1.Focus(); };

            // Each Next/Back handler adds the target page and removes the current one, so
            // tabControl1 keeps exactly one page.
            btnNext1.Click += delegate (object o, EventArgs e)
            {
                tabControl1.TabPages.Remove(tabKundenart);
                tabControl1.TabPages.Add(tabAllgemein);
            };

            btnBack2.Click += delegate (object o, EventArgs e)
            {
                tabControl1.TabPages.Add(tabKundenart);
                tabControl1.TabPages.Remove(tabAllgemein);
            };

            btnNext2.Click += delegate (object o, EventArgs e)
            {
                tabControl1.TabPages.Add(tabOnlineFunktionen);
                tabControl1.TabPages.Remove(tabAllgemein);
            };

            btnBack3.Click += delegate (object o, EventArgs e)
            {
                tabControl1.TabPages.Add(tabAllgemein);
                tabControl1.TabPages.Remove(tabOnlineFunktionen);
            };

            btnNext3.Click += delegate (object o, EventArgs e)
            {
                tabControl1.TabPages.Add(tabRechnungslegung);
                tabControl1.TabPages.Remove(tabOnlineFunktionen);
            };

            btnBack4.Click += delegate (object o, EventArgs e)
            {
                tabControl1.TabPages.Add(tabOnlineFunktionen);
                tabControl1.TabPages.Remove(tabRechnungslegung);
            };

            // Back from Allgemein leads to Kundenart, which is only a step when linked customers
            // are licensed. btnBack1 and btnNext4 are disabled in the designer as the two ends of
            // the wizard.
            btnBack2.Enabled = Valnezo.Configuration.License.featuresLinkedCustomers;
        }

        /// <summary>
        /// Asks on the UI thread whether to retry a failed transfer to the online platform. From
        /// another thread it calls itself through Invoke on Program.MainForm, where InvokeRequired
        /// is false, and passes that answer back. It returns true when the user picks Cancel and
        /// false on Retry.
        /// </summary>
        protected bool AskForRetry()
        {
            if (Program.MainForm.InvokeRequired)
            {
                return (bool)Program.MainForm.Invoke(new Func<bool>(
                    delegate ()
                    {
                        return AskForRetry();
                    }
                ));
            }
            else
            {
                return MessageBox.Show(Program.MainForm, "Die Änderung konnte nicht in die Online-Verkaufsplattform übertragen werden.\r\n\r\nErneut versuchen?", "Synchronisation fehlgeschlagen", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel;
            }
        }


        public void Reset()
        {
        }

        /// <summary>
        /// Loads a customer into the controls for editing. tries = 1 makes the first wrong PIN lock
        /// for 2 seconds.
        /// </summary>
        public void EditBenutzer(Customer user)
        {
            tries = 1;

            this.user = user;

            txtVorname.Text         = this.user.FirstName;
            txtNachname.Text        = this.user.LastName;
            txtCompany.Text         = this.user.CompanyName;
            txtAdresse1.Text        = this.user.Adress.Line1;
            txtAdresse2.Text        = this.user.Adress.Line2;
            txtEmail.Text           = this.user.EMail;
            txtOrt.Text             = this.user.City;
            txtPLZ.Text             = this.user.ZipCode;
            txtTelefon.Text         = this.user.Phone;
            txtTstamp.Text          = this.user.Timestamp.ToString();
            txtID.Text              = this.user.Id.ToString();
            txtNummer.Text          = this.user.Number.ToString();
            txtPIN1.Text            = "";
            // Timestamp and ID are shown only for existing customers; CreateBenutzer hides them.
            txtTstamp.Visible = txtID.Visible = true;
            cmbAnrede.Text          = this.user.Title;
            cmbLand.Text            = this.user.Country;
            chkMayBuyOnCredit.Checked = this.user.MayBuyOnCredit;
            chkLinkedCustomer.Checked = this.user.Parent != 0;

            cmbLinkedCustomer.Items.Clear();
            foreach (var k in Customer.All())
            {
                // Shown text is "Company, Last, First [Number]"; the company part is left out when
                // the company name is blank or whitespace.
                var item = new KundeListItem(k.Value.Id.Value, (string.IsNullOrWhiteSpace(k.Value.CompanyName) ? "" : k.Value.CompanyName + ", ") + k.Value.LastName + ", " + k.Value.FirstName + " [" + k.Value.Number.ToString() + "]");

                // Leaves out the edited customer itself, so it cannot be chosen as its own parent.
                // The entry whose key equals user.Parent is preselected.
                if (this.user == null || this.user.Id == null || k.Key != this.user.Id.GetValueOrDefault())
                {
                    cmbLinkedCustomer.Items.Add(item);

                    if (k.Key == this.user.Parent)
                    {
                        cmbLinkedCustomer.SelectedItem = item;
                    }
                }
            }


            // BillingInterval 0 means no automatic billing; other values are the interval index
            // plus one. So 0 gives SelectedIndex -1 (none), 1 täglich, 2 wöchentlich and 3
            // monatlich, and SaveClick stores the reverse.
            chkAutomaticBilling.Checked = this.user.BillingInterval != 0;
            cmbAutomaticBillingInterval.SelectedIndex = (int)this.user.BillingInterval - 1;

            // Setting SelectedIndex raises SelectedIndexChanged only when the index actually
            // changes. The day list is therefore filled here too, for the case where the index was
            // already the same.
            switch (cmbAutomaticBillingInterval.SelectedIndex)
            {
                case 1:
                    cmbAutomaticBillingValue.Items.Clear();
                    cmbAutomaticBillingValue.Items.Add("Sonntag");
                    cmbAutomaticBillingValue.Items.Add("Montag");
                    cmbAutomaticBillingValue.Items.Add("Dienstag");
                    cmbAutomaticBillingValue.Items.Add("Mittwoch");
                    cmbAutomaticBillingValue.Items.Add("Donnerstag");
                    cmbAutomaticBillingValue.Items.Add("Freitag");
                    cmbAutomaticBillingValue.Items.Add("Samstag");

                    Application.DoEvents();

                    cmbAutomaticBillingValue.SelectedIndex = this.user.BillingValue < cmbAutomaticBillingValue.Items.Count ? (int)this.user.BillingValue : 0;

                    break;

                case 2:
                    {
                        cmbAutomaticBillingValue.Items.Clear();

                        for (int i = 1; i < 29; i++)
                            cmbAutomaticBillingValue.Items.Add(i.ToString() + ".");

                        for (int i = 29; i < 32; i++)
                            cmbAutomaticBillingValue.Items.Add(i.ToString() + ". (!)");

                        Application.DoEvents();

                        cmbAutomaticBillingValue.SelectedIndex = this.user.BillingValue < cmbAutomaticBillingValue.Items.Count ? (int)this.user.BillingValue : 0;
                        break;
                    }
            }

            // numDiscount keeps the NumericUpDown defaults of 0 to 100 with two decimals, and
            // setting Value outside that range throws.
            numDiscount.Value = this.user.Discount;
            txtLocalReference.Text = this.user.LocalReference;

            // For PIN-protected customers the name and city fields become read-only. Address,
            // contact, title, country and order history are hidden, and every Save button is
            // disabled until the keypress handler accepts the PIN.
            if (user.ServicePinRequired)
            {
                txtVorname.ReadOnly = txtNachname.ReadOnly = txtOrt.ReadOnly = true;
                btnBuchungungen.Visible = lblError.Visible = txtEmail.Visible = txtPLZ.Visible = txtTelefon.Visible = txtAdresse1.Visible = cmbLand.Visible = cmbAnrede.Visible = txtAdresse2.Visible = false;
                btnSave1.Enabled = btnSave2.Enabled = btnSave3.Enabled = btnSave4.Enabled = lblPLZ.Visible = lblPhone.Visible = chkDisabled.Enabled = lblAnschrift.Visible = lblLand.Visible = lblTitle.Visible = lblEmail.Visible = false;
                btnSendPasswordReminder.Visible = txtPIN1.Visible = true;
                txtPIN1.Focus();
            }
            else
            {
                lblError.Visible = false;
                txtVorname.ReadOnly = txtNachname.ReadOnly = txtOrt.ReadOnly = false;
                btnSendPasswordReminder.Visible = btnBuchungungen.Visible = txtEmail.Visible = txtPLZ.Visible = txtTelefon.Visible = txtAdresse1.Visible = cmbLand.Visible = cmbAnrede.Visible = txtAdresse2.Visible = true;
                btnSave1.Enabled = btnSave2.Enabled = btnSave3.Enabled = btnSave4.Enabled = lblPLZ.Visible = lblPhone.Visible = chkDisabled.Enabled = lblAnschrift.Visible = lblLand.Visible = lblTitle.Visible = lblEmail.Visible = true;
                txtPIN1.Visible = false;
            }

            chkGroupBillByMonth.Checked     = this.user.GroupBillsByMonth;
            chkGroupBillByReference.Checked = this.user.GroupBillsByReference;

            // Runs last so the license and checkbox rules override the visibility set above, for
            // example hiding the address fields of a linked customer.
            revalidateInputs();
        }

        /// <summary>
        /// Prepares the controls for a new customer.
        /// </summary>
        public void CreateBenutzer()
        {
            // Null puts SaveClick into create mode.
            user = null;
            btnSave1.Enabled = btnSave2.Enabled = btnSave3.Enabled = btnSave4.Enabled = lblAnschrift.Visible = lblLand.Visible = lblTitle.Visible = lblEmail.Visible = true;
            txtCompany.Text = txtLocalReference.Text = txtAdresse1.Text = txtAdresse2.Text = txtEmail.Text = txtOrt.Text = txtNachname.Text = txtVorname.Text = cmbAnrede.Text = txtTelefon.Text = txtPLZ.Text = "";
            // The next number is shown for information only; SaveClick does not pass it to
            // Customer.Create.
            txtNummer.Text = Customer.NextCustomerNumber.ToString();
            txtPIN1.Visible = lblError.Visible = txtTstamp.Visible = txtID.Visible = btnBuchungungen.Visible = btnSendPasswordReminder.Visible = false;
            cmbLand.SelectedIndex = 0;
            chkLinkedCustomer.Checked = chkMayBuyOnCredit.Checked = false;

            cmbLinkedCustomer.Items.Clear();
            // All customers are offered, since the new one has no ID yet, and nothing is
            // preselected.
            foreach (var k in Customer.All())
            {
                var item = new KundeListItem(k.Value.Id.Value, (string.IsNullOrWhiteSpace(k.Value.CompanyName) ? "" : k.Value.CompanyName + ", ") + k.Value.LastName + ", " + k.Value.FirstName + " [" + k.Value.Number.ToString() + "]");

                cmbLinkedCustomer.Items.Add(item);
            }

            lblDiscount.Visible = lblDiscount2.Visible = numDiscount.Visible       = true;
            // Credit and open-items controls depend on the Sammelrechnung license, and the link
            // controls on the linked-customers license.
            btnCreditedOrders.Visible = chkMayBuyOnCredit.Visible = Valnezo.Configuration.License.featuresSammelrechnung;
            cmbLinkedCustomer.Visible = chkLinkedCustomer.Visible = Valnezo.Configuration.License.featuresLinkedCustomers;

            chkDisabled.Checked = false;
            chkMayBuyOnCredit.Checked = chkLinkedCustomer.Checked = chkAutomaticBilling.Checked = false;

            // Starts on täglich, which leaves the day list untouched and keeps it hidden through
            // revalidateInputs.
            cmbAutomaticBillingInterval.SelectedIndex = 0;
            numDiscount.Value = 0.0M;
            chkGroupBillByMonth.Checked     = chkGroupBillByReference.Checked = false;

            revalidateInputs();
        }


        /// <summary>
        /// Derives control visibility from the license flags and from the link, credit and
        /// automatic-billing checkboxes.
        /// </summary>
        protected void revalidateInputs()
        {
            if (chkLinkedCustomer.Checked)
            {
                cmbLinkedCustomer.Visible = Valnezo.Configuration.License.featuresLinkedCustomers;

                // When linked customers are licensed, a linked customer's company, address, city,
                // country and phone fields are hidden; without that license they stay visible.
                lblCompany.Visible = txtCompany.Visible = lblAnschrift.Visible = txtAdresse1.Visible = txtAdresse2.Visible = lblPLZ.Visible = txtPLZ.Visible = lblOrt.Visible = txtOrt.Visible = lblLand.Visible = cmbLand.Visible =
                    lblPhone.Visible = txtTelefon.Visible = !Valnezo.Configuration.License.featuresLinkedCustomers;
            }
            else
            {
                cmbLinkedCustomer.Visible = false;
                chkMayBuyOnCredit.Visible = Valnezo.Configuration.License.featuresSammelrechnung;

                btnCreditedOrders.Visible = Valnezo.Configuration.License.featuresSammelrechnung && chkMayBuyOnCredit.Checked;

                // Grouping and automatic billing show only with the Sammelrechnung and
                // AutomaticBilling licenses and credit purchase checked.
                chkGroupBillByMonth.Visible = chkGroupBillByReference.Visible = chkAutomaticBilling.Visible = Valnezo.Configuration.License.featuresSammelrechnung && chkMayBuyOnCredit.Checked && Valnezo.Configuration.License.featuresAutomaticBilling;

                lblDiscount.Visible = lblDiscount2.Visible = numDiscount.Visible = Valnezo.Configuration.License.featuresDiscounts;

                lblCompany.Visible = txtCompany.Visible = lblAnschrift.Visible = txtAdresse1.Visible = txtAdresse2.Visible = lblPLZ.Visible = txtPLZ.Visible = lblOrt.Visible = txtOrt.Visible = lblLand.Visible = cmbLand.Visible = lblPhone.Visible = txtTelefon.Visible = true;
            }

            // The next statement overrides the day list's visibility. The day list and its "am"
            // label show only for wöchentlich or monatlich, while automatic billing is both
            // visible and checked.
            cmbAutomaticBillingInterval.Visible = cmbAutomaticBillingValue.Visible = chkAutomaticBilling.Visible && chkAutomaticBilling.Checked;
            lblAutomaticBillingInterval.Visible = cmbAutomaticBillingValue.Visible = (cmbAutomaticBillingInterval.SelectedIndex == 1 || cmbAutomaticBillingInterval.SelectedIndex == 2) && chkAutomaticBilling.Visible && chkAutomaticBilling.Checked;
        }

        /// <summary>
        /// Shared by all four Save buttons.
        /// </summary>
        protected void SaveClick(object sender, EventArgs e)
        {
            if (user == null)
            {
                // When the link box is checked, an entry must be selected in cmbLinkedCustomer,
                // because its ID is read from the selected KundeListItem. Unchecked stores Parent
                // 0.
                user = Customer.Create(cmbAnrede.Text, txtVorname.Text, txtNachname.Text, txtCompany.Text, txtAdresse1.Text, txtAdresse2.Text, cmbLand.Text, txtPLZ.Text, txtOrt.Text, txtTelefon.Text, txtEmail.Text, chkDisabled.Checked, chkMayBuyOnCredit.Checked, chkLinkedCustomer.Checked ? ((KundeListItem)cmbLinkedCustomer.SelectedItem).ID : 0, numDiscount.Value, cmbAutomaticBillingInterval.SelectedIndex, cmbAutomaticBillingValue.SelectedIndex, txtLocalReference.Text, chkGroupBillByMonth.Checked, chkGroupBillByReference.Checked);
            }
            else
            {
                // Copies every control back into the customer, then saves once.
                user.FirstName  = txtVorname.Text;
                user.LastName   = txtNachname.Text;
                user.CompanyName = txtCompany.Text;
                user.Adress.Line1   = txtAdresse1.Text;
                user.Adress.Line2   = txtAdresse2.Text;
                user.Disabled   = chkDisabled.Checked;
                user.City       = txtOrt.Text;
                user.ZipCode    = txtPLZ.Text;
                user.EMail      = txtEmail.Text;
                user.Phone      = txtTelefon.Text;
                user.Country    = cmbLand.Text;
                user.Title      = cmbAnrede.Text;
                user.Parent     = chkLinkedCustomer.Checked ? ((KundeListItem)cmbLinkedCustomer.SelectedItem).ID : 0;
                user.MayBuyOnCredit = chkMayBuyOnCredit.Checked;
                user.Discount   = numDiscount.Value;
                // Example: automatic billing checked with monatlich (index 2) stores 3, and
                // unchecked stores 0 whatever is selected. With no day selected, BillingValue is
                // stored as 0.
                user.BillingInterval = (uint)(chkAutomaticBilling.Checked ? cmbAutomaticBillingInterval.SelectedIndex + 1 : 0);
                user.BillingValue = (uint)(cmbAutomaticBillingValue.SelectedIndex >= 0 ? cmbAutomaticBillingValue.SelectedIndex : 0);
                user.LocalReference = txtLocalReference.Text;
                user.GroupBillsByMonth = chkGroupBillByMonth.Checked;
                user.GroupBillsByReference = chkGroupBillByReference.Checked;
                user.Save();
            }

            // Hands control back to the parent panel after either path.
            this.parent.Reset();
        }

        /// <summary>
        /// Edits exist only in the controls until SaveClick runs, so resetting the parent discards
        /// them without touching user.
        /// </summary>
        private void CancelClick(object sender, EventArgs e)
        {
            parent.Reset();
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the controls and the four wizard pages. Each page has its own Save, Back, Next
        /// and Cancel buttons. Here every Save is wired to SaveClick and every Cancel to
        /// CancelClick, while Next and Back are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPIN1 = new System.Windows.Forms.TextBox();
            this.lblPIN = new System.Windows.Forms.Label();
            this.txtVorname = new System.Windows.Forms.TextBox();
            this.lblVorname = new System.Windows.Forms.Label();
            this.chkDisabled = new System.Windows.Forms.CheckBox();
            this.txtTstamp = new System.Windows.Forms.TextBox();
            this.lblTstamp = new System.Windows.Forms.Label();
            this.txtNachname = new System.Windows.Forms.TextBox();
            this.lblNachname = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.cmbAnrede = new System.Windows.Forms.ComboBox();
            this.txtAdresse1 = new System.Windows.Forms.TextBox();
            this.lblAnschrift = new System.Windows.Forms.Label();
            this.txtAdresse2 = new System.Windows.Forms.TextBox();
            this.txtPLZ = new System.Windows.Forms.TextBox();
            this.lblPLZ = new System.Windows.Forms.Label();
            this.txtOrt = new System.Windows.Forms.TextBox();
            this.lblOrt = new System.Windows.Forms.Label();
            this.cmbLand = new System.Windows.Forms.ComboBox();
            this.lblLand = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtTelefon = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.btnSendPasswordReminder = new System.Windows.Forms.Button();
            this.btnBuchungungen = new System.Windows.Forms.Button();
            this.lblError = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.chkMayBuyOnCredit = new System.Windows.Forms.CheckBox();
            this.btnCreditedOrders = new System.Windows.Forms.Button();
            this.chkLinkedCustomer = new System.Windows.Forms.CheckBox();
            this.cmbLinkedCustomer = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDiscount2 = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.numDiscount = new System.Windows.Forms.NumericUpDown();
            this.chkAutomaticBilling = new System.Windows.Forms.CheckBox();
            this.cmbAutomaticBillingInterval = new System.Windows.Forms.ComboBox();
            this.lblAutomaticBillingInterval = new System.Windows.Forms.Label();
            this.cmbAutomaticBillingValue = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabKundenart = new System.Windows.Forms.TabPage();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.btnBack1 = new System.Windows.Forms.Button();
            this.btnNext1 = new System.Windows.Forms.Button();
            this.btnCancel1 = new System.Windows.Forms.Button();
            this.tabAllgemein = new System.Windows.Forms.TabPage();
            this.lblPflichtfeld2 = new System.Windows.Forms.Label();
            this.btnSave2 = new System.Windows.Forms.Button();
            this.btnBack2 = new System.Windows.Forms.Button();
            this.btnNext2 = new System.Windows.Forms.Button();
            this.btnCancel2 = new System.Windows.Forms.Button();
            this.txtLocalReference = new System.Windows.Forms.TextBox();
            this.lblLocalReference = new System.Windows.Forms.Label();
            this.txtNummer = new System.Windows.Forms.TextBox();
            this.lblNummer = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lblId = new System.Windows.Forms.Label();
            this.tabOnlineFunktionen = new System.Windows.Forms.TabPage();
            this.lblPflichtfeld3 = new System.Windows.Forms.Label();
            this.btnSave3 = new System.Windows.Forms.Button();
            this.btnBack3 = new System.Windows.Forms.Button();
            this.btnNext3 = new System.Windows.Forms.Button();
            this.btnCancel3 = new System.Windows.Forms.Button();
            this.tabRechnungslegung = new System.Windows.Forms.TabPage();
            this.btnSave4 = new System.Windows.Forms.Button();
            this.btnBack4 = new System.Windows.Forms.Button();
            this.btnNext4 = new System.Windows.Forms.Button();
            this.btnCancel4 = new System.Windows.Forms.Button();
            this.chkGroupBillByReference = new System.Windows.Forms.CheckBox();
            this.chkGroupBillByMonth = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numDiscount)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabKundenart.SuspendLayout();
            this.tabAllgemein.SuspendLayout();
            this.tabOnlineFunktionen.SuspendLayout();
            this.tabRechnungslegung.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPIN1
            // 
            this.txtPIN1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtPIN1.Location = new System.Drawing.Point(139, 72);
            this.txtPIN1.MaxLength = 4;
            this.txtPIN1.Name = "txtPIN1";
            this.txtPIN1.Size = new System.Drawing.Size(100, 26);
            this.txtPIN1.TabIndex = 5;
            this.txtPIN1.UseSystemPasswordChar = true;
            // 
            // lblPIN
            // 
            this.lblPIN.AutoSize = true;
            this.lblPIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblPIN.Location = new System.Drawing.Point(12, 75);
            this.lblPIN.Name = "lblPIN";
            this.lblPIN.Size = new System.Drawing.Size(35, 20);
            this.lblPIN.TabIndex = 4;
            this.lblPIN.Text = "PIN";
            // 
            // txtVorname
            // 
            this.txtVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtVorname.Location = new System.Drawing.Point(137, 115);
            this.txtVorname.MaxLength = 255;
            this.txtVorname.Name = "txtVorname";
            this.txtVorname.Size = new System.Drawing.Size(209, 26);
            this.txtVorname.TabIndex = 9;
            // 
            // lblVorname
            // 
            this.lblVorname.AutoSize = true;
            this.lblVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblVorname.Location = new System.Drawing.Point(12, 118);
            this.lblVorname.Name = "lblVorname";
            this.lblVorname.Size = new System.Drawing.Size(80, 20);
            this.lblVorname.TabIndex = 8;
            this.lblVorname.Text = "Vorname*";
            // 
            // chkDisabled
            // 
            this.chkDisabled.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkDisabled.AutoSize = true;
            this.chkDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkDisabled.Location = new System.Drawing.Point(16, 122);
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.Size = new System.Drawing.Size(133, 24);
            this.chkDisabled.TabIndex = 10;
            this.chkDisabled.Text = "Konto gesperrt";
            this.chkDisabled.UseVisualStyleBackColor = true;
            // 
            // txtTstamp
            // 
            this.txtTstamp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtTstamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtTstamp.Location = new System.Drawing.Point(546, 40);
            this.txtTstamp.Name = "txtTstamp";
            this.txtTstamp.ReadOnly = true;
            this.txtTstamp.Size = new System.Drawing.Size(209, 26);
            this.txtTstamp.TabIndex = 12;
            // 
            // lblTstamp
            // 
            this.lblTstamp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblTstamp.AutoSize = true;
            this.lblTstamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblTstamp.Location = new System.Drawing.Point(421, 43);
            this.lblTstamp.Name = "lblTstamp";
            this.lblTstamp.Size = new System.Drawing.Size(122, 20);
            this.lblTstamp.TabIndex = 11;
            this.lblTstamp.Text = "letzte Änderung";
            // 
            // txtNachname
            // 
            this.txtNachname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNachname.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtNachname.Location = new System.Drawing.Point(452, 118);
            this.txtNachname.MaxLength = 255;
            this.txtNachname.Name = "txtNachname";
            this.txtNachname.Size = new System.Drawing.Size(303, 26);
            this.txtNachname.TabIndex = 20;
            // 
            // lblNachname
            // 
            this.lblNachname.AutoSize = true;
            this.lblNachname.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblNachname.Location = new System.Drawing.Point(352, 121);
            this.lblNachname.Name = "lblNachname";
            this.lblNachname.Size = new System.Drawing.Size(92, 20);
            this.lblNachname.TabIndex = 19;
            this.lblNachname.Text = "Nachname*";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblTitle.Location = new System.Drawing.Point(12, 153);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(61, 20);
            this.lblTitle.TabIndex = 21;
            this.lblTitle.Text = "Anrede";
            // 
            // cmbAnrede
            // 
            this.cmbAnrede.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbAnrede.FormattingEnabled = true;
            this.cmbAnrede.Items.AddRange(new object[] {
            "Frau",
            "Herr",
            "Dr.",
            "Prof."});
            this.cmbAnrede.Location = new System.Drawing.Point(137, 150);
            this.cmbAnrede.MaxLength = 255;
            this.cmbAnrede.Name = "cmbAnrede";
            this.cmbAnrede.Size = new System.Drawing.Size(209, 28);
            this.cmbAnrede.TabIndex = 22;
            // 
            // txtAdresse1
            // 
            this.txtAdresse1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAdresse1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtAdresse1.Location = new System.Drawing.Point(137, 185);
            this.txtAdresse1.MaxLength = 255;
            this.txtAdresse1.Name = "txtAdresse1";
            this.txtAdresse1.Size = new System.Drawing.Size(618, 26);
            this.txtAdresse1.TabIndex = 24;
            // 
            // lblAnschrift
            // 
            this.lblAnschrift.AutoSize = true;
            this.lblAnschrift.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblAnschrift.Location = new System.Drawing.Point(12, 188);
            this.lblAnschrift.Name = "lblAnschrift";
            this.lblAnschrift.Size = new System.Drawing.Size(72, 20);
            this.lblAnschrift.TabIndex = 23;
            this.lblAnschrift.Text = "Anschrift";
            // 
            // txtAdresse2
            // 
            this.txtAdresse2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAdresse2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtAdresse2.Location = new System.Drawing.Point(137, 220);
            this.txtAdresse2.MaxLength = 255;
            this.txtAdresse2.Name = "txtAdresse2";
            this.txtAdresse2.Size = new System.Drawing.Size(618, 26);
            this.txtAdresse2.TabIndex = 26;
            // 
            // txtPLZ
            // 
            this.txtPLZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtPLZ.Location = new System.Drawing.Point(137, 255);
            this.txtPLZ.MaxLength = 32;
            this.txtPLZ.Name = "txtPLZ";
            this.txtPLZ.Size = new System.Drawing.Size(124, 26);
            this.txtPLZ.TabIndex = 28;
            // 
            // lblPLZ
            // 
            this.lblPLZ.AutoSize = true;
            this.lblPLZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblPLZ.Location = new System.Drawing.Point(12, 258);
            this.lblPLZ.Name = "lblPLZ";
            this.lblPLZ.Size = new System.Drawing.Size(38, 20);
            this.lblPLZ.TabIndex = 27;
            this.lblPLZ.Text = "PLZ";
            // 
            // txtOrt
            // 
            this.txtOrt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtOrt.Location = new System.Drawing.Point(322, 255);
            this.txtOrt.MaxLength = 255;
            this.txtOrt.Name = "txtOrt";
            this.txtOrt.Size = new System.Drawing.Size(433, 26);
            this.txtOrt.TabIndex = 30;
            // 
            // lblOrt
            // 
            this.lblOrt.AutoSize = true;
            this.lblOrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblOrt.Location = new System.Drawing.Point(267, 258);
            this.lblOrt.Name = "lblOrt";
            this.lblOrt.Size = new System.Drawing.Size(31, 20);
            this.lblOrt.TabIndex = 29;
            this.lblOrt.Text = "Ort";
            // 
            // cmbLand
            // 
            this.cmbLand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLand.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbLand.FormattingEnabled = true;
            this.cmbLand.Items.AddRange(new object[] {
            "Deutschland",
            "Österreich",
            "Schweiz"});
            this.cmbLand.Location = new System.Drawing.Point(137, 290);
            this.cmbLand.MaxLength = 255;
            this.cmbLand.Name = "cmbLand";
            this.cmbLand.Size = new System.Drawing.Size(618, 28);
            this.cmbLand.TabIndex = 32;
            // 
            // lblLand
            // 
            this.lblLand.AutoSize = true;
            this.lblLand.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblLand.Location = new System.Drawing.Point(12, 293);
            this.lblLand.Name = "lblLand";
            this.lblLand.Size = new System.Drawing.Size(45, 20);
            this.lblLand.TabIndex = 31;
            this.lblLand.Text = "Land";
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtEmail.Location = new System.Drawing.Point(137, 75);
            this.txtEmail.MaxLength = 255;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(524, 26);
            this.txtEmail.TabIndex = 34;
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEmail.AutoSize = true;
            this.lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblEmail.Location = new System.Drawing.Point(12, 78);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(59, 20);
            this.lblEmail.TabIndex = 33;
            this.lblEmail.Text = "E-Mail*";
            // 
            // txtTelefon
            // 
            this.txtTelefon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTelefon.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtTelefon.Location = new System.Drawing.Point(137, 326);
            this.txtTelefon.MaxLength = 32;
            this.txtTelefon.Name = "txtTelefon";
            this.txtTelefon.Size = new System.Drawing.Size(618, 26);
            this.txtTelefon.TabIndex = 36;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblPhone.Location = new System.Drawing.Point(12, 329);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(62, 20);
            this.lblPhone.TabIndex = 35;
            this.lblPhone.Text = "Telefon";
            // 
            // btnSendPasswordReminder
            // 
            this.btnSendPasswordReminder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendPasswordReminder.Location = new System.Drawing.Point(12, 16);
            this.btnSendPasswordReminder.Name = "btnSendPasswordReminder";
            this.btnSendPasswordReminder.Size = new System.Drawing.Size(193, 29);
            this.btnSendPasswordReminder.TabIndex = 37;
            this.btnSendPasswordReminder.Text = "Passwort-Link senden";
            this.btnSendPasswordReminder.UseVisualStyleBackColor = true;
            // 
            // btnBuchungungen
            // 
            this.btnBuchungungen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBuchungungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuchungungen.Location = new System.Drawing.Point(563, 23);
            this.btnBuchungungen.Name = "btnBuchungungen";
            this.btnBuchungungen.Size = new System.Drawing.Size(193, 29);
            this.btnBuchungungen.TabIndex = 38;
            this.btnBuchungungen.Text = "Bestellhistorie";
            this.btnBuchungungen.UseVisualStyleBackColor = true;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(260, 75);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(395, 20);
            this.lblError.TabIndex = 40;
            this.lblError.Text = "Die eingebene PIN ist falsch. Bitte 0 Sekunden warten.";
            // 
            // txtCompany
            // 
            this.txtCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtCompany.Location = new System.Drawing.Point(452, 150);
            this.txtCompany.MaxLength = 255;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(303, 26);
            this.txtCompany.TabIndex = 42;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblCompany.Location = new System.Drawing.Point(352, 153);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(49, 20);
            this.lblCompany.TabIndex = 41;
            this.lblCompany.Text = "Firma";
            // 
            // chkMayBuyOnCredit
            // 
            this.chkMayBuyOnCredit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkMayBuyOnCredit.AutoSize = true;
            this.chkMayBuyOnCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkMayBuyOnCredit.Location = new System.Drawing.Point(16, 78);
            this.chkMayBuyOnCredit.Name = "chkMayBuyOnCredit";
            this.chkMayBuyOnCredit.Size = new System.Drawing.Size(345, 24);
            this.chkMayBuyOnCredit.TabIndex = 43;
            this.chkMayBuyOnCredit.Text = "Kunde ist zum Kauf auf Rechnung berechtigt";
            this.chkMayBuyOnCredit.UseVisualStyleBackColor = true;
            // 
            // btnCreditedOrders
            // 
            this.btnCreditedOrders.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCreditedOrders.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnCreditedOrders.Location = new System.Drawing.Point(367, 75);
            this.btnCreditedOrders.Name = "btnCreditedOrders";
            this.btnCreditedOrders.Size = new System.Drawing.Size(170, 29);
            this.btnCreditedOrders.TabIndex = 44;
            this.btnCreditedOrders.Text = "offene Posten";
            this.btnCreditedOrders.UseVisualStyleBackColor = true;
            // 
            // chkLinkedCustomer
            // 
            this.chkLinkedCustomer.AutoSize = true;
            this.chkLinkedCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkLinkedCustomer.Location = new System.Drawing.Point(16, 20);
            this.chkLinkedCustomer.Name = "chkLinkedCustomer";
            this.chkLinkedCustomer.Size = new System.Drawing.Size(229, 24);
            this.chkLinkedCustomer.TabIndex = 45;
            this.chkLinkedCustomer.Text = "Kund:in ist Mitarbeiter:in von:";
            this.chkLinkedCustomer.UseVisualStyleBackColor = true;
            // 
            // cmbLinkedCustomer
            // 
            this.cmbLinkedCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLinkedCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinkedCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbLinkedCustomer.FormattingEnabled = true;
            this.cmbLinkedCustomer.Location = new System.Drawing.Point(251, 18);
            this.cmbLinkedCustomer.MaxLength = 255;
            this.cmbLinkedCustomer.Name = "cmbLinkedCustomer";
            this.cmbLinkedCustomer.Size = new System.Drawing.Size(502, 28);
            this.cmbLinkedCustomer.TabIndex = 46;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label3.Location = new System.Drawing.Point(232, 637);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 20);
            this.label3.TabIndex = 49;
            // 
            // lblDiscount2
            // 
            this.lblDiscount2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDiscount2.AutoSize = true;
            this.lblDiscount2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblDiscount2.Location = new System.Drawing.Point(199, 23);
            this.lblDiscount2.Name = "lblDiscount2";
            this.lblDiscount2.Size = new System.Drawing.Size(64, 20);
            this.lblDiscount2.TabIndex = 53;
            this.lblDiscount2.Text = "Prozent";
            // 
            // lblDiscount
            // 
            this.lblDiscount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblDiscount.Location = new System.Drawing.Point(12, 23);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(58, 20);
            this.lblDiscount.TabIndex = 52;
            this.lblDiscount.Text = "Rabatt";
            // 
            // numDiscount
            // 
            this.numDiscount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numDiscount.DecimalPlaces = 2;
            this.numDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.numDiscount.Location = new System.Drawing.Point(76, 21);
            this.numDiscount.Name = "numDiscount";
            this.numDiscount.Size = new System.Drawing.Size(120, 26);
            this.numDiscount.TabIndex = 51;
            // 
            // chkAutomaticBilling
            // 
            this.chkAutomaticBilling.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkAutomaticBilling.AutoSize = true;
            this.chkAutomaticBilling.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkAutomaticBilling.Location = new System.Drawing.Point(16, 115);
            this.chkAutomaticBilling.Name = "chkAutomaticBilling";
            this.chkAutomaticBilling.Size = new System.Drawing.Size(255, 24);
            this.chkAutomaticBilling.TabIndex = 54;
            this.chkAutomaticBilling.Text = "Automatische Sammelrechnung";
            this.chkAutomaticBilling.UseVisualStyleBackColor = true;
            // 
            // cmbAutomaticBillingInterval
            // 
            this.cmbAutomaticBillingInterval.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbAutomaticBillingInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutomaticBillingInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbAutomaticBillingInterval.FormattingEnabled = true;
            this.cmbAutomaticBillingInterval.Items.AddRange(new object[] {
            "täglich",
            "wöchentlich",
            "monatlich"});
            this.cmbAutomaticBillingInterval.Location = new System.Drawing.Point(35, 138);
            this.cmbAutomaticBillingInterval.MaxLength = 255;
            this.cmbAutomaticBillingInterval.Name = "cmbAutomaticBillingInterval";
            this.cmbAutomaticBillingInterval.Size = new System.Drawing.Size(187, 28);
            this.cmbAutomaticBillingInterval.TabIndex = 55;
            // 
            // lblAutomaticBillingInterval
            // 
            this.lblAutomaticBillingInterval.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAutomaticBillingInterval.AutoSize = true;
            this.lblAutomaticBillingInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblAutomaticBillingInterval.Location = new System.Drawing.Point(231, 141);
            this.lblAutomaticBillingInterval.Name = "lblAutomaticBillingInterval";
            this.lblAutomaticBillingInterval.Size = new System.Drawing.Size(31, 20);
            this.lblAutomaticBillingInterval.TabIndex = 56;
            this.lblAutomaticBillingInterval.Text = "am";
            // 
            // cmbAutomaticBillingValue
            // 
            this.cmbAutomaticBillingValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbAutomaticBillingValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutomaticBillingValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbAutomaticBillingValue.FormattingEnabled = true;
            this.cmbAutomaticBillingValue.Location = new System.Drawing.Point(268, 138);
            this.cmbAutomaticBillingValue.MaxLength = 255;
            this.cmbAutomaticBillingValue.Name = "cmbAutomaticBillingValue";
            this.cmbAutomaticBillingValue.Size = new System.Drawing.Size(187, 28);
            this.cmbAutomaticBillingValue.TabIndex = 57;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tabControl1.Controls.Add(this.tabKundenart);
            this.tabControl1.Controls.Add(this.tabAllgemein);
            this.tabControl1.Controls.Add(this.tabOnlineFunktionen);
            this.tabControl1.Controls.Add(this.tabRechnungslegung);
            this.tabControl1.Location = new System.Drawing.Point(153, 103);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(778, 441);
            this.tabControl1.TabIndex = 60;
            // 
            // tabKundenart
            // 
            this.tabKundenart.Controls.Add(this.btnSave1);
            this.tabKundenart.Controls.Add(this.btnBack1);
            this.tabKundenart.Controls.Add(this.btnNext1);
            this.tabKundenart.Controls.Add(this.btnCancel1);
            this.tabKundenart.Controls.Add(this.chkLinkedCustomer);
            this.tabKundenart.Controls.Add(this.cmbLinkedCustomer);
            this.tabKundenart.Location = new System.Drawing.Point(4, 22);
            this.tabKundenart.Name = "tabKundenart";
            this.tabKundenart.Size = new System.Drawing.Size(770, 415);
            this.tabKundenart.TabIndex = 3;
            this.tabKundenart.Text = "Kundenart";
            this.tabKundenart.UseVisualStyleBackColor = true;
            // 
            // btnSave1
            // 
            this.btnSave1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnSave1.Location = new System.Drawing.Point(649, 373);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(106, 29);
            this.btnSave1.TabIndex = 50;
            this.btnSave1.Text = "Speichern";
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.SaveClick);
            // 
            // btnBack1
            // 
            this.btnBack1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnBack1.Enabled = false;
            this.btnBack1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnBack1.Location = new System.Drawing.Point(130, 373);
            this.btnBack1.Name = "btnBack1";
            this.btnBack1.Size = new System.Drawing.Size(111, 29);
            this.btnBack1.TabIndex = 49;
            this.btnBack1.Text = "Zurück";
            this.btnBack1.UseVisualStyleBackColor = true;
            // 
            // btnNext1
            // 
            this.btnNext1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnNext1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnNext1.Location = new System.Drawing.Point(532, 373);
            this.btnNext1.Name = "btnNext1";
            this.btnNext1.Size = new System.Drawing.Size(111, 29);
            this.btnNext1.TabIndex = 48;
            this.btnNext1.Text = "Weiter";
            this.btnNext1.UseVisualStyleBackColor = true;
            // 
            // btnCancel1
            // 
            this.btnCancel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnCancel1.Location = new System.Drawing.Point(18, 373);
            this.btnCancel1.Name = "btnCancel1";
            this.btnCancel1.Size = new System.Drawing.Size(106, 29);
            this.btnCancel1.TabIndex = 47;
            this.btnCancel1.Text = "Verwerfen";
            this.btnCancel1.UseVisualStyleBackColor = true;
            this.btnCancel1.Click += new System.EventHandler(this.CancelClick);
            // 
            // tabAllgemein
            // 
            this.tabAllgemein.Controls.Add(this.lblPflichtfeld2);
            this.tabAllgemein.Controls.Add(this.btnSave2);
            this.tabAllgemein.Controls.Add(this.btnBack2);
            this.tabAllgemein.Controls.Add(this.btnNext2);
            this.tabAllgemein.Controls.Add(this.btnCancel2);
            this.tabAllgemein.Controls.Add(this.txtLocalReference);
            this.tabAllgemein.Controls.Add(this.lblLocalReference);
            this.tabAllgemein.Controls.Add(this.txtNummer);
            this.tabAllgemein.Controls.Add(this.txtCompany);
            this.tabAllgemein.Controls.Add(this.lblNummer);
            this.tabAllgemein.Controls.Add(this.lblCompany);
            this.tabAllgemein.Controls.Add(this.txtTstamp);
            this.tabAllgemein.Controls.Add(this.lblTstamp);
            this.tabAllgemein.Controls.Add(this.txtID);
            this.tabAllgemein.Controls.Add(this.lblId);
            this.tabAllgemein.Controls.Add(this.txtTelefon);
            this.tabAllgemein.Controls.Add(this.lblPIN);
            this.tabAllgemein.Controls.Add(this.lblPhone);
            this.tabAllgemein.Controls.Add(this.txtPIN1);
            this.tabAllgemein.Controls.Add(this.lblError);
            this.tabAllgemein.Controls.Add(this.lblVorname);
            this.tabAllgemein.Controls.Add(this.cmbLand);
            this.tabAllgemein.Controls.Add(this.txtVorname);
            this.tabAllgemein.Controls.Add(this.lblLand);
            this.tabAllgemein.Controls.Add(this.lblNachname);
            this.tabAllgemein.Controls.Add(this.txtOrt);
            this.tabAllgemein.Controls.Add(this.txtNachname);
            this.tabAllgemein.Controls.Add(this.lblOrt);
            this.tabAllgemein.Controls.Add(this.lblTitle);
            this.tabAllgemein.Controls.Add(this.txtPLZ);
            this.tabAllgemein.Controls.Add(this.cmbAnrede);
            this.tabAllgemein.Controls.Add(this.lblPLZ);
            this.tabAllgemein.Controls.Add(this.lblAnschrift);
            this.tabAllgemein.Controls.Add(this.txtAdresse2);
            this.tabAllgemein.Controls.Add(this.txtAdresse1);
            this.tabAllgemein.Location = new System.Drawing.Point(4, 22);
            this.tabAllgemein.Name = "tabAllgemein";
            this.tabAllgemein.Padding = new System.Windows.Forms.Padding(3);
            this.tabAllgemein.Size = new System.Drawing.Size(770, 415);
            this.tabAllgemein.TabIndex = 0;
            this.tabAllgemein.Text = "Allgemein";
            this.tabAllgemein.UseVisualStyleBackColor = true;
            // 
            // lblPflichtfeld2
            // 
            this.lblPflichtfeld2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPflichtfeld2.AutoSize = true;
            this.lblPflichtfeld2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblPflichtfeld2.Location = new System.Drawing.Point(335, 377);
            this.lblPflichtfeld2.Name = "lblPflichtfeld2";
            this.lblPflichtfeld2.Size = new System.Drawing.Size(83, 20);
            this.lblPflichtfeld2.TabIndex = 70;
            this.lblPflichtfeld2.Text = "* Plichtfeld";
            // 
            // btnSave2
            // 
            this.btnSave2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnSave2.Location = new System.Drawing.Point(649, 373);
            this.btnSave2.Name = "btnSave2";
            this.btnSave2.Size = new System.Drawing.Size(106, 29);
            this.btnSave2.TabIndex = 69;
            this.btnSave2.Text = "Speichern";
            this.btnSave2.UseVisualStyleBackColor = true;
            this.btnSave2.Click += new System.EventHandler(this.SaveClick);
            // 
            // btnBack2
            // 
            this.btnBack2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnBack2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnBack2.Location = new System.Drawing.Point(130, 373);
            this.btnBack2.Name = "btnBack2";
            this.btnBack2.Size = new System.Drawing.Size(111, 29);
            this.btnBack2.TabIndex = 68;
            this.btnBack2.Text = "Zurück";
            this.btnBack2.UseVisualStyleBackColor = true;
            // 
            // btnNext2
            // 
            this.btnNext2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnNext2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnNext2.Location = new System.Drawing.Point(532, 373);
            this.btnNext2.Name = "btnNext2";
            this.btnNext2.Size = new System.Drawing.Size(111, 29);
            this.btnNext2.TabIndex = 67;
            this.btnNext2.Text = "Weiter";
            this.btnNext2.UseVisualStyleBackColor = true;
            // 
            // btnCancel2
            // 
            this.btnCancel2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnCancel2.Location = new System.Drawing.Point(18, 373);
            this.btnCancel2.Name = "btnCancel2";
            this.btnCancel2.Size = new System.Drawing.Size(106, 29);
            this.btnCancel2.TabIndex = 66;
            this.btnCancel2.Text = "Verwerfen";
            this.btnCancel2.UseVisualStyleBackColor = true;
            this.btnCancel2.Click += new System.EventHandler(this.CancelClick);
            // 
            // txtLocalReference
            // 
            this.txtLocalReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtLocalReference.Location = new System.Drawing.Point(139, 40);
            this.txtLocalReference.MaxLength = 10;
            this.txtLocalReference.Name = "txtLocalReference";
            this.txtLocalReference.Size = new System.Drawing.Size(100, 26);
            this.txtLocalReference.TabIndex = 65;
            this.txtLocalReference.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblLocalReference
            // 
            this.lblLocalReference.AutoSize = true;
            this.lblLocalReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblLocalReference.Location = new System.Drawing.Point(12, 43);
            this.lblLocalReference.Name = "lblLocalReference";
            this.lblLocalReference.Size = new System.Drawing.Size(120, 20);
            this.lblLocalReference.TabIndex = 64;
            this.lblLocalReference.Text = "lokale Referenz";
            // 
            // txtNummer
            // 
            this.txtNummer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtNummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtNummer.Location = new System.Drawing.Point(546, 8);
            this.txtNummer.MaxLength = 10;
            this.txtNummer.Name = "txtNummer";
            this.txtNummer.ReadOnly = true;
            this.txtNummer.Size = new System.Drawing.Size(100, 26);
            this.txtNummer.TabIndex = 63;
            this.txtNummer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNummer
            // 
            this.lblNummer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblNummer.AutoSize = true;
            this.lblNummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblNummer.Location = new System.Drawing.Point(421, 11);
            this.lblNummer.Name = "lblNummer";
            this.lblNummer.Size = new System.Drawing.Size(69, 20);
            this.lblNummer.TabIndex = 62;
            this.lblNummer.Text = "Nummer";
            // 
            // txtID
            // 
            this.txtID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtID.Location = new System.Drawing.Point(139, 8);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(100, 26);
            this.txtID.TabIndex = 61;
            this.txtID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblId.Location = new System.Drawing.Point(11, 14);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(35, 20);
            this.lblId.TabIndex = 60;
            this.lblId.Text = "ID#";
            // 
            // tabOnlineFunktionen
            // 
            this.tabOnlineFunktionen.Controls.Add(this.lblPflichtfeld3);
            this.tabOnlineFunktionen.Controls.Add(this.btnSave3);
            this.tabOnlineFunktionen.Controls.Add(this.btnBack3);
            this.tabOnlineFunktionen.Controls.Add(this.btnNext3);
            this.tabOnlineFunktionen.Controls.Add(this.btnCancel3);
            this.tabOnlineFunktionen.Controls.Add(this.btnSendPasswordReminder);
            this.tabOnlineFunktionen.Controls.Add(this.lblEmail);
            this.tabOnlineFunktionen.Controls.Add(this.txtEmail);
            this.tabOnlineFunktionen.Controls.Add(this.chkDisabled);
            this.tabOnlineFunktionen.Location = new System.Drawing.Point(4, 22);
            this.tabOnlineFunktionen.Name = "tabOnlineFunktionen";
            this.tabOnlineFunktionen.Padding = new System.Windows.Forms.Padding(3);
            this.tabOnlineFunktionen.Size = new System.Drawing.Size(770, 415);
            this.tabOnlineFunktionen.TabIndex = 1;
            this.tabOnlineFunktionen.Text = "Online-Funktionen";
            this.tabOnlineFunktionen.UseVisualStyleBackColor = true;
            // 
            // lblPflichtfeld3
            // 
            this.lblPflichtfeld3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPflichtfeld3.AutoSize = true;
            this.lblPflichtfeld3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblPflichtfeld3.Location = new System.Drawing.Point(335, 377);
            this.lblPflichtfeld3.Name = "lblPflichtfeld3";
            this.lblPflichtfeld3.Size = new System.Drawing.Size(83, 20);
            this.lblPflichtfeld3.TabIndex = 75;
            this.lblPflichtfeld3.Text = "* Plichtfeld";
            // 
            // btnSave3
            // 
            this.btnSave3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnSave3.Location = new System.Drawing.Point(649, 373);
            this.btnSave3.Name = "btnSave3";
            this.btnSave3.Size = new System.Drawing.Size(106, 29);
            this.btnSave3.TabIndex = 74;
            this.btnSave3.Text = "Speichern";
            this.btnSave3.UseVisualStyleBackColor = true;
            this.btnSave3.Click += new System.EventHandler(this.SaveClick);
            // 
            // btnBack3
            // 
            this.btnBack3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnBack3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnBack3.Location = new System.Drawing.Point(130, 373);
            this.btnBack3.Name = "btnBack3";
            this.btnBack3.Size = new System.Drawing.Size(111, 29);
            this.btnBack3.TabIndex = 73;
            this.btnBack3.Text = "Zurück";
            this.btnBack3.UseVisualStyleBackColor = true;
            // 
            // btnNext3
            // 
            this.btnNext3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnNext3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnNext3.Location = new System.Drawing.Point(532, 373);
            this.btnNext3.Name = "btnNext3";
            this.btnNext3.Size = new System.Drawing.Size(111, 29);
            this.btnNext3.TabIndex = 72;
            this.btnNext3.Text = "Weiter";
            this.btnNext3.UseVisualStyleBackColor = true;
            // 
            // btnCancel3
            // 
            this.btnCancel3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnCancel3.Location = new System.Drawing.Point(18, 373);
            this.btnCancel3.Name = "btnCancel3";
            this.btnCancel3.Size = new System.Drawing.Size(106, 29);
            this.btnCancel3.TabIndex = 71;
            this.btnCancel3.Text = "Verwerfen";
            this.btnCancel3.UseVisualStyleBackColor = true;
            this.btnCancel3.Click += new System.EventHandler(this.CancelClick);
            // 
            // tabRechnungslegung
            // 
            this.tabRechnungslegung.Controls.Add(this.chkGroupBillByReference);
            this.tabRechnungslegung.Controls.Add(this.chkGroupBillByMonth);
            this.tabRechnungslegung.Controls.Add(this.btnSave4);
            this.tabRechnungslegung.Controls.Add(this.btnBack4);
            this.tabRechnungslegung.Controls.Add(this.btnNext4);
            this.tabRechnungslegung.Controls.Add(this.btnCancel4);
            this.tabRechnungslegung.Controls.Add(this.btnBuchungungen);
            this.tabRechnungslegung.Controls.Add(this.cmbAutomaticBillingValue);
            this.tabRechnungslegung.Controls.Add(this.lblDiscount);
            this.tabRechnungslegung.Controls.Add(this.lblAutomaticBillingInterval);
            this.tabRechnungslegung.Controls.Add(this.numDiscount);
            this.tabRechnungslegung.Controls.Add(this.cmbAutomaticBillingInterval);
            this.tabRechnungslegung.Controls.Add(this.lblDiscount2);
            this.tabRechnungslegung.Controls.Add(this.chkAutomaticBilling);
            this.tabRechnungslegung.Controls.Add(this.chkMayBuyOnCredit);
            this.tabRechnungslegung.Controls.Add(this.btnCreditedOrders);
            this.tabRechnungslegung.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabRechnungslegung.Location = new System.Drawing.Point(4, 22);
            this.tabRechnungslegung.Name = "tabRechnungslegung";
            this.tabRechnungslegung.Size = new System.Drawing.Size(770, 415);
            this.tabRechnungslegung.TabIndex = 2;
            this.tabRechnungslegung.Text = "Rechnungslegung";
            this.tabRechnungslegung.UseVisualStyleBackColor = true;
            // 
            // btnSave4
            // 
            this.btnSave4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnSave4.Location = new System.Drawing.Point(649, 373);
            this.btnSave4.Name = "btnSave4";
            this.btnSave4.Size = new System.Drawing.Size(106, 29);
            this.btnSave4.TabIndex = 79;
            this.btnSave4.Text = "Speichern";
            this.btnSave4.UseVisualStyleBackColor = true;
            this.btnSave4.Click += new System.EventHandler(this.SaveClick);
            // 
            // btnBack4
            // 
            this.btnBack4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnBack4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnBack4.Location = new System.Drawing.Point(130, 373);
            this.btnBack4.Name = "btnBack4";
            this.btnBack4.Size = new System.Drawing.Size(111, 29);
            this.btnBack4.TabIndex = 78;
            this.btnBack4.Text = "Zurück";
            this.btnBack4.UseVisualStyleBackColor = true;
            // 
            // btnNext4
            // 
            this.btnNext4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnNext4.Enabled = false;
            this.btnNext4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnNext4.Location = new System.Drawing.Point(532, 373);
            this.btnNext4.Name = "btnNext4";
            this.btnNext4.Size = new System.Drawing.Size(111, 29);
            this.btnNext4.TabIndex = 77;
            this.btnNext4.Text = "Weiter";
            this.btnNext4.UseVisualStyleBackColor = true;
            // 
            // btnCancel4
            // 
            this.btnCancel4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnCancel4.Location = new System.Drawing.Point(18, 373);
            this.btnCancel4.Name = "btnCancel4";
            this.btnCancel4.Size = new System.Drawing.Size(106, 29);
            this.btnCancel4.TabIndex = 76;
            this.btnCancel4.Text = "Verwerfen";
            this.btnCancel4.UseVisualStyleBackColor = true;
            this.btnCancel4.Click += new System.EventHandler(this.CancelClick);
            // 
            // chkGroupBillByReference
            // 
            this.chkGroupBillByReference.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkGroupBillByReference.AutoSize = true;
            this.chkGroupBillByReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkGroupBillByReference.Location = new System.Drawing.Point(16, 213);
            this.chkGroupBillByReference.Name = "chkGroupBillByReference";
            this.chkGroupBillByReference.Size = new System.Drawing.Size(342, 24);
            this.chkGroupBillByReference.TabIndex = 82;
            this.chkGroupBillByReference.Text = "Sammelrechnung nach Referenz gruppieren";
            this.chkGroupBillByReference.UseVisualStyleBackColor = true;
            // 
            // chkGroupBillByMonth
            // 
            this.chkGroupBillByMonth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkGroupBillByMonth.AutoSize = true;
            this.chkGroupBillByMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkGroupBillByMonth.Location = new System.Drawing.Point(16, 183);
            this.chkGroupBillByMonth.Name = "chkGroupBillByMonth";
            this.chkGroupBillByMonth.Size = new System.Drawing.Size(321, 24);
            this.chkGroupBillByMonth.TabIndex = 81;
            this.chkGroupBillByMonth.Text = "Sammelrechnung nach Monat gruppieren";
            this.chkGroupBillByMonth.UseVisualStyleBackColor = true;
            // 
            // KundenFormPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label3);
            this.Name = "KundenFormPanel";
            this.Size = new System.Drawing.Size(1156, 847);
            ((System.ComponentModel.ISupportInitialize)(this.numDiscount)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabKundenart.ResumeLayout(false);
            this.tabKundenart.PerformLayout();
            this.tabAllgemein.ResumeLayout(false);
            this.tabAllgemein.PerformLayout();
            this.tabOnlineFunktionen.ResumeLayout(false);
            this.tabOnlineFunktionen.PerformLayout();
            this.tabRechnungslegung.ResumeLayout(false);
            this.tabRechnungslegung.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
