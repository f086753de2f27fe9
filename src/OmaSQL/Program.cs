using System;
using System.Windows.Forms;

namespace OmaSQL
{
    static class Program
    {
        /// <summary>
        /// Sovelluksen käynnistys. Asetukset (mm. viimeksi käytetty kansio) talletetaan,
        /// kun pääikkuna suljetaan.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new OmaSQLParent());
            Properties.Settings.Default.Save();
        }
    }
}
