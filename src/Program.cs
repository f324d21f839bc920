using System;
using System.Windows.Forms;

namespace MoneyBack
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée: les fichiers de langue sont lus, et les cahiers enregistrés, dans le
        /// dossier du programme.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // As the .NET Framework does by default, an exception in a handler is shown and the
            // program goes on.
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message,
                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Run(new Moneyback(Application.StartupPath));
        }
    }
}
