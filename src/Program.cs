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
            Application.Run(new Moneyback(Application.StartupPath));
        }
    }
}
