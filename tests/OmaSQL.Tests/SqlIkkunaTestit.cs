/*
 * Editor tests for a single SQL window. Through the query box (an OmaRichTextBox) they cover
 * inserting SQL templates, syntax colouring while typing, font zoom with Ctrl and plus or minus,
 * the context menu's clipboard commands, and the confirmation asked before pasting over a
 * selection. xUnit builds a new instance for each test, so every test gets a fresh main window and
 * SQL window from the field initializer and constructor, and Dispose closes them.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace OmaSQL.Tests
{
    public class SqlIkkunaTestit : IDisposable
    {
        readonly OmaSQLParent paa = Apu.AvaaPaaikkuna();
        readonly OmaSQLChild ikkuna;
        readonly OmaRichTextBox kysely;

        public SqlIkkunaTestit()
        {
            ikkuna = Apu.UusiIkkuna(paa);
            kysely = Apu.Kysely(ikkuna);
        }

        public void Dispose()
        {
            paa.Dispose();
        }

        /// <summary>
        /// Reading a colour moves the selection to that one character, so call it only after the
        /// test has finished relying on the caret.
        /// </summary>
        Color Vari(int kohta)
        {
            kysely.Select(kohta, 1);
            return kysely.SelectionColor;
        }

        void Valikko(string nimi)
        {
            Apu.Kentta<ToolStripMenuItem>(ikkuna, nimi).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void ValmisSqlTeksti_LisataanKohdistimeenVaritettyna()
        {
            kysely.Text = "alku loppu";
            kysely.Select(5, 0);
            Valikko("lisäysToolStripMenuItem");
            // Trailing newlines are trimmed before comparing, so the check does not depend on
            // whether the box keeps a final line break; the template goes in at the caret (index
            // 5), between "alku " and "loppu".
            Assert.Equal("alku INSERT INTO taulu (sarake1, sarake2, ...)\nVALUES (arvo1, arvo2, ...)loppu", kysely.Text.TrimEnd('\n'));
            Assert.Equal(Color.Red, Vari(kysely.Text.IndexOf("INSERT")));
            Assert.Equal(Color.Red, Vari(kysely.Text.IndexOf("VALUES")));
            Assert.Equal(Color.Black, Vari(kysely.Text.IndexOf("taulu")));
        }

        [Fact]
        public void Kirjoitus_VarittaaKirjoitettavanRivin()
        {
            // Jokainen merkki tulee WM_CHAR-viestinä, kuten näppäimistöltä.
            foreach (char merkki in "select a\rfrom t where")
                Apu.Kutsu(kysely, "WndProc", Message.Create(kysely.Handle, 0x0102, (IntPtr)merkki, IntPtr.Zero));
            // The '\r' sent as a character comes out as '\n' in Text. The indexes check "select
            // a\nfrom t where": 0 is 's' of select (blue), 7 is 'a' (black), 9 is 'f' of from
            // (blue), 14 is 't' (black) and 16 is 'w' of where (blue).
            Assert.Equal("select a\nfrom t where", kysely.Text);
            Assert.Equal(Color.Blue, Vari(0));
            Assert.Equal(Color.Black, Vari(7));
            Assert.Equal(Color.Blue, Vari(9));
            Assert.Equal(Color.Black, Vari(14));
            Assert.Equal(Color.Blue, Vari(16));
        }

        [Fact]
        public void CtrlMiinusJaPlus_MuuttavatFonttiaKahdenPisteenAskelinRajoissa()
        {
            kysely.Text = "SELECT a";
            Func<Keys, float> paina = nappi =>
            {
                Apu.Kutsu(kysely, "OnKeyDown", new KeyEventArgs(Keys.Control | nappi));
                return kysely.Font.Size;
            };
            // A fresh window starts at 14 points, so one Ctrl+minus gives 12.
            Assert.Equal(12f, paina(Keys.Subtract));
            // The steps go 10, 8, 6, and then 6 again: 6 is the lower limit.
            Assert.Equal(new[] { 10f, 8f, 6f, 6f }, new[] { paina(Keys.Subtract), paina(Keys.Subtract), paina(Keys.Subtract), paina(Keys.Subtract) });
            Assert.Equal(8f, paina(Keys.Add));
            for (int i = 0; i < 12; i++)
                paina(Keys.Add);
            // From 8, twelve more presses reach 8 + 12 × 2 = 32, and the extra press stays at 32,
            // the upper limit; the text and its colouring must survive the font changes.
            Assert.Equal(32f, paina(Keys.Add));
            Assert.Equal("SELECT a", kysely.Text.TrimEnd('\n'));
            Assert.Equal(Color.Blue, Vari(0));
        }

        [Fact]
        public void CtrlJaNumeroPlusTaiMiinus_X11Nappaimistolta_EivatKirjoitaMerkkia()
        {
            kysely.Text = "select 1";
            kysely.Focus();
            // xdotool painaa näppäimiä Xvfb-näytöllä, joten ohjelma saa ne X11:n kautta. Ilman
            // ikkunanhallintaa näppäimet menevät osoittimen alla olevaan ikkunaan.
            Point keski = kysely.PointToScreen(new Point(kysely.Width / 2, kysely.Height / 2));
            Func<string, float> paina = nappi =>
            {
                Process.Start("xdotool", "mousemove " + keski.X + " " + keski.Y + " key ctrl+" + nappi).WaitForExit();
                // Pumping messages for about one second (50 × 20 ms) gives the X11 key events time
                // to arrive before the font size is read.
                for (int i = 0; i < 50; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                return kysely.Font.Size;
            };
            Assert.Equal(16f, paina("KP_Add"));
            Assert.Equal(14f, paina("KP_Subtract"));
            // Keypad plus and minus change the size (14 → 16 → 14) but must not type a '+' or '-'
            // into the text.
            Assert.Equal("select 1", kysely.Text.TrimEnd('\n'));
        }

        [Fact]
        public void Kontekstivalikko_LeikkaaKopioiLiittaaJaValitseeKaiken()
        {
            kysely.Text = "SELECT a FROM t";
            kysely.Select(7, 2);
            Valikko("copyContextMenuItem");
            // Select(7, 2) on "SELECT a FROM t" covers "a ".
            Assert.Equal("a ", Clipboard.GetText());

            kysely.Select(0, 7);
            Valikko("cutContextMenuItem");
            Assert.Equal("SELECT ", Clipboard.GetText());
            Assert.Equal("a FROM t", kysely.Text.TrimEnd('\n'));

            kysely.Select(2, 0);
            Valikko("pasteContextMenuItem");
            // Pasting "SELECT " at index 2 of "a FROM t" gives "a SELECT FROM t", and the pasted
            // keyword is coloured like typed text.
            Assert.Equal("a SELECT FROM t", kysely.Text.TrimEnd('\n'));
            Assert.Equal(Color.Blue, Vari(2));

            Valikko("selectAllContextMenuItem");
            Assert.Equal(kysely.Text, kysely.SelectedText);
        }

        [Fact]
        public void Liita_TyhjaltaLeikepoydalta_EiTeeMitaan()
        {
            // Monossa Clipboard.Clear() jättää leikepöydän tyhjäksi kuten ohjelman alussa.
            Clipboard.Clear();
            // This assertion checks the precondition: the clipboard really is empty before paste
            // is tried.
            Assert.Null(Clipboard.GetDataObject());
            kysely.Text = "SELECT a";
            Valikko("pasteContextMenuItem");
            Assert.Equal("SELECT a", kysely.Text);
        }

        [Fact]
        public void LiitosValinnanPaalle_EiLisaaValinnanPerään_KylläKorvaa()
        {
            Clipboard.SetText("XY");
            kysely.Text = "abcdefghij";
            kysely.Select(2, 3);
            Func<string> kysymys = Apu.Vastaa("Leikepöydältä liittäminen", d => Apu.Painike(d, "No"));
            Valikko("pasteContextMenuItem");
            Assert.Equal("Haluatko varmasti liittää valitun tekstin päälle?", kysymys());
            // With "cde" (2, 3) selected, answering No keeps the selection and inserts "XY" after
            // it, at index 5.
            Assert.Equal("abcdeXYfghij", kysely.Text.TrimEnd('\n'));

            kysely.Select(2, 3);
            Apu.Vastaa("Leikepöydältä liittäminen", d => Apu.Painike(d, "Yes"));
            Valikko("pasteContextMenuItem");
            // The same range (2, 3) is "cde" again in "abcdeXYfghij"; answering Yes replaces it,
            // giving "ab" + "XY" + "XYfghij".
            Assert.Equal("abXYXYfghij", kysely.Text.TrimEnd('\n'));
        }
    }
}
