using System.Linq;
using System.Windows.Forms;

namespace Valnezo.Forms
{
    public partial class WaitForm : Form
    {
        private PictureBox picWarten;
        private Label lblBitteWarten;

        public WaitForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Displays the form
        /// </summary>
        /// <param name="owner">Any object that implements IWin32Windows</param>
        new public void Show(IWin32Window owner)
        {
            if (owner is Form)
            {
                // Disable the owner window so that it doesn't accept input while the wait
                // form is showing. This has a very similar effect as showing a modal form.
                NativeMethods.SetNativeEnabled((Form)owner, false);
            }

            base.Show(owner);

            // Not strictly necessary but prevents a 'not responding' caption from showing.
            Application.DoEvents();
        }

        /// <summary>
        /// Closes the form
        /// </summary>
        new public void Close()
        {
            if (Owner != null)
            {
                NativeMethods.SetNativeEnabled(Owner, true);
            }

            base.Close();
        }
    }
}
