/*
 * Tests of opening and saving SQL files through Mono's file dialogs, which Apu.Vastaa answers from
 * a timer. They check that an opened file is coloured and that its folder becomes
 * Settings.Default.OletusKansio, that the folder survives a restart, and that read and write
 * failures are reported without breaking the program. Each test instance works in its own
 * temporary folder with a unique name, which Dispose deletes recursively.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OmaSQL.Tests
{
    public class TiedostoTestit : IDisposable
    {
        readonly string kansio = Path.Combine(Path.GetTempPath(), "omasql-" + Guid.NewGuid().ToString("N"));

        public TiedostoTestit()
        {
            Directory.CreateDirectory(kansio);
        }

        public void Dispose()
        {
            Directory.Delete(kansio, true);
        }

        static Color Vari(RichTextBox rtb, string sana)
        {
            rtb.Select(rtb.Text.IndexOf(sana), sana.Length);
            return rtb.SelectionColor;
        }

        [Fact]
        public void Avaa_LukeeRivitVarittaaJaMuistaaKansion_LukuvirheEiAvaaIkkunaa()
        {
            string tiedosto = Path.Combine(kansio, "kysely.sql");
            string[] rivit = { "SELECT COUNT(*) FROM a", "JOIN b ON a.x = b.x", "INSERT INTO c VALUES (1)" };
            File.WriteAllLines(tiedosto, rivit);
            using (OmaSQLParent paa = Apu.AvaaPaaikkuna())
            {
                ToolStripButton avaa = Apu.Kentta<ToolStripButton>(paa, "openToolStripButton");

                // /proc/self/mem on olemassa, mutta sen alusta lukeminen antaa I/O-virheen.
                Func<string> virhe = Apu.Vastaa("Tiedoston avaus", d => Apu.Painike(d, "OK"));
                // Both pollers run at the same time: the Open dialog is answered first, and the
                // error box shows up afterwards.
                Func<string> dialogi = Apu.Vastaa("Open", d => Apu.ValitseTiedosto(d, "/proc/self/mem"));
                avaa.PerformClick();
                // Calling dialogi() here only stops its timer; the read failure must leave no SQL
                // window open.
                dialogi();
                Assert.StartsWith("Tiedoston lukeminen ei onnistunut: ", virhe());
                Assert.Empty(paa.MdiChildren);

                dialogi = Apu.Vastaa("Open", d => Apu.ValitseTiedosto(d, tiedosto));
                avaa.PerformClick();
                Assert.Equal("Open", dialogi());
                Application.DoEvents();

                OmaSQLChild ikkuna = (OmaSQLChild)paa.MdiChildren.Single();
                Assert.Equal("SQL-ikkuna 1", ikkuna.Text);
                OmaRichTextBox kysely = Apu.Kysely(ikkuna);
                // Only the first three lines are compared, because WriteAllLines ends the file
                // with a newline and the box can show it as an extra empty line.
                Assert.Equal(rivit, kysely.Lines.Take(3));
                Assert.Equal(Color.Blue, Vari(kysely, "SELECT"));
                Assert.Equal(Color.Magenta, Vari(kysely, "COUNT"));
                Assert.Equal(Color.Goldenrod, Vari(kysely, "JOIN"));
                Assert.Equal(Color.Red, Vari(kysely, "INSERT"));
                Assert.Equal(Color.Black, Vari(kysely, "a.x"));
                Assert.Equal(kansio, Properties.Settings.Default.OletusKansio);
            }
        }

        [Fact]
        public void Avaa_KansioMuistetaanSeuraavallaKaynnistyksella()
        {
            string tiedosto = Path.Combine(kansio, "kysely.sql");
            File.WriteAllText(tiedosto, "SELECT 1");
            // Käyttäjän asetukset tämän testin kansioon, ei oikean käyttäjän asetuksiin.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", kansio);
            try
            {
                Kaynnista(tiedosto);
                // The first run opens the file and saves the folder when it exits; the second run
                // opens nothing and only reads OletusKansio from the freshly loaded settings,
                // which proves the folder was persisted.
                Assert.Equal(kansio, Kaynnista(null));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            }
        }

        /// <summary>
        /// Käynnistää ohjelman kuten käyttäjä: omassa sovellusalueessa ajetaan OmaSQL.exe, jolloin
        /// asetukset luetaan OmaSQL.exe.configista ja Main tallettaa ne pääikkunan sulkeuduttua.
        /// Palauttaa OletusKansion, kun annettu tiedosto (jos annettu) on avattu.
        /// </summary>
        static string Kaynnista(string avattava)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain alue = AppDomain.CreateDomain("OmaSQL", null, new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = Path.Combine(bin, "OmaSQL.exe.config") });
            // Kayttaja is a MarshalByRefObject, so this is a proxy and Odota runs inside the new
            // domain, where its timer and the Settings.Default it reads belong to OmaSQL.exe's
            // domain.
            Kayttaja kayttaja = (Kayttaja)alue.CreateInstanceAndUnwrap(typeof(Kayttaja).Assembly.FullName, typeof(Kayttaja).FullName);
            kayttaja.Odota(avattava);
            // ExecuteAssembly runs Main on this same thread and returns only after the main window
            // closes, so the timer started by Odota ticks in Main's message loop. OletusKansio is
            // read after that, and before Unload destroys the domain.
            alue.ExecuteAssembly(Path.Combine(bin, "OmaSQL.exe"));
            string oletusKansio = kayttaja.OletusKansio;
            AppDomain.Unload(alue);
            return oletusKansio;
        }

        public class Kayttaja : MarshalByRefObject
        {
            public string OletusKansio { get; private set; }

            public void Odota(string avattava)
            {
                Timer ajastin = new Timer { Interval = 100 };
                // The timer waits until Main has shown the main window. Opening the file is
                // synchronous, because the modal Open dialog is answered inside PerformClick, so
                // OletusKansio is already updated when it is read. Closing the window ends Main.
                ajastin.Tick += (s, e) =>
                {
                    OmaSQLParent paa = Application.OpenForms.OfType<OmaSQLParent>().FirstOrDefault();
                    if (paa == null)
                        return;
                    ajastin.Stop();
                    if (avattava != null)
                    {
                        Apu.Vastaa("Open", d => Apu.ValitseTiedosto(d, avattava));
                        Apu.Kentta<ToolStripButton>(paa, "openToolStripButton").PerformClick();
                    }
                    OletusKansio = Properties.Settings.Default.OletusKansio;
                    paa.Close();
                };
                ajastin.Start();
            }
        }

        [Fact]
        public void Tallenna_KirjoittaaSqlnTaiValinnan_IlmanIkkunaaIlmoittaa()
        {
            using (OmaSQLParent paa = Apu.AvaaPaaikkuna())
            {
                ToolStripButton tallenna = Apu.Kentta<ToolStripButton>(paa, "saveToolStripButton");
                Func<string> ilmoitus = Apu.Vastaa("Tiedoston talletus", d => Apu.Painike(d, "OK"));
                tallenna.PerformClick();
                // Saving without an SQL window only shows the notice.
                Assert.Equal("Ei aktiivista SQL-ikkunaa!", ilmoitus());

                OmaRichTextBox kysely = Apu.Kysely(Apu.UusiIkkuna(paa));
                kysely.Text = "SELECT a\nFROM t";
                string koko = Path.Combine(kansio, "koko.sql");
                Apu.Vastaa("Save As", d => Apu.ValitseTiedosto(d, koko));
                tallenna.PerformClick();
                // Without a selection the whole text is saved.
                Assert.Equal("SELECT a\nFROM t", File.ReadAllText(koko));

                kysely.Select(0, 8);
                string osa = Path.Combine(kansio, "osa.sql");
                Apu.Vastaa("Save As", d => Apu.ValitseTiedosto(d, osa));
                tallenna.PerformClick();
                // With Select(0, 8), only "SELECT a" is written.
                Assert.Equal("SELECT a", File.ReadAllText(osa));
                Assert.Equal(kansio, Properties.Settings.Default.OletusKansio);

                // /prociin ei voi luoda tiedostoa (ei rootinakaan): virhe ilmoitetaan, ohjelma jatkaa.
                Apu.Vastaa("Save As", d => Apu.ValitseTiedosto(d, "/proc/omasql.sql"));
                ilmoitus = Apu.Vastaa("Tiedoston talletus", d => Apu.Painike(d, "OK"));
                tallenna.PerformClick();
                Assert.StartsWith("Tiedoston tallentaminen ei onnistunut: ", ilmoitus());
            }
        }
    }
}
