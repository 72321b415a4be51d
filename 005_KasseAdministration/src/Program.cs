using System;
using System.Windows.Forms;

namespace KasseAdministration
{
    static class Program
    {
        /// <summary>
        /// The administration window. Every form of this part reaches the shared menu through it;
        /// each new AdminForm sets itself here.
        /// </summary>
        public static AdminForm MainForm;

        /// <summary>
        /// Opens the administration window on its own, as Global.StartAdminInterface starts it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new AdminForm());
        }
    }
}
