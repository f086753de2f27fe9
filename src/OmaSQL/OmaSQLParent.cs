/*
 * Hosts the SQL editor windows as an MDI container and routes the toolbar actions to whichever
 * child window is active. New and open create numbered child windows, save writes the active
 * window's Sql text to a file, and run sends that text through Komento.Instanssi. A query comes
 * back as a DataTable that is bound into the window, while a non-query comes back as a row count
 * that is reported there. A schema tree is offered only under the SQLServer setting. It is rebuilt
 * from INFORMATION_SCHEMA queries each time the combo choice changes, and a node's text can be
 * dragged out of it. The open and save dialogs share the last used folder through
 * Properties.Settings.Default.OletusKansio.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using OmaSQL.App_code.DAL;

namespace OmaSQL
{
    public class OmaSQLParent : Form
    {
        #region Jäsenmuuttujat
        /// <summary>
        /// Window counter shared by new and open and never decreased, so numbers keep growing after
        /// windows close. The first window is "SQL-ikkuna 1" because of the post-increment.
        /// </summary>
        private int childFormNumber = 1;
        /// <summary>
        /// Designer container, released in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Konstruktori
        public OmaSQLParent()
        {
            InitializeComponent();
        }
        #endregion

        #region Tapahtumankäsittelijät
        /// <summary>
        /// Opens an empty child window whose title takes the next counter value.
        /// </summary>
        private void NaytaUusiIkkuna(object sender, EventArgs e)
        {
            //Luodaan uusi SQL-ikkuna
            OmaSQLChild childForm = new OmaSQLChild();
            childForm.MdiParent = this;
            childForm.Text = "SQL-ikkuna " + childFormNumber++;
            childForm.Show();
        }

        /// <summary>
        /// Reads the chosen file line by line into a new child window; a read failure is reported
        /// in a message box and no window is created.
        /// </summary>
        private void AvaaTiedosto(object sender, EventArgs e)
        {
            //Näytetään Windows-dialogi, jolla tiedosto haetaan.
            OpenFileDialog openFileDialog = new OpenFileDialog();

            //Alustetaan sopiva kansio napattavaksi Settings-muuttujan tallessa oleva.
            string oletusKansio = Properties.Settings.Default.OletusKansio;
            // An empty stored folder falls back to the user's documents folder; the same rule
            // applies in TalletaTiedosto.
            if (oletusKansio.Length > 0)
                openFileDialog.InitialDirectory = oletusKansio;
            else
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            openFileDialog.Filter = "SQL Files (*.sql)|*.sql|All Files (*.*)|*.*";
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string tiedostonNimiPol = openFileDialog.FileName;
                // The folder is remembered as soon as the dialog is accepted, so it is kept even
                // if reading then fails.
                Properties.Settings.Default.OletusKansio = Path.GetDirectoryName(tiedostonNimiPol);
                try
                {
                    //Luetaan tiedoston sisältö rivi kerrallaan taulukkoon.
                    using (StreamReader sr = new StreamReader(tiedostonNimiPol))
                    {
                        string tietue;
                        ArrayList taulu = new ArrayList();
                        // ReadLine strips the line endings, so AsetaKysely receives bare lines in
                        // an ArrayList and has to join them itself.
                        while ((tietue = sr.ReadLine()) != null)
                        {
                            taulu.Add(tietue);
                        }

                        OmaSQLChild childForm = new OmaSQLChild();
                        childForm.MdiParent = this;
                        childForm.Text = "SQL-ikkuna " + childFormNumber++;
                        // Shown before the text is set: Mono drops the colours of text set
                        // before the window is shown.
                        childForm.Show();

                        //Luotu SQL-ikkunaan asetetaan SQL-kysely.
                        childForm.AsetaKysely(taulu);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Tiedoston lukeminen ei onnistunut: " + ex.Message, "Tiedoston avaus", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes the active window's Sql text to the chosen file, overwriting any existing file.
        /// </summary>
        private void TalletaTiedosto(object sender, EventArgs e)
        {
            //Kaikki talletettava tieto on avoimessa SQL-ikkunassa.
            if (ActiveMdiChild != null)
            {
                //Aikasemmin valittu talletuskansio
                SaveFileDialog saveFileDialog = new SaveFileDialog();

                //Alustetaan sopiva kansio napattavaksi Settings-muuttujan tallessa oleva.
                string oletusKansio = Properties.Settings.Default.OletusKansio;
                if (oletusKansio.Length > 0)
                    saveFileDialog.InitialDirectory = oletusKansio;
                else
                    saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                saveFileDialog.Filter = "SQL Files (*.sql)|*.sql|All Files (*.*)|*.*";
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    String tiedostonNimiPol = saveFileDialog.FileName;
                    // As in opening, the folder is remembered before the write, and a failing
                    // write is shown in a message box.
                    Properties.Settings.Default.OletusKansio = Path.GetDirectoryName(tiedostonNimiPol);
                    try
                    {
                        using (StreamWriter sw = new StreamWriter(tiedostonNimiPol))
                        {
                            // The active MDI child is cast to OmaSQLChild, which assumes that
                            // every child window is of that type.
                            sw.Write(((OmaSQLChild)ActiveMdiChild).Sql);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Tiedoston tallentaminen ei onnistunut: " + ex.Message, "Tiedoston talletus", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("Ei aktiivista SQL-ikkunaa!", "Tiedoston talletus", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Public so that code outside the toolbar button can start a run. Both paths report errors
        /// inside the child window rather than in a message box.
        /// </summary>
        public void SuoritaSQL()
        {
            //SQL:n suoritus tapahtuu avoimessa SQL-ikkunassa.
            if (ActiveMdiChild != null)
            {
                OmaSQLChild child = (OmaSQLChild)ActiveMdiChild;
                // Taken before the statement runs, so the window shows how long it took.
                DateTime alku = DateTime.Now;
                // Picks the command path by whole word, anywhere in the text and in any case, so a
                // column such as last_update does not count. A SELECT that mentions the word
                // UPDATE in a string still goes to the non-query path.
                if (!Regex.IsMatch(child.Sql.ToUpper(), @"\b(INSERT|DELETE|UPDATE)\b"))
                {
                    try
                    {
                        // The text goes unchanged to the query path, and the resulting table and
                        // start time are handed to the window for display.
                        DataTable tulokset = Komento.Instanssi.SuoritaKysely(child.Sql);
                        child.AsetaSidonta(tulokset, alku);
                    }
                    catch (Exception ex)
                    {
                        string virheviesti = "SQL-lausetta ei voitu suorittaa." + "\n" + "Virheilmoitus: " + ex.Message;
                        child.AsetaVirheviesti(virheviesti);
                    }

                }
                else
                {
                    try
                    {
                        // Returns the affected row count, which is shown together with a verb
                        // chosen below.
                        int riviLkm = Komento.Instanssi.SuoritaEiKysely(child.Sql);

                        string tapahtuma;
                        // The checks run in the order INSERT, DELETE, UPDATE, so the first word
                        // found wins. For example, text containing both DELETE and UPDATE is
                        // reported as "poistettu".
                        if (Regex.IsMatch(child.Sql.ToUpper(), @"\bINSERT\b"))
                            tapahtuma = "lisätty";
                        else if (Regex.IsMatch(child.Sql.ToUpper(), @"\bDELETE\b"))
                            tapahtuma = "poistettu";
                        else if (Regex.IsMatch(child.Sql.ToUpper(), @"\bUPDATE\b"))
                            tapahtuma = "muutettu";
                        else
                            tapahtuma = "?";
                        child.AsetaViesti(riviLkm, alku, tapahtuma);

                    }
                    catch (Exception ex)
                    {
                        string virheviesti = "SQL-lausetta ei voitu suorittaa." + "\n" + "Virheilmoitus: " + ex.Message;
                        child.AsetaVirheviesti(virheviesti);
                    }
                }
            }
            else
            {
                MessageBox.Show("Ei aktiivista SQL-ikkunaa!", "SQL-lauseen suoritus", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Toolbar button for running the statement; the tooltip advertises F5 as well.
        /// </summary>
        private void ExecuteToolStripButton_Click(object sender, EventArgs e)
        {
            SuoritaSQL();
        }

        /// <summary>
        /// The comparison with "SQLServer" is exact and case-sensitive, so any other value hides
        /// the schema combo for the whole session.
        /// </summary>
        private void OmaSQLParent_Load(object sender, EventArgs e)
        {
            //Jos SQL Server -käyttis, niin sallitaan näytettäväksi skeema-tiedot.
            if (Properties.Settings.Default.TietokannanTyyppi == "SQLServer")
            {
                toolStripSeparator3.Visible = true;
                toolStripcmbNayta.Visible = true;
            }
            else
            {
                toolStripSeparator3.Visible = false;
                toolStripcmbNayta.Visible = false;
            }

            //Treeview näytetään piilossa
            trwSkeema.Visible = false;

            //Tilariville ohjelman versionumero
            tilariviCopyright.Text = Application.ProductName + " V" + Application.ProductVersion +  " Copyright © Matti Meikäläinen";
            // The Tietokanta setting holds the name of another setting, and that setting's value
            // is shown in brackets after the database type.
            tilariviTietokanta.Text = Properties.Settings.Default.TietokannanTyyppi + 
                " (" + Properties.Settings.Default[Properties.Settings.Default.Tietokanta].ToString() + ")";
            tilariviKayttaja.Text = "Käyttäjä: " + SystemInformation.UserName;

        }

        /// <summary>
        /// Appends a "Taulut" root and, when myosNakymat is true, a "Näkymät" root as well. The
        /// caller clears the tree beforehand because nothing is removed here. Query exceptions
        /// propagate to the caller.
        /// </summary>
        private void AsetaSkeemaPuu(bool myosNakymat)
        {
            //Luodaan puun pääsolmu taulujen rakennetiedoille
            TreeNode taulutSolmu = new TreeNode("Taulut");

            //Aluksi luodaan alaikkuna, jotta ensimmäisen elementin luonti onnistuisi
            TreeNode solmuAlas = new TreeNode("x");

            //Lisätään pääsolmu puuhun
            trwSkeema.Nodes.Add(taulutSolmu);

            //Luetaan skeemaan liittyvät tiedot
            String kysely = 
            "SELECT c.TABLE_NAME, c.COLUMN_NAME, c.ORDINAL_POSITION, c.COLUMN_DEFAULT, c.IS_NULLABLE, " +
            "c.DATA_TYPE, c.CHARACTER_MAXIMUM_LENGTH, c.NUMERIC_PRECISION, t.TABLE_TYPE " +
            "FROM INFORMATION_SCHEMA.COLUMNS c JOIN INFORMATION_SCHEMA.TABLES t ON c.TABLE_NAME = t.TABLE_NAME " +
            "WHERE t.TABLE_TYPE = 'BASE TABLE' " +
            "ORDER BY c.TABLE_NAME, c.ORDINAL_POSITION";
            // Columns of base tables, ordered by table and column position so that each table's
            // rows arrive together.
            DataTable tulokset = Komento.Instanssi.SuoritaKysely(kysely);
            // Name of the table whose node is currently being filled; a change in TABLE_NAME
            // starts a new node.
            string mika = "";
            string tyyppi;
            string kentta;

            foreach (DataRow rivi in tulokset.Rows)
            {
                if (rivi["TABLE_NAME"].ToString() != mika)
                {
                    //Uusi taulu
                    mika = rivi["TABLE_NAME"].ToString();
                    solmuAlas = new TreeNode(mika);
                    // The query keeps only BASE TABLE rows, so this colour applies only if the
                    // filter is changed.
                    if (rivi["TABLE_TYPE"].ToString() == "VIEW")
                        solmuAlas.ForeColor = Color.Green;
                    taulutSolmu.Nodes.Add(solmuAlas);
                }

                //Sarakkeen määrittely
                tyyppi = rivi["DATA_TYPE"].ToString();
                // Builds leaf text such as "name (varchar(50), NOT NULL)" or "id (int)".
                kentta = rivi["COLUMN_NAME"].ToString() + " (" + tyyppi;
                // Only character types get a length, taken from CHARACTER_MAXIMUM_LENGTH.
                if (tyyppi.ToUpper() == "CHAR" || tyyppi.ToUpper() == "VARCHAR" || tyyppi.ToUpper() == "NCHAR" || tyyppi.ToUpper() == "NVARCHAR")
                {
                    kentta = kentta + "(" + rivi["CHARACTER_MAXIMUM_LENGTH"].ToString() + ")";
                }
                // Any value other than "YES", including an empty one, is shown as NOT NULL.
                if (rivi["IS_NULLABLE"].ToString() != "YES")
                {
                    kentta += ", NOT NULL";
                }
                kentta += ")";

                //Lisätään rivi
                TreeNode solmuLehti = new TreeNode(kentta);
                solmuAlas.Nodes.Add(solmuLehti);

            }

            //Luetaan skeemaan liittyvät avainten tiedot
            kysely = 
            "SELECT t.TABLE_NAME, t.CONSTRAINT_TYPE, c.COLUMN_NAME, u.TABLE_NAME REF_TABLE_NAME, u.COLUMN_NAME REF_COLUMN_NAME " +
            "FROM ((INFORMATION_SCHEMA.TABLE_CONSTRAINTS t LEFT JOIN INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS r ON t.CONSTRAINT_NAME = r.CONSTRAINT_NAME) " +
            "JOIN INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE c ON t.CONSTRAINT_NAME = c.CONSTRAINT_NAME) " +
            "LEFT JOIN INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE u ON r.UNIQUE_CONSTRAINT_NAME = u.CONSTRAINT_NAME " +
            "ORDER BY t.TABLE_NAME, t.CONSTRAINT_TYPE DESC, u.TABLE_NAME";
            // Rows are sorted by CONSTRAINT_TYPE descending, so within a table the PRIMARY KEY
            // rows come before the FOREIGN KEY rows. The appending below depends on that order.
            tulokset = Komento.Instanssi.SuoritaKysely(kysely);
            mika = "";
            // mika_ed and mika_ref track the table and referenced table of the last foreign-key
            // node, so consecutive rows of the same pair merge into one node.
            string mika_ed = "";
            string mika_ref = "";
            // Every table node scans the whole constraint result, so the work grows with tables
            // times rows.
            foreach (TreeNode solmu in taulutSolmu.Nodes)
            {
                foreach (DataRow rivi in tulokset.Rows)
                {
                    if (rivi["TABLE_NAME"].ToString() ==  solmu.Text)
                    {
                        if (rivi["CONSTRAINT_TYPE"].ToString() == "PRIMARY KEY")
                        {
                            // mika marks the table that already has its key node. Further key
                            // columns then extend the last child, which is still the key node
                            // because no foreign-key row has been handled yet.
                            if (mika != rivi["TABLE_NAME"].ToString() )
                            {
                                solmuAlas = solmu.Nodes.Add("PERUSAVAIN (" + rivi["COLUMN_NAME"].ToString() + ")");
                                solmuAlas.ForeColor = Color.Yellow;
                                mika = rivi["TABLE_NAME"].ToString();
                            } 
                            else
                            {
                                // Lisätään sarakkeen tiedot
                                solmu.Nodes[solmu.Nodes.Count - 1].Text = solmu.Nodes[solmu.Nodes.Count - 1].Text.Substring(0, solmu.Nodes[solmu.Nodes.Count - 1].Text.Length - 1)
                                    + ", "
                                    + rivi["COLUMN_NAME"].ToString()
                                    + ")";
                            }
                        }
                        if (rivi["CONSTRAINT_TYPE"].ToString() == "FOREIGN KEY")
                        {
                            // A new node starts when either the table or the referenced table
                            // changes; otherwise the row extends the last node.
                            if (mika_ed != rivi["TABLE_NAME"].ToString() || mika_ref != rivi["REF_TABLE_NAME"].ToString())
                            // Lisätään uusi viiteavain
                            {
                                solmuAlas = solmu.Nodes.Add("VIITEAVAIN (" + rivi["COLUMN_NAME"].ToString() + ")");
                                solmuAlas.ForeColor = Color.YellowGreen;
                                mika_ed = rivi["TABLE_NAME"].ToString();
                                mika_ref = rivi["REF_TABLE_NAME"].ToString();

                                // Lisätään sarakkeen ja toisen taulun tiedot
                                solmuAlas.Text = solmuAlas.Text + " -> " + rivi["REF_TABLE_NAME"].ToString();
                            } 
                            else
                            {
                                // Lisätään sarakkeen tiedot
                                solmu.Nodes[solmu.Nodes.Count - 1].Text = solmu.Nodes[solmu.Nodes.Count - 1].Text.Substring(0 , solmu.Nodes[solmu.Nodes.Count - 1].Text.IndexOf(')'))
                                    + ", "
                                    + rivi["COLUMN_NAME"].ToString()
                                    + ")";

                                // Lisätään toisen taulun tiedot
                                solmu.Nodes[solmu.Nodes.Count - 1].Text = solmu.Nodes[solmu.Nodes.Count - 1].Text + " -> " + rivi["REF_TABLE_NAME"].ToString();
                            }
                        }
                    }
                }
            }

            // Views are built like tables but coloured white, and names starting with "sys" are
            // skipped.
            if (myosNakymat == true)
            {
                //Luetaan skeemaan liittyvät tiedot
                kysely =
                "SELECT c.TABLE_NAME, c.COLUMN_NAME, c.ORDINAL_POSITION, c.COLUMN_DEFAULT, c.IS_NULLABLE, " +
                "c.DATA_TYPE, c.CHARACTER_MAXIMUM_LENGTH, c.NUMERIC_PRECISION, t.TABLE_TYPE " +
                "FROM INFORMATION_SCHEMA.COLUMNS c JOIN INFORMATION_SCHEMA.TABLES t ON c.TABLE_NAME = t.TABLE_NAME " +
                "WHERE t.TABLE_TYPE = 'VIEW' AND t.TABLE_NAME NOT LIKE 'sys%' " +
                "ORDER BY c.TABLE_NAME, c.ORDINAL_POSITION";
                // mika is reset so that the first view row starts a new node.
                tulokset = Komento.Instanssi.SuoritaKysely(kysely);
                mika = "";

                //Luodaan puun pääsolmu näkymien rakennetiedoille
                taulutSolmu = new TreeNode("Näkymät");

                //Lisätään pääsolmu puuhun
                trwSkeema.Nodes.Add(taulutSolmu);

                foreach (DataRow rivi in tulokset.Rows)
                {
                    if (rivi["TABLE_NAME"].ToString() != mika)
                    {
                        //Uusi taulu
                        mika = rivi["TABLE_NAME"].ToString();
                        solmuAlas = new TreeNode(mika);
                        solmuAlas.ForeColor = Color.White;
                        taulutSolmu.Nodes.Add(solmuAlas);
                    }

                    //Sarakkeen määrittely
                    tyyppi = rivi["DATA_TYPE"].ToString();
                    kentta = rivi["COLUMN_NAME"].ToString() + " (" + tyyppi;
                    if (tyyppi.ToUpper() == "CHAR" || tyyppi.ToUpper() == "VARCHAR" || tyyppi.ToUpper() == "NCHAR" || tyyppi.ToUpper() == "NVARCHAR")
                    {
                        kentta = kentta + "(" + rivi["CHARACTER_MAXIMUM_LENGTH"].ToString() + ")";
                    }
                    if (rivi["IS_NULLABLE"].ToString() != "YES")
                    {
                        kentta += ", NOT NULL";
                    }
                    kentta += ")";

                    //Lisätään rivi
                    TreeNode solmuLehti = new TreeNode(kentta);
                    solmuLehti.ForeColor = Color.White;
                    solmuAlas.Nodes.Add(solmuLehti);

                }

                //Luetaan näkymien määrittelyt
                kysely = "SELECT TABLE_NAME, VIEW_DEFINITION FROM INFORMATION_SCHEMA.VIEWS " +
                    "WHERE TABLE_NAME NOT LIKE 'sys%' " +
                    "ORDER BY TABLE_NAME";
                // taulutSolmu now points to the "Näkymät" root, so only view nodes are matched
                // against the definitions.
                tulokset = Komento.Instanssi.SuoritaKysely(kysely);
                foreach (TreeNode solmu in taulutSolmu.Nodes)
                {
                    foreach (DataRow rivi in tulokset.Rows)
                    {
                        if (rivi["TABLE_NAME"].ToString() == solmu.Text)
                        {
                            // The whole definition text becomes a single child node under its
                            // view.
                            solmuAlas = solmu.Nodes.Add(rivi["VIEW_DEFINITION"].ToString());
                            solmuAlas.ForeColor = Color.SkyBlue;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Arranges the child windows side by side.
        /// </summary>
        private void tileVerticleToolStripButton_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        /// <summary>
        /// Arranges the child windows one above the other.
        /// </summary>
        private void TileHorizontalToolStripButton_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        /// <summary>
        /// Index 0 hides the tree, 1 shows tables and 2 shows tables and views. The tree is cleared
        /// first each time because AsetaSkeemaPuu only adds nodes.
        /// </summary>
        private void toolStripcmbNayta_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (toolStripcmbNayta.SelectedIndex == 0)
            {
                //Piilotetaan rakennetiedot
                trwSkeema.Nodes.Clear();
                trwSkeema.Visible = false;
            }
            else if (toolStripcmbNayta.SelectedIndex == 1)
            {
                trwSkeema.Nodes.Clear();
                trwSkeema.Visible = true;
                // If a query fails partway, the nodes already added stay visible alongside the
                // error message.
                try
                {
                    AsetaSkeemaPuu(false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Rakennetietojen lukeminen epäonnistui. Virhe: " + ex.Message, "Rakennetietojen lukeminen",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (toolStripcmbNayta.SelectedIndex == 2)
            {
                trwSkeema.Nodes.Clear();
                trwSkeema.Visible = true;
                try
                {
                    AsetaSkeemaPuu(true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Rakennetietojen lukeminen epäonnistui. Virhe: " + ex.Message, "Rakennetietojen lukeminen",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Starts a copy drag carrying the text of the node under the mouse, which lets a table or
        /// column name be dropped into an editor.
        /// </summary>
        private void trwSkeema_MouseDown(object sender, MouseEventArgs e)
        {
            // SelectedNode is still the earlier selection when MouseDown fires, so the drag
            // carries the node under the mouse instead.
            TreeNode solmu = trwSkeema.GetNodeAt(e.X, e.Y);
            // A press on empty space finds no node, so no drag starts.
            if (solmu != null)
            {
                trwSkeema.DoDragDrop(solmu.Text, DragDropEffects.Copy);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only for an explicit Dispose call and only when it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OmaSQLParent));
            this.tyokalurivi = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.tileVerticleToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.TileHorizontalToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printPreviewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ExecuteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.tilarivi = new System.Windows.Forms.StatusStrip();
            this.tilariviCopyright = new System.Windows.Forms.ToolStripStatusLabel();
            this.tilariviTietokanta = new System.Windows.Forms.ToolStripStatusLabel();
            this.tilariviKayttaja = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripcmbNayta = new System.Windows.Forms.ToolStripComboBox();
            this.trwSkeema = new System.Windows.Forms.TreeView();
            this.tyokalurivi.SuspendLayout();
            this.tilarivi.SuspendLayout();
            this.SuspendLayout();
            // 
            // tyokalurivi
            // 
            this.tyokalurivi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator1,
            this.printToolStripButton,
            this.tileVerticleToolStripButton,
            this.TileHorizontalToolStripButton,
            this.printPreviewToolStripButton,
            this.toolStripSeparator2,
            this.helpToolStripButton,
            this.toolStripcmbNayta,
            this.toolStripSeparator3,
            this.ExecuteToolStripButton});
            this.tyokalurivi.Location = new System.Drawing.Point(0, 0);
            this.tyokalurivi.Name = "tyokalurivi";
            this.tyokalurivi.Size = new System.Drawing.Size(748, 25);
            this.tyokalurivi.TabIndex = 2;
            this.tyokalurivi.Text = "ToolStrip";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
            this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.newToolStripButton.Text = "Uusi";
            this.newToolStripButton.Click += new System.EventHandler(this.NaytaUusiIkkuna);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripButton.Image")));
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.openToolStripButton.Text = "Avaa";
            this.openToolStripButton.ToolTipText = "Avaa";
            this.openToolStripButton.Click += new System.EventHandler(this.AvaaTiedosto);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Text = "Tallenna";
            this.saveToolStripButton.ToolTipText = "Tallenna";
            this.saveToolStripButton.Click += new System.EventHandler(this.TalletaTiedosto);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripButton.Image")));
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printToolStripButton.Text = "Tulosta";
            this.printToolStripButton.Visible = false;
            // 
            // tileVerticleToolStripButton
            // 
            this.tileVerticleToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tileVerticleToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("tileVerticleToolStripButton.Image")));
            this.tileVerticleToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tileVerticleToolStripButton.Name = "tileVerticleToolStripButton";
            this.tileVerticleToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.tileVerticleToolStripButton.Text = "Järjestä vierekkäin";
            this.tileVerticleToolStripButton.Click += new System.EventHandler(this.tileVerticleToolStripButton_Click);
            // 
            // TileHorizontalToolStripButton
            // 
            this.TileHorizontalToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TileHorizontalToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("TileHorizontalToolStripButton.Image")));
            this.TileHorizontalToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TileHorizontalToolStripButton.Name = "TileHorizontalToolStripButton";
            this.TileHorizontalToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.TileHorizontalToolStripButton.Text = "Järjestä allekkain";
            this.TileHorizontalToolStripButton.Click += new System.EventHandler(this.TileHorizontalToolStripButton_Click);
            // 
            // printPreviewToolStripButton
            // 
            this.printPreviewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printPreviewToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printPreviewToolStripButton.Image")));
            this.printPreviewToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.printPreviewToolStripButton.Name = "printPreviewToolStripButton";
            this.printPreviewToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printPreviewToolStripButton.Text = "Tulostuksen esikatselu";
            this.printPreviewToolStripButton.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.helpToolStripButton.Text = "Ohje";
            this.helpToolStripButton.Visible = false;
            // 
            // ExecuteToolStripButton
            // 
            this.ExecuteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ExecuteToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ExecuteToolStripButton.Image")));
            this.ExecuteToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.ExecuteToolStripButton.Name = "ExecuteToolStripButton";
            this.ExecuteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.ExecuteToolStripButton.Text = "Suorita";
            this.ExecuteToolStripButton.ToolTipText = "Suorita (F5)";
            this.ExecuteToolStripButton.Click += new System.EventHandler(this.ExecuteToolStripButton_Click);
            // 
            // tilarivi
            // 
            this.tilarivi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tilariviCopyright,
            this.tilariviTietokanta,
            this.tilariviKayttaja});
            this.tilarivi.Location = new System.Drawing.Point(0, 479);
            this.tilarivi.Name = "tilarivi";
            this.tilarivi.Size = new System.Drawing.Size(748, 22);
            this.tilarivi.TabIndex = 4;
            this.tilarivi.Text = "statusStrip1";
            // 
            // tilariviCopyright
            // 
            this.tilariviCopyright.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tilariviCopyright.Name = "tilariviCopyright";
            this.tilariviCopyright.Size = new System.Drawing.Size(147, 17);
            this.tilariviCopyright.Text = "Copyright (c) Matti Meikäläinen";
            // 
            // tilariviTietokanta
            // 
            this.tilariviTietokanta.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tilariviTietokanta.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.tilariviTietokanta.Name = "tilariviTietokanta";
            this.tilariviTietokanta.Size = new System.Drawing.Size(60, 17);
            this.tilariviTietokanta.Text = "tietokanta";
            // 
            // tilariviKayttaja
            // 
            this.tilariviKayttaja.Name = "tilariviKayttaja";
            this.tilariviKayttaja.Size = new System.Drawing.Size(47, 17);
            this.tilariviKayttaja.Text = "käyttäjä";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator3.Visible = false;
            // 
            // toolStripcmbNayta
            // 
            this.toolStripcmbNayta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripcmbNayta.Items.AddRange(new object[] {
            "Ei rakennetietoja",
            "Näytä taulut",
            "Näytä taulut ja näkymät"});
            this.toolStripcmbNayta.Name = "toolStripcmbNayta";
            this.toolStripcmbNayta.Size = new System.Drawing.Size(145, 25);
            this.toolStripcmbNayta.Visible = false;
            this.toolStripcmbNayta.SelectedIndexChanged += new System.EventHandler(this.toolStripcmbNayta_SelectedIndexChanged);
            // 
            // trwSkeema
            // 
            this.trwSkeema.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.trwSkeema.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.trwSkeema.Dock = System.Windows.Forms.DockStyle.Left;
            this.trwSkeema.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trwSkeema.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.trwSkeema.Location = new System.Drawing.Point(0, 25);
            this.trwSkeema.Name = "trwSkeema";
            this.trwSkeema.Size = new System.Drawing.Size(294, 454);
            this.trwSkeema.TabIndex = 6;
            this.trwSkeema.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trwSkeema_MouseDown);
            // 
            // OmaSQLParent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(748, 501);
            this.Controls.Add(this.trwSkeema);
            this.Controls.Add(this.tilarivi);
            this.Controls.Add(this.tyokalurivi);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "OmaSQLParent";
            this.Text = "OmaSQL - kyselyt ja päivitykset SQL-kielellä";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.OmaSQLParent_Load);
            this.tyokalurivi.ResumeLayout(false);
            this.tyokalurivi.PerformLayout();
            this.tilarivi.ResumeLayout(false);
            this.tilarivi.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Jäsenmuuttujat
        private ToolStrip tyokalurivi;
        private ToolStripButton newToolStripButton;
        private ToolStripButton openToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton printToolStripButton;
        private ToolStripButton printPreviewToolStripButton;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton helpToolStripButton;
        private ToolStripButton ExecuteToolStripButton;
        private StatusStrip tilarivi;
        private ToolStripStatusLabel tilariviCopyright;
        private ToolStripStatusLabel tilariviTietokanta;
        private ToolStripStatusLabel tilariviKayttaja;
        private ToolStripButton tileVerticleToolStripButton;
        private ToolStripButton TileHorizontalToolStripButton;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Holds the three items that map to indexes 0–2 in toolStripcmbNayta_SelectedIndexChanged;
        /// it is hidden unless the Load handler finds the SQLServer setting.
        /// </summary>
        private ToolStripComboBox toolStripcmbNayta;
        /// <summary>
        /// Docked on the left, filled by AsetaSkeemaPuu, and the source of the drags started in
        /// trwSkeema_MouseDown.
        /// </summary>
        private TreeView trwSkeema;
        #endregion
    }
}
