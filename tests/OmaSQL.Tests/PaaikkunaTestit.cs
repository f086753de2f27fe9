/*
 * Smoke tests of the main window. They check the status bar and the structure selector right after
 * startup, that "New" opens numbered SQL windows, and that the two tile buttons lay two children
 * out side by side and then one above the other. Each test opens its own main window and disposes
 * it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OmaSQL.Tests
{
    public class PaaikkunaTestit
    {
        [Fact]
        public void Kaynnistys_NayttaaTietokannanKayttajanJaRakennevalitsimen()
        {
            using (OmaSQLParent paa = Apu.AvaaPaaikkuna())
            {
                Assert.Equal("SQLServer (" + Properties.Settings.Default.SQLServerYhteys + ")",
                             Apu.Kentta<ToolStripStatusLabel>(paa, "tilariviTietokanta").Text);
                Assert.Equal("Käyttäjä: " + SystemInformation.UserName, Apu.Kentta<ToolStripStatusLabel>(paa, "tilariviKayttaja").Text);
                Assert.True(Apu.Kentta<ToolStripComboBox>(paa, "toolStripcmbNayta").Visible);
                Assert.False(Apu.Kentta<TreeView>(paa, "trwSkeema").Visible);
            }
        }

        [Fact]
        public void Uusi_AvaaNumeroidutSqlIkkunat()
        {
            using (OmaSQLParent paa = Apu.AvaaPaaikkuna())
            {
                Apu.UusiIkkuna(paa);
                Apu.UusiIkkuna(paa);
                // The titles are sorted because the test does not depend on the order of
                // MdiChildren.
                Assert.Equal(new[] { "SQL-ikkuna 1", "SQL-ikkuna 2" }, paa.MdiChildren.Select(c => c.Text).OrderBy(t => t));
            }
        }

        [Fact]
        public void Jarjesta_VierekkainJaAllekkain()
        {
            using (OmaSQLParent paa = Apu.AvaaPaaikkuna())
            {
                Form[] ikkunat = { Apu.UusiIkkuna(paa), Apu.UusiIkkuna(paa) };
                Apu.Kentta<ToolStripButton>(paa, "tileVerticleToolStripButton").PerformClick();
                Application.DoEvents();
                Assert.Equal(ikkunat[0].Top, ikkunat[1].Top);
                Assert.Equal(ikkunat[0].Height, ikkunat[1].Height);
                // Side by side means the same top and height, with the left edges at least one
                // window width apart, so the windows do not overlap.
                Assert.True(Math.Abs(ikkunat[0].Left - ikkunat[1].Left) >= ikkunat[0].Width);

                Apu.Kentta<ToolStripButton>(paa, "TileHorizontalToolStripButton").PerformClick();
                Application.DoEvents();
                Assert.Equal(ikkunat[0].Left, ikkunat[1].Left);
                Assert.Equal(ikkunat[0].Width, ikkunat[1].Width);
                // One above the other is the mirror check: the same left and width, with the tops
                // at least one window height apart.
                Assert.True(Math.Abs(ikkunat[0].Top - ikkunat[1].Top) >= ikkunat[0].Height);
            }
        }
    }
}
