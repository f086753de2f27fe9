/*
 * Reflection helpers that let the tests reach into the forms the way a user would. Kentta and
 * Kutsu reach private fields and protected methods. AvaaPaaikkuna and UusiIkkuna open the main
 * window and SQL windows and pump messages so the forms are laid out before anything reads them.
 * Vastaa answers a modal dialog from a timer, because a modal dialog blocks the test thread inside
 * its own message loop. Test parallelization is turned off for the whole assembly because every
 * test shares Application.OpenForms, the clipboard and one Settings.Default.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OmaSQL.Tests
{
    /// <summary>
    /// Testien apu: lomakkeiden yksityiset kentät, suojatut tapahtumametodit ja modaalisiin
    /// ikkunoihin (Mono: MessageBoxForm ja tiedostodialogi) vastaaminen ajastimesta.
    /// </summary>
    static class Apu
    {
        const BindingFlags Kaikki = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// GetField only looks at the object's runtime type, so a private field declared in a base
        /// class is not found; a missing field then fails with a NullReferenceException rather than
        /// a clear message.
        /// </summary>
        public static T Kentta<T>(object olio, string nimi)
        {
            return (T)olio.GetType().GetField(nimi, Kaikki).GetValue(olio);
        }

        /// <summary>
        /// The loop walks up the base types with DeclaredOnly, so protected handlers declared in
        /// Control, such as OnKeyDown or WndProc, are found from a derived instance. If no type
        /// declares the name, tyyppi becomes null and the next GetMethod throws.
        /// </summary>
        public static void Kutsu(object olio, string metodi, params object[] parametrit)
        {
            Type tyyppi = olio.GetType();
            MethodInfo m = null;
            while (m == null)
            {
                m = tyyppi.GetMethod(metodi, Kaikki | BindingFlags.DeclaredOnly);
                tyyppi = tyyppi.BaseType;
            }
            m.Invoke(olio, parametrit);
        }

        public static OmaSQLParent AvaaPaaikkuna()
        {
            OmaSQLParent paa = new OmaSQLParent();
            paa.Show();
            Application.DoEvents();
            return paa;
        }

        public static OmaSQLChild UusiIkkuna(OmaSQLParent paa)
        {
            Kentta<ToolStripButton>(paa, "newToolStripButton").PerformClick();
            Application.DoEvents();
            return (OmaSQLChild)paa.ActiveMdiChild;
        }

        public static OmaRichTextBox Kysely(OmaSQLChild ikkuna)
        {
            return Kentta<OmaRichTextBox>(ikkuna, "rtxtKysely");
        }

        public static string Viesti(OmaSQLChild ikkuna)
        {
            return Kentta<RichTextBox>(ikkuna, "rtxtViesti").Text;
        }

        /// <summary>
        /// Vastaa seuraavaksi avautuvaan modaaliseen ikkunaan, jonka otsikko on annettu. Palauttaa
        /// funktion, joka kertoo ikkunan viestin (Monon MessageBoxFormin msgbox_text), tai tyhjän,
        /// jos ikkunaa ei avautunut.
        /// </summary>
        public static Func<string> Vastaa(string otsikko, Action<Form> vastaus)
        {
            string nahty = "";
            // A Windows Forms timer ticks through the message loop, so it keeps firing inside the
            // modal dialog's own loop while the test thread is blocked in PerformClick; it polls
            // every 100 ms and stops at the first match.
            Timer ajastin = new Timer { Interval = 100 };
            ajastin.Tick += (s, e) =>
            {
                Form dialogi = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Text == otsikko);
                if (dialogi == null)
                    return;
                ajastin.Stop();
                FieldInfo teksti = dialogi.GetType().GetField("msgbox_text", Kaikki);
                nahty = teksti == null ? dialogi.Text : (string)teksti.GetValue(dialogi);
                vastaus(dialogi);
            };
            ajastin.Start();
            // Calling the returned function also stops the timer, so a dialog that never appeared
            // does not leave a poller running into the next step; it returns "" in that case.
            return () => { ajastin.Stop(); return nahty; };
        }

        public static void Painike(Form dialogi, string teksti)
        {
            dialogi.Controls.OfType<Button>().First(b => b.Text == teksti).PerformClick();
        }

        /// <summary>
        /// Monon tiedostodialogissa tiedoston nimi kirjoitetaan muokattavaan ComboBoxiin ja
        /// hyväksytään oletuspainikkeella.
        /// </summary>
        public static void ValitseTiedosto(Form dialogi, string polku)
        {
            // The exact-type check skips ComboBox subclasses, and the DropDown style picks the
            // editable name box.
            dialogi.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = polku;
            ((Button)dialogi.AcceptButton).PerformClick();
        }
    }
}
