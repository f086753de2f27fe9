/*
 * Integration tests that run SQL through the program's Execute button against a real database,
 * reached through the TDS server under stubs/SqlServer backed by PostgreSQL. Each test instance
 * first rebuilds the same small schema: two departments, three people (one with no department) and
 * a view. It then opens a fresh SQL window. The tests check the result grid, the row-count and
 * timing messages, error display, F5 and selection-only execution, the structure tree in its three
 * modes, and dropping and dragging tree nodes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using OmaSQL.App_code.DAL;
using Xunit;

namespace OmaSQL.Tests
{
    /// <summary>
    /// Ajetaan SQL Server -sijaisen (stubs/SqlServer) ja PostgreSQL:n kautta; testikomento käynnistää ne.
    /// </summary>
    public class TietokantaTestit : IDisposable
    {
        readonly OmaSQLParent paa = Apu.AvaaPaaikkuna();
        readonly OmaSQLChild ikkuna;
        readonly OmaRichTextBox kysely;

        public TietokantaTestit()
        {
            // Dropping in this order matters in PostgreSQL: the view depends on omasql_henkilo,
            // and omasql_henkilo references omasql_osasto, so each drop is allowed only after its
            // dependents are gone.
            Komento.Instanssi.SuoritaEiKysely(
                "DROP VIEW IF EXISTS omasql_nakyma; DROP TABLE IF EXISTS omasql_henkilo; DROP TABLE IF EXISTS omasql_osasto; " +
                "CREATE TABLE omasql_osasto (id integer PRIMARY KEY, nimi varchar(30) NOT NULL); " +
                "CREATE TABLE omasql_henkilo (id integer PRIMARY KEY, nimi varchar(40), osasto integer REFERENCES omasql_osasto (id)); " +
                "INSERT INTO omasql_osasto VALUES (1, 'Myynti'), (2, 'Tuotanto'); " +
                "INSERT INTO omasql_henkilo VALUES (1, 'Aino', 1), (2, 'Eero', 2), (3, 'Helmi', NULL); " +
                "CREATE VIEW omasql_nakyma AS SELECT nimi FROM omasql_henkilo");
            ikkuna = Apu.UusiIkkuna(paa);
            kysely = Apu.Kysely(ikkuna);
        }

        public void Dispose()
        {
            paa.Dispose();
        }

        string Suorita(string sql)
        {
            kysely.Text = sql;
            Apu.Kentta<ToolStripButton>(paa, "ExecuteToolStripButton").PerformClick();
            return Apu.Viesti(ikkuna);
        }

        static double Suoritusaika(string viesti)
        {
            // The decimal separator may be '.' or ',' depending on culture, so both are accepted
            // and the number is rebuilt with '.' for invariant parsing; for example "Suoritusaika:
            // 0,31 sek." gives 0.31.
            Match m = Regex.Match(viesti, @"Suoritusaika: (\d+)[.,](\d+) sek\.");
            Assert.True(m.Success, viesti);
            return double.Parse(m.Groups[1].Value + "." + m.Groups[2].Value, CultureInfo.InvariantCulture);
        }

        TreeView Rakenne(int valinta)
        {
            // Index 0 hides the tree, 1 shows tables, and 2 shows tables and views, as the
            // structure test below checks.
            Apu.Kentta<ToolStripComboBox>(paa, "toolStripcmbNayta").SelectedIndex = valinta;
            Application.DoEvents();
            return Apu.Kentta<TreeView>(paa, "trwSkeema");
        }

        static TreeNode Solmu(TreeNode juuri, string nimi)
        {
            return juuri.Nodes.Cast<TreeNode>().Single(n => n.Text == nimi);
        }

        static string[] Lapset(TreeNode solmu)
        {
            return solmu.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void Suorita_Kysely_TayttaaTaulukonJaKertooRivimaaran()
        {
            string viesti = Suorita("SELECT id, nimi FROM omasql_henkilo ORDER BY id");
            DataGridView tulos = Apu.Kentta<DataGridView>(ikkuna, "dgwTulos");
            Assert.Equal(new[] { "Aino", "Eero", "Helmi" }, tulos.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
            Assert.StartsWith("Rivejä haettu: 3 kpl.\nSuoritusaika: ", viesti);
            // A query selects the first tab (the grid); the modification test below expects tab 1
            // after changes.
            Assert.Equal(0, Apu.Kentta<TabControl>(ikkuna, "tabTulos").SelectedIndex);
            // Sarakkeen nimen osa (last_update) ei tee kyselystä muutosta.
            Assert.StartsWith("Rivejä haettu: 3 kpl.", Suorita("SELECT id AS last_update FROM omasql_henkilo"));
        }

        [Fact]
        public void Suorita_LisaysMuutosJaPoisto_KertovatRivimaarat()
        {
            Assert.StartsWith("Rivejä lisätty 2 kpl.\n", Suorita("INSERT INTO omasql_osasto VALUES (3, 'Huolto'), (4, 'Talous')"));
            Assert.StartsWith("Rivejä muutettu 3 kpl.\n", Suorita("UPDATE omasql_henkilo SET osasto = 3"));
            Assert.StartsWith("Rivejä poistettu 1 kpl.\n", Suorita("DELETE FROM omasql_osasto WHERE id = 4"));
            // An alias that looks like a keyword does not stop the UPDATE from being counted as a
            // change.
            Assert.StartsWith("Rivejä muutettu 3 kpl.\n", Suorita("UPDATE omasql_henkilo AS inserted_rivi SET osasto = 1"));
            Assert.Equal(1, Apu.Kentta<TabControl>(ikkuna, "tabTulos").SelectedIndex);
        }

        [Fact]
        public void Suorita_Virhe_NakyyPunaisena_IlmanIkkunaaIlmoitus()
        {
            Assert.StartsWith("SQL-lausetta ei voitu suorittaa.\nVirheilmoitus: relation \"omasql_puuttuu\" does not exist",
                              Suorita("SELECT * FROM omasql_puuttuu"));
            Assert.Equal(Color.Red, Apu.Kentta<RichTextBox>(ikkuna, "rtxtViesti").ForeColor);
            Assert.StartsWith("Rivejä haettu: 1 kpl.", Suorita("SELECT 1"));
            // A successful statement sets the message colour back to black after an error.
            Assert.Equal(Color.Black, Apu.Kentta<RichTextBox>(ikkuna, "rtxtViesti").ForeColor);

            ikkuna.Close();
            Func<string> ilmoitus = Apu.Vastaa("SQL-lauseen suoritus", d => Apu.Painike(d, "OK"));
            // After the only SQL window is closed, Execute shows a notice instead of running
            // anything.
            Apu.Kentta<ToolStripButton>(paa, "ExecuteToolStripButton").PerformClick();
            Assert.Equal("Ei aktiivista SQL-ikkunaa!", ilmoitus());
        }

        [Fact]
        public void F5_SuorittaaSqln_ValinnastaVainValitun()
        {
            kysely.Text = "SELECT nimi FROM omasql_osasto";
            Apu.Kutsu(kysely, "OnKeyDown", new KeyEventArgs(Keys.F5));
            Assert.StartsWith("Rivejä haettu: 2 kpl.", Apu.Viesti(ikkuna));

            kysely.Text = "tätä ei ajeta\nSELECT nimi FROM omasql_henkilo";
            // Only the selected second line runs (3 rows from omasql_henkilo); the unselected
            // first line is not valid SQL and would give an error if it were executed.
            kysely.Select(kysely.Text.IndexOf("SELECT"), "SELECT nimi FROM omasql_henkilo".Length);
            Apu.Kutsu(kysely, "OnKeyDown", new KeyEventArgs(Keys.F5));
            Assert.StartsWith("Rivejä haettu: 3 kpl.", Apu.Viesti(ikkuna));
        }

        [Fact]
        public void Suoritusaika_KattaaLauseenSuorituksen()
        {
            Assert.True(Suoritusaika(Suorita("SELECT pg_sleep(0.3)")) >= 0.3);
            // The sleep also runs inside the DELETE's subquery (which matches no row, since no id
            // is 0), so the measured time must cover the statement's execution for both queries
            // and non-queries.
            Assert.True(Suoritusaika(Suorita("DELETE FROM omasql_henkilo WHERE id = (SELECT 0 FROM pg_sleep(0.3))")) >= 0.3);
        }

        [Fact]
        public void Rakennetiedot_TaulutAvaimetNakymatJaPiilotus()
        {
            TreeView puu = Rakenne(1);
            Assert.True(puu.Visible);
            Assert.Equal(new[] { "Taulut" }, puu.Nodes.Cast<TreeNode>().Select(n => n.Text));
            TreeNode henkilo = Solmu(puu.Nodes[0], "omasql_henkilo");
            // Columns list their type and NOT NULL, followed by the primary key and the foreign
            // key with the table it references.
            Assert.Equal(new[] { "id (integer, NOT NULL)", "nimi (character varying)", "osasto (integer)", "PERUSAVAIN (id)", "VIITEAVAIN (id) -> omasql_osasto" },
                         Lapset(henkilo));

            puu = Rakenne(2);
            Assert.Equal(new[] { "Taulut", "Näkymät" }, puu.Nodes.Cast<TreeNode>().Select(n => n.Text));
            TreeNode nakyma = Solmu(puu.Nodes[1], "omasql_nakyma");
            Assert.Equal("nimi (character varying)", nakyma.Nodes[0].Text);
            Assert.Contains("FROM omasql_henkilo", nakyma.Nodes[1].Text);

            puu = Rakenne(0);
            Assert.False(puu.Visible);
            Assert.Empty(puu.Nodes);
        }

        [Fact]
        public void Pudotus_LisaaSarakkeenNimen_AvaimestaJaJuurestaEiMitaan()
        {
            TreeNode henkilo = Solmu(Rakenne(1).Nodes[0], "omasql_henkilo");
            kysely.Text = "SELECT  FROM omasql_henkilo";
            foreach (string teksti in new[] { henkilo.Nodes[1].Text, "PERUSAVAIN (id)", "VIITEAVAIN (id) -> omasql_osasto", "Taulut" })
            {
                kysely.Select(7, 0);
                // Each drop is made at index 7, between "SELECT " and " FROM". Only the column
                // node inserts "nimi", without its type; the key nodes and the root insert
                // nothing, which leaves the two spaces.
                Apu.Kutsu(kysely, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.Text, teksti), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            }
            Assert.Equal("SELECT nimi  FROM omasql_henkilo", kysely.Text.TrimEnd('\n'));
        }

        [Fact]
        public void Raahaus_KuljettaaHiirenAlla_OlevanSolmun()
        {
            TreeView puu = Rakenne(1);
            TreeNode sarake = Solmu(puu.Nodes[0], "omasql_henkilo").Nodes[1];
            // The root is selected on purpose, so that the test shows the dragged text comes from
            // the node under the mouse and not from the selected one.
            puu.SelectedNode = puu.Nodes[0];
            sarake.EnsureVisible();
            Application.DoEvents();

            // Monon X11-raahauksessa pudotuskohde saa tiedon vasta, kun hiiri liikkuu: xdotool
            // siirtää osoittimen solmun päälle, puun oma DragEnter lukee raahatun tekstin ja
            // QueryContinueDrag lopettaa raahauksen.
            string raahattu = null;
            puu.AllowDrop = true;
            puu.DragEnter += (s, e) => raahattu = (string)e.Data.GetData(DataFormats.Text);
            puu.QueryContinueDrag += (s, e) => e.Action = DragAction.Cancel;
            Rectangle alue = sarake.Bounds;
            Point ruutu = puu.PointToScreen(new Point(alue.X + 2, alue.Y + 2));
            bool valmis = false;
            new System.Threading.Thread(() =>
            {
                for (int i = 0; i < 20 && !valmis; i++)
                {
                    System.Threading.Thread.Sleep(300);
                    // Moving one pixel back and forth (i % 2) every 300 ms, for at most about 6 s,
                    // keeps motion events arriving while the drag runs.
                    System.Diagnostics.Process.Start("xdotool", "mousemove " + (ruutu.X + i % 2) + " " + ruutu.Y).WaitForExit();
                }
            }).Start();
            Apu.Kutsu(puu, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, alue.X + 2, alue.Y + 2, 0));
            // valmis is only set after OnMouseDown returns, so the mouse keeps moving until the
            // drag has been cancelled.
            valmis = true;

            Assert.Equal(sarake.Text, raahattu);
        }
    }
}
