/*
 * Sets up visual styles and text rendering before any window exists, then runs BurbulatorMain's
 * message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace Burbulator
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new BurbulatorMain());
        }
    }
}
