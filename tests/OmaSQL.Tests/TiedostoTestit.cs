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
                Func<string> dialogi = Apu.Vastaa("Open", d => Apu.ValitseTiedosto(d, "/proc/self/mem"));
                avaa.PerformClick();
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
        public void Tallenna_KirjoittaaSqlnTaiValinnan_IlmanIkkunaaIlmoittaa()
        {
            using (OmaSQLParent paa = Apu.AvaaPaaikkuna())
            {
                ToolStripButton tallenna = Apu.Kentta<ToolStripButton>(paa, "saveToolStripButton");
                Func<string> ilmoitus = Apu.Vastaa("Tiedoston talletus", d => Apu.Painike(d, "OK"));
                tallenna.PerformClick();
                Assert.Equal("Ei aktiivista SQL-ikkunaa!", ilmoitus());

                OmaRichTextBox kysely = Apu.Kysely(Apu.UusiIkkuna(paa));
                kysely.Text = "SELECT a\nFROM t";
                string koko = Path.Combine(kansio, "koko.sql");
                Apu.Vastaa("Save As", d => Apu.ValitseTiedosto(d, koko));
                tallenna.PerformClick();
                Assert.Equal("SELECT a\nFROM t", File.ReadAllText(koko));

                kysely.Select(0, 8);
                string osa = Path.Combine(kansio, "osa.sql");
                Apu.Vastaa("Save As", d => Apu.ValitseTiedosto(d, osa));
                tallenna.PerformClick();
                Assert.Equal("SELECT a", File.ReadAllText(osa));
                Assert.Equal(kansio, Properties.Settings.Default.OletusKansio);
            }
        }
    }
}
