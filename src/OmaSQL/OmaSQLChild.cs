/*
 * Provides an SQL editor window that colours SQL words as the user types, inserts ready-made SQL
 * templates from a context menu, accepts dragged text, and shows the results and messages that the
 * parent form hands back. The parent reads the query through Sql and reports back through
 * AsetaSidonta, AsetaViesti or AsetaVirheviesti, while F5 in the editor asks the parent to run the
 * query. Colouring always splits text with the same delimiter regex and picks a colour per token
 * in AsetaVari. AsetaKysely rebuilds the whole editor, while the TextChanged handler recolours
 * only the line around the caret. During that recolouring the static OmaRichTextBox._Paint flag is
 * switched off and back on.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Collections;
using System.Data;


namespace OmaSQL
{
    public partial class OmaSQLChild : Form
    {
        /// <summary>
        /// These controls are created and laid out in InitializeComponent: rtxtKysely is the
        /// editor, dgwTulos on tab 0 shows result rows, and rtxtViesti on tab 1 shows counts,
        /// timings and errors.
        /// </summary>
        private SplitContainer splitContainer1;
        private OmaRichTextBox rtxtKysely;
        private TabControl tabTulos;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DataGridView dgwTulos;
        private RichTextBox rtxtViesti;
        private ContextMenuStrip contextMenuSQL;
        private ToolStripMenuItem cutContextMenuItem;
        private ToolStripMenuItem copyContextMenuItem;
        private ToolStripMenuItem pasteContextMenuItem;
        private ToolStripMenuItem selectAllContextMenuItem;
        private ToolStripMenuItem liitäValmistekstiToolStripMenuItem;
        private ToolStripMenuItem kyselyToolStripMenuItem;
        private ToolStripMenuItem lisäysToolStripMenuItem;
        private ToolStripMenuItem päivitysToolStripMenuItem;
        private ToolStripMenuItem poistoToolStripMenuItem;
        private ToolStripMenuItem yksinkertainenToolStripMenuItem;
        private ToolStripMenuItem ryhmittelyToolStripMenuItem;
        private ToolStripMenuItem liitosToolStripMenuItem;
        private ToolStripMenuItem thetaliitosToolStripMenuItem;
        private ToolStripMenuItem ulkoinenLiitosToolStripMenuItem;
        private ToolStripMenuItem vasenToolStripMenuItem;
        private ToolStripMenuItem oikeaToolStripMenuItem;
        private ToolStripMenuItem täydellinenToolStripMenuItem;
        private ToolStripMenuItem luonnollinenLiitosToolStripMenuItem;
        private ToolStripMenuItem ristiliitosToolStripMenuItem;
        private ToolStripMenuItem alikyselyToolStripMenuItem;
        private ToolStripMenuItem tavallinenToolStripMenuItem;
        private ToolStripMenuItem kytkettyToolStripMenuItem;
        private ToolStripMenuItem iNalikyselyToolStripMenuItem;
        private ToolStripMenuItem eXISTSalikyselyToolStripMenuItem;
        private ToolStripMenuItem aNYalikyselyToolStripMenuItem;
        private ToolStripMenuItem aLLalikyselyToolStripMenuItem;
        private ToolStripMenuItem perusToolStripMenuItem;
        private ToolStripMenuItem taulunLiitosItseensäToolStripMenuItem;
        private ToolStripMenuItem sisäkkäisetLiitoksetToolStripMenuItem;
        private ToolStripMenuItem yhdistelykyselyToolStripMenuItem;
        private ToolStripMenuItem yhdisteToolStripMenuItem;
        private ToolStripMenuItem leikkausToolStripMenuItem;
        private ToolStripMenuItem erotusToolStripMenuItem;
        private ToolStripMenuItem lajittelutoolStripMenuItem;

        /// <summary>
        /// The drag-and-drop handlers are not wired here; OmaSQLChild_Load adds them depending on
        /// the database type setting.
        /// </summary>
        public OmaSQLChild()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the text the parent should run: the selection if there is one, otherwise the
        /// whole editor text.
        /// </summary>
        public string Sql
        {
            get
            {
                // For example, with "SELECT 1\nSELECT 2" in the editor and only "SELECT 2"
                // selected, just "SELECT 2" is returned.
                if (rtxtKysely.SelectedText.Length > 0)
                    return rtxtKysely.SelectedText;
                else
                    return rtxtKysely.Text;
            }
        }

        /// <summary>
        /// Clears the editor and re-adds each line through ParsiRivi, so every line ends with '\n'.
        /// The foreach casts each element to string, so a non-string element throws
        /// InvalidCastException.
        /// </summary>
        public void AsetaKysely(ArrayList rivit)
        {
            rtxtKysely.Text = "";
            foreach(string rivi in rivit)
            {
                ParsiRivi(rivi);
            }
        }

        /// <summary>
        /// Array overload used by the font-size keys and VarjaaUudelleen with rtxtKysely.Lines. The
        /// rebuilt text always ends with one '\n' after the last line.
        /// </summary>
        public void AsetaKysely(string[] rivit)
        {
            rtxtKysely.Text = "";
            foreach(string rivi in rivit)
            {
                ParsiRivi(rivi);
            }
        }

        /// <summary>
        /// alku is the start time recorded by the caller, so the time shown covers everything from
        /// that moment until the table is bound here.
        /// </summary>
        public void AsetaSidonta(DataTable dt, DateTime alku)
        {
            // Mitataan suoritusaika
            TimeSpan suorAika = DateTime.Now - alku;

            // Asetetaan tulos dgwTulos-taulukkoon, ja säädetään
            // sarakkeiden leveydet automaattisiksi
            dgwTulos.DataSource = null;
            // Setting DataSource to null first drops the previous binding before the new table is
            // attached.
            dgwTulos.DataSource = dt;
            // Resizing runs after binding, because the columns exist only once the table is bound.
            dgwTulos.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

            // Asetetaan SortMode -ominaisuus NotSortable:ksi
            // jokaiselle sarakkeelle
            foreach (DataGridViewColumn dgvc in dgwTulos.Columns)
            {
                // Disables header-click sorting on every column of the new result.
                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Asetetaan viesti
            rtxtViesti.ForeColor = Color.Black;
            // The elapsed milliseconds are converted to seconds with three decimals; for example,
            // 1500 ms gives "Suoritusaika: 1.500 sek.".
            rtxtViesti.Text = "Rivejä haettu: " + dt.Rows.Count + " kpl.\n"
                            + "Suoritusaika: " + String.Format("{0:######0.000}",
                              (suorAika.TotalMilliseconds/1000.0))
                            + " sek.\n";
            // Tab 0 holds the grid, so a successful query brings the rows into view.
            tabTulos.SelectedIndex = 0;
        }

        /// <summary>
        /// For statements that return a row count rather than rows; operaatio is put straight into
        /// the sentence between "Rivejä" and the count. It switches to tab 1, the message tab.
        /// </summary>
        public void AsetaViesti(int riviLkm, DateTime alku, string operaatio)
        {
            // Mitataan suoritusaika
            TimeSpan suorAika = DateTime.Now - alku;

            // Asetetaan viesti
            rtxtViesti.ForeColor = Color.Black;
            rtxtViesti.Text = "Rivejä " + operaatio + " " + riviLkm + " kpl.\n"
                            + "Suoritusaika: " + String.Format("{0:######0.000}",
                              (suorAika.TotalMilliseconds/1000.0))
                            + " sek.\n";
            tabTulos.SelectedIndex = 1;
        }

        /// <summary>
        /// Error text is shown in red on the message tab; the next AsetaSidonta or AsetaViesti call
        /// sets the colour back to black.
        /// </summary>
        public void AsetaVirheviesti(string viesti)
        {
            rtxtViesti.ForeColor = Color.Red;
            rtxtViesti.Text = viesti;
            tabTulos.SelectedIndex = 1;
        }

        /// <summary>
        /// F5 relies on ParentForm being an OmaSQLParent, since the cast fails for any other
        /// parent. Ctrl with the keypad minus or plus changes the editor font by 2 points.
        /// </summary>
        private void rtxtKysely_KeyDown(object sender, KeyEventArgs e)
        {
            // Jos painettu "pikanäppäintä" F5 -- suoritetaan SQL-haku
            if (e.KeyCode == Keys.F5)
                ((OmaSQLParent)this.ParentForm).SuoritaSQL();

            // Jos Ctrl painettu pohjaan
            if (e.Control == true)
            {
                // Jos painettu Ctrl-näppäin ja numeronäppäimistön "-" -merkkiä, niin
                // pienennetään fontin kokoa
                if (e.KeyCode == Keys.Subtract)
                {
                    // Suppressing the key press keeps the '-' character out of the text.
                    e.SuppressKeyPress = true;
                    // Starting from the designer's 14 pt, sizes step 14, 12, 10, 8, 6, and at 6
                    // the check fails, so 6 is the smallest size.
                    if (rtxtKysely.Font.Size > 6)
                    {
                        rtxtKysely.Font = new Font(rtxtKysely.Font.FontFamily, rtxtKysely.Font.Size - 2);
                        // Jos rtxtKysely-taulukossa ei ole vielä tekstiä,
                        // ei sitä tarvitse päivittää
                        if (rtxtKysely.Text.Length > 0)
                        {
                            // Poistetaan viimeinen rivinvaihto taulukosta
                            if (rtxtKysely.Text[rtxtKysely.Text.Length - 1] == '\n')
                                rtxtKysely.Text = rtxtKysely.Text.TrimEnd('\n');
                            // The text is rebuilt through AsetaKysely so every token is coloured
                            // again. Trailing '\n' characters are trimmed first because ParsiRivi
                            // adds one after every line, which would otherwise add an empty line.
                            AsetaKysely(rtxtKysely.Lines);
                        }
                    }
                }
                // Jos painettu Ctrl-näppäin ja numeronäppäimistön "+" -merkkiä, niin
                // suurennetaan fontin kokoa
                else if (e.KeyCode == Keys.Add)
                {
                    // Suppressing the key press keeps the '+' character out of the text.
                    e.SuppressKeyPress = true;
                    // From 14 pt the sizes step up by 2 until 32, where the check fails, so the
                    // size stays between 6 and 32.
                    if (rtxtKysely.Font.Size < 32)
                    {
                        rtxtKysely.Font = new Font(rtxtKysely.Font.FontFamily, rtxtKysely.Font.Size + 2);
                        // Jos rtxtKysely-taulukossa ei ole vielä tekstiä,
                        // ei sitä tarvitse päivittää
                        if (rtxtKysely.Text.Length > 0)
                        {
                            // Poistetaan viimeinen rivinvaihto taulukosta
                            if (rtxtKysely.Text[rtxtKysely.Text.Length - 1] == '\n')
                                rtxtKysely.Text = rtxtKysely.Text.TrimEnd('\n');
                            // Same rebuild as for the smaller font, so the colours survive the
                            // font change.
                            AsetaKysely(rtxtKysely.Lines);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps one token from the delimiter split to a colour: blue for query clauses, goldenrod
        /// for join, predicate and set-operator words, magenta for functions, red for data-changing
        /// and transaction words, and black for anything else, including empty strings.
        /// </summary>
        private Color AsetaVari(string str)
        {
            Color ret = Color.Black;
            // ToUpper makes the match case-insensitive, so "select" and "Select" are both blue.
            switch (str.ToUpper())
            {
                case "SELECT":
                case "FROM":
                case "WHERE":
                case "GROUP":
                case "BY":
                case "HAVING":
                case "ORDER":
                case "ASC":
                // Commas are not delimiters, so "ASC," in "ORDER BY a ASC, b" arrives as one token
                // and needs its own case.
                case "ASC,":
                case "DESC":
                case "DESC,":
                case "DISTINCT":
                case "UNION":
                case "AS":
                    ret = Color.Blue;
                    break;
                case "JOIN":
                case "ON":
                case "CROSS":
                case "LEFT":
                case "RIGHT":
                case "FULL":
                case "OUTER":
                case "INNER":
                case "ALL":
                case "ANY":
                // Comparison operators are not delimiters either, so "x >ALL (" yields the token
                // ">ALL"; "> ALL" with a space yields "ALL", which the plain case covers.
                case ">ALL":
                case ">ANY":
                case "<ALL":
                case "<ANY":
                case "=ALL":
                case "=ANY":
                case "EXISTS":
                case "NOT":
                case "AND":
                case "OR":
                case "BETWEEN":
                case "IS":
                case "NULL":
                case "LIKE":
                case "IN":
                case "CASE":
                case "END":
                case "WHEN":
                case "THEN":
                case "ELSE":
                case "ESCAPE":
                case "TOP":
                case "WITH":
                case "TIES":
                case "PERCENT":
                case "INTERSECT":
                case "EXCEPT":
                    ret = Color.Goldenrod;
                    break;
                case "SUM":
                case "AVG":
                case "COUNT":
                case "MIN":
                case "MAX":
                case "ASCII":
                case "CHAR":
                case "CHARINDEX":
                case "LEN":
                case "LOWER":
                case "LTRIM":
                case "NCHAR":
                case "REPLACE":
                case "REPLICATE":
                case "REVERSE":
                case "RTRIM":
                case "SPACE":
                case "STR":
                case "SUBSTRING":
                case "UNICODE":
                case "UPPER":
                case "ABS":
                case "ASIN":
                case "ACOS":
                case "ATAN":
                case "CEILING":
                case "COS":
                case "DEGREES":
                case "EXP":
                case "FLOOR":
                case "LOG":
                case "LOG10":
                case "PI":
                case "POWER":
                case "ROUND":
                case "SIGN":
                case "SIN":
                case "SQRT":
                case "SQUARE":
                case "TAN":
                case "CONVERT":
                case "CURRENT_TIMESTAMP":
                case "DATEADD":
                case "DATEDIFF":
                case "DATENAME":
                case "DAY":
                case "GETDATE":
                case "GETUTCDATE":
                case "MONTH":
                case "YEAR":
				case "CAST":
				case "COALESCE":
				case "CURRENT_USER":
				case "DATALENGTH":
				case "ISNULL":
				case "NULLIF":
				case "USER_NAME":
                    ret = Color.Magenta;
                    break;
				case "INSERT":
				case "INTO":
				case "VALUES":
				case "UPDATE":
				case "SET":
				case "DELETE":
				case "BEGIN":
				case "TRAN":
				case "TRANSACTION":
				case "COMMIT":
				case "ROLLBACK":
                    ret = Color.Red;
                    break;
                default:
                    ret = Color.Black;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Appends one line to the editor at the caret, coloured token by token, and ends it with
        /// '\n'. The caret moves past each inserted piece, so successive calls build the text in
        /// order.
        /// </summary>
        private void ParsiRivi(string rivi)
        {
            // Luodaan regex-olio erotinmerkkejä varten
            Regex regex;
            // The capture group makes Regex.Split keep the delimiters as separate elements, so the
            // parts joined back together give exactly the original line; "SUM(x);" splits to
            // "SUM", "(", "x", ")", "", ";", "".
            regex = new Regex(@"([ \t{}();])");

            string[] osat = regex.Split(rivi);

            foreach(string sana in osat)
            {
                // The colour is set on the empty selection first, so the text inserted next takes
                // that colour.
                rtxtKysely.SelectionColor = AsetaVari(sana);
                rtxtKysely.SelectedText = sana;
            }

            // The newline is inserted after the last token, so AsetaKysely always leaves a
            // trailing '\n'.
            rtxtKysely.SelectedText = "\n";

        }

        /// <summary>
        /// Recolours only the line containing the caret after each edit. It finds the line bounds
        /// around SelectionStart, re-splits that line and colours each part in place, then restores
        /// the user's selection.
        /// </summary>
        private void rtxtKysely_TextChanged(object sender, EventArgs e)
        {
            int alku = 0;
            int loppu = 0;

            // Jos kirjoitetaan ensimmäistä kertaa rtxtKysely-taulukkoon, ei
            // regex-olion tarvita
            if (rtxtKysely.Text.Length > 0)
            {
                // Paint-ominaisuus pois päältä
                OmaRichTextBox._Paint = false;

                // Walks back from the character before the caret to the previous '\n' and starts
                // the line just after it. If the loop reaches 0, the line starts at 0.
                alku = rtxtKysely.SelectionStart - 1;
                for (; alku > 0; alku--)
                {
                    if (rtxtKysely.Text[alku] == '\n')
                    {
                        alku++;
                        break;
                    }
                }

                // Walks forward from the caret to the next '\n' or the end of the text; loppu ends
                // up excluding the newline. For "ab\ncd" with the caret at 5, alku becomes 3 and
                // loppu 5, giving the line "cd".
                loppu = rtxtKysely.SelectionStart;
                for (; loppu < rtxtKysely.Text.Length; loppu++)
                {
                    if (rtxtKysely.Text[loppu] == '\n')
                    {
                        break;
                    }
                }

                // With the caret at position 0, alku is -1 and nothing is recoloured.
                if (alku >= 0)
                {
                    string osa = rtxtKysely.Text.Substring(alku, loppu-alku);
                    int valinnanAlku = rtxtKysely.SelectionStart;
                    int valinnanPituus = rtxtKysely.SelectionLength;

                    // Luodaan regex-olio erotinmerkkejä varten
                    Regex regex;
                    regex = new Regex(@"([ \t{}();])");
                    string[] osat = regex.Split(osa);

                    // Otetaan "mukaan" valittu alue, että
                    // sen värintaus ei unohdu
                    int ind = alku;

                    // Each part is selected by its offset and length and then coloured. This works
                    // because the split keeps the delimiters, so the running offset ind stays
                    // aligned with the text.
                    foreach (string sana in osat)
                    {
                        rtxtKysely.SelectionStart = ind;
                        rtxtKysely.SelectionLength = sana.Length;

                        rtxtKysely.SelectionColor = AsetaVari(sana);
                        ind = ind + sana.Length;
                    }

                    // Restores the caret and selection saved before recolouring, so typing
                    // continues where it was.
                    rtxtKysely.SelectionStart = valinnanAlku;
                    rtxtKysely.SelectionLength = valinnanPituus;
                }

                // Attribuutti takaisin päälle
                OmaRichTextBox._Paint = true;
            }
        }

        /// <summary>
        /// Cut and Copy act only when something is selected, so an empty selection leaves the
        /// clipboard as it was.
        /// </summary>
        private void cutContextMenuItem_Click(object sender, EventArgs e)
        {
            if (rtxtKysely.SelectedText.Length > 0)
                rtxtKysely.Cut();
        }

        private void copyContextMenuItem_Click(object sender, EventArgs e)
        {
            if (rtxtKysely.SelectedText.Length > 0)
                rtxtKysely.Copy();
        }

        /// <summary>
        /// Pastes only when the clipboard offers plain text. The ?. makes a null data object count
        /// as "no text".
        /// </summary>
        private void pasteContextMenuItem_Click(object sender, EventArgs e)
        {
            // Sallitaan paste-operaatio vain tekstitiedostoille (MS-Wordin kaltaiset ärsyttävät...)
            if (Clipboard.GetDataObject()?.GetDataPresent(DataFormats.Text) == true)
            {
                // If the user answers No, the selection collapses to its end, so the paste is
                // inserted after the selected text instead of replacing it.
                if (rtxtKysely.SelectionLength > 0)
                {
                    // Kysytään varmistusta
                    if (MessageBox.Show("Haluatko varmasti liittää valitun tekstin päälle?",
                                        "Leikepöydältä liittäminen",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.No)
                        rtxtKysely.Select(rtxtKysely.SelectionStart + rtxtKysely.SelectionLength, 0);
                }

                // After the paste, the whole editor is rebuilt so the pasted text is coloured like
                // typed text.
                rtxtKysely.Paste();

                // Värjätään rtxtKysely oikein
                VarjaaUudelleen();
            }
        }

        private void selectAllContextMenuItem_Click(object sender, EventArgs e)
        {
            rtxtKysely.SelectAll();
        }

        /// <summary>
        /// Inserts teksti at the caret by rebuilding Text. Any selected text is kept rather than
        /// replaced, and setting Text drops the existing colours, so VarjaaUudelleen recolours
        /// everything. After the rebuild the caret sits at the end of the editor.
        /// </summary>
        private void LisaaTeksti(string teksti)
        {
            int ind = rtxtKysely.SelectionStart;
            // The '\n' characters inside a template become separate lines, which the rebuild then
            // colours one by one.
            rtxtKysely.Text = rtxtKysely.Text.Substring(0, ind) +
                              teksti + rtxtKysely.Text.Substring(ind);
            VarjaaUudelleen();
        }

        /// <summary>
        /// Rebuilds the whole text so every line is coloured. ParsiRivi ends every line with '\n',
        /// so one trailing '\n' is dropped first, or each rebuild would add an empty line at the end.
        /// </summary>
        private void VarjaaUudelleen()
        {
            if (rtxtKysely.Text.EndsWith("\n"))
                rtxtKysely.Text = rtxtKysely.Text.Substring(0, rtxtKysely.Text.Length - 1);
            AsetaKysely(rtxtKysely.Lines);
        }

        private void lisäysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Templates use placeholder names; only the SQL words in them get colours, so INSERT,
            // INTO and VALUES come out red and the placeholders black.
            string str = "INSERT INTO taulu (sarake1, sarake2, ...)\n"
                        +"VALUES (arvo1, arvo2, ...)";
            LisaaTeksti(str);
        }

        private void päivitysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "UPDATE taulu\n"
                        +"SET sarake1 = arvo1, sarake2 = arvo2, ...\n"
                        +"WHERE sarakeN = arvoN";
            LisaaTeksti(str);
        }

        private void poistoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "DELETE FROM taulu\n"
                        +"WHERE sarakeN = arvoN";
            LisaaTeksti(str);
        }

        private void yksinkertainenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT lauseke1, lauseke2, ...\n"
                        +"FROM taulu\n"
                        +"WHERE sarakeN = arvoN";
            LisaaTeksti(str);
        }

        private void ryhmittelyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT sarake1, SUM(lauseke1), ...\n"
                        +"FROM taulu\n"
                        +"WHERE sarakeN = arvoN\n"
                        +"GROUP BY sarake1";
            LisaaTeksti(str);
        }

        private void vasenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT A.lauseke1, B.lauseke1, ...\n"
                        +"FROM taulu1 A LEFT JOIN taulu2 B ON A.sarakeX = B.sarakeY";
            LisaaTeksti(str);
        }

        private void oikeaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT A.lauseke1, B.lauseke1, ...\n"
                        +"FROM taulu1 A RIGHT JOIN taulu2 B ON A.sarakeX = B.sarakeY";
            LisaaTeksti(str);
        }

        private void täydellinenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT A.lauseke1, B.lauseke1, ...\n"
                        +"FROM taulu1 A FULL JOIN taulu2 B ON A.sarakeX = B.sarakeY";
            LisaaTeksti(str);
        }

        private void luonnollinenLiitosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // NATURAL is not in AsetaVari's lists, so in this template it stays black while JOIN
            // turns goldenrod.
            string str = "SELECT A.lauseke1, B.lauseke1, ...\n"
                        +"FROM taulu1 A NATURAL JOIN taulu2 B";
            LisaaTeksti(str);
        }

        private void ristiliitosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT A.lauseke1, B.lauseke1, ...\n"
                        +"FROM taulu1 A CROSS JOIN taulu2 B";
            LisaaTeksti(str);
        }

        private void perusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT A.lauseke1, B.lauseke1, ...\n"
                        +"FROM taulu1 A JOIN taulu2 B ON A.sarakeX = B.sarakeY";
            LisaaTeksti(str);
        }

        private void taulunLiitosItseensäToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT A.lauseke1, B.lauseke1, ...\n"
                        +"FROM taulu A JOIN taulu B ON A.sarakeX = B.sarakeY";
            LisaaTeksti(str);
        }

        private void sisäkkäisetLiitoksetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT A.lauseke1, B.lauseke1, C.lauseke1, ...\n"
                        +"FROM (taulu1 A JOIN taulu2 B ON A.sarakeX = B.sarakeY)\n"
                        +"     JOIN taulu3 C ON B.sarakeZ = C.sarakeK";
            LisaaTeksti(str);
        }

        private void tavallinenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Splitting on '(' separates "(SELECT" into "(" and "SELECT", so the inner SELECT is
            // coloured blue like the outer one.
            string str = "SELECT A.lauseke1, A.lauseke2, ...\n"
                        +"FROM taulu1 A\n"
                        +"WHERE A.sarakeX = (SELECT B.lauseke1\n"
                        +"                   FROM taulu2 B)";
            LisaaTeksti(str);
        }

        private void kytkettyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT A.lauseke1, A.lauseke2, ...\n"
                        +"FROM taulu1 A\n"
                        +"WHERE A.sarakeX = (SELECT B.lauseke1\n"
                        +"                   FROM taulu2 B\n"
                        +"                   WHERE B.sarakeZ = A.sarakeK)";
            LisaaTeksti(str);
        }

        private void iNalikyselyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT A.lauseke1, A.lauseke2, ...\n"
                        +"FROM taulu1 A\n"
                        +"WHERE A.sarakeX IN (SELECT B.lauseke1\n"
                        +"                    FROM taulu2 B)";
            LisaaTeksti(str);
        }

        private void eXISTSalikyselyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT A.lauseke1, A.lauseke2, ...\n"
                        +"FROM taulu1 A\n"
                        +"WHERE EXISTS (SELECT B.lauseke1\n"
                        +"              FROM taulu2 B\n"
                        +"              WHERE B.sarakeX = A.sarakeY)";
            LisaaTeksti(str);
        }

        private void aNYalikyselyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "> ANY" has a space, so the token is "ANY" and is coloured goldenrod by its plain
            // case.
            string str = "SELECT A.lauseke1, A.lauseke2, ...\n"
                        +"FROM taulu1 A\n"
                        +"WHERE A.sarakeX > ANY (SELECT B.lauseke1\n"
                        +"                       FROM taulu2 B)";
            LisaaTeksti(str);
        }

        private void aLLalikyselyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT A.lauseke1, A.lauseke2, ...\n"
                        +"FROM taulu1 A\n"
                        +"WHERE A.sarakeX > ALL (SELECT B.lauseke1\n"
                        +"                       FROM taulu2 B)";
            LisaaTeksti(str);
        }

        private void yhdisteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT lauseke1, lauseke2, ...\n"
                        +"FROM taulu1\n"
                        +"UNION\n"
                        +"SELECT lauseke1, lauseke2, ...\n"
                        +"FROM taulu2";
            LisaaTeksti(str);
        }

        private void leikkausToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT lauseke1, lauseke2, ...\n"
                        +"FROM taulu1\n"
                        +"INTERSECT\n"
                        +"SELECT lauseke1, lauseke2, ...\n"
                        +"FROM taulu2";
            LisaaTeksti(str);
        }

        private void erotusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT lauseke1, lauseke2, ...\n"
                        +"FROM taulu1\n"
                        +"EXCEPT\n"
                        +"SELECT lauseke1, lauseke2, ...\n"
                        +"FROM taulu2";
            LisaaTeksti(str);
        }

        private void lajittelutoolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "SELECT lauseke1, lauseke2, ...\n"
                        +"FROM taulu\n"
                        +"WHERE sarakeN = arvoN AND ...\n"
                        +"ORDER BY lauseke1";
            LisaaTeksti(str);
        }

        /// <summary>
        /// Drag and drop onto the editor is enabled only when the TietokannanTyyppi setting is
        /// exactly "SQLServer"; otherwise neither drag handler is attached.
        /// </summary>
        private void OmaSQLChild_Load(object sender, EventArgs e)
        {
            if(Properties.Settings.Default.TietokannanTyyppi == "SQLServer")
            {
                // Asetetaan Drag and Drop -attribuutit oikein (rtxtKysely-taulukkoa käytetään)
                rtxtKysely.AllowDrop = true;
                rtxtKysely.DragEnter += new DragEventHandler(rtxtKysely_DragEnter);
                rtxtKysely.DragDrop += new DragEventHandler(rtxtKysely_DragDrop);
            }
        }

        /// <summary>
        /// Shows a copy cursor only for data offered as text, and refuses any other format.
        /// </summary>
        private void rtxtKysely_DragEnter(object sender, DragEventArgs e)
        {
            // Sallitaan drag and drop -operaatio vain tekstitiedostoille (MS-Wordin kaltaiset ärsyttävät...)
            if (e.Data.GetDataPresent(DataFormats.Text) == true)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;

        }

        /// <summary>
        /// Trims and filters the dropped text before inserting it at the caret through LisaaTeksti.
        /// </summary>
        private void rtxtKysely_DragDrop(object sender, DragEventArgs e)
        {
            // Poistetaan '(' -merkistä lähtien kaikki merkit
            // vedetystä tekstistä (tauluvedoissa sulkeet jäävät perään)
            string str = e.Data.GetData(DataFormats.Text).ToString();
            // Everything from the first '(' on is cut away, so "Asiakas (id)" becomes "Asiakas "
            // with its trailing space kept.
            if (str.Contains("("))
                str = str.Substring(0, str.IndexOf('('));

            // Jos tekstiin on kopioitu myös tien viimeisiä sanoja,
            // nollataan tällaisissa tapauksissa drag&drop-teksti
            if (str.Contains("PERUSAVAIN") || str.Contains("VIITEAVAIN") ||
                str.Contains("CREATE") || str.Contains("Taulut") || str.Contains("Näkymät"))
                str = "";

            // Text containing one of those words, matched case-sensitively, has been blanked
            // above, and an empty string is not inserted, which avoids a needless rebuild.
            if(str.Length > 0)
                LisaaTeksti(str);
        }
    }
}
