using System;
using System.Configuration;
using System.Globalization;
using System.Windows.Forms;
using Gardatra.Conto.Login;

namespace Gardatra.Conto
{
    static class Program
    {
        /// <summary>
        /// Signs in the user named in the configuration file and opens the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The program's texts, numbers and dates are Hungarian, whatever the machine's locale.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("hu-HU");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                ContoUser.Login(ConfigurationManager.AppSettings["ContoUser"]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Bejelentkezés", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Application.Run(new MainForm());
        }
    }
}
