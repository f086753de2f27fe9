namespace OmaSQL
{
    partial class OmaSQLChild
    {
        /// <summary>
        /// Tarvittava Designer--muuttuja.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Käytössä olevat resurssit selvitetään.
        /// </summary>
        /// <param name="disposing">totta, jos hallinnoidut resurssit pitää hävittää; epätosi mueten</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Älä käytä tätä metodia äläkä muuta sen sisältöä. Tee sen sijaan
        /// muotoilulomakkeessa lisäykset, poistot ja korjaukset tähän metodiin.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.rtxtKysely = new OmaSQL.OmaRichTextBox();
            this.contextMenuSQL = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.liitäValmistekstiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kyselyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yksinkertainenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lajittelutoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ryhmittelyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.liitosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thetaliitosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.perusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taulunLiitosItseensäToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sisäkkäisetLiitoksetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ulkoinenLiitosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vasenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oikeaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.täydellinenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.luonnollinenLiitosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ristiliitosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alikyselyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tavallinenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kytkettyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iNalikyselyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eXISTSalikyselyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aNYalikyselyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aLLalikyselyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yhdistelykyselyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yhdisteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leikkausToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.erotusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lisäysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.päivitysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.poistoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabTulos = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgwTulos = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.rtxtViesti = new System.Windows.Forms.RichTextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuSQL.SuspendLayout();
            this.tabTulos.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwTulos)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.rtxtKysely);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabTulos);
            this.splitContainer1.Size = new System.Drawing.Size(614, 490);
            this.splitContainer1.SplitterDistance = 204;
            this.splitContainer1.TabIndex = 0;
            // 
            // rtxtKysely
            // 
            this.rtxtKysely.AcceptsTab = true;
            this.rtxtKysely.AutoWordSelection = true;
            this.rtxtKysely.ContextMenuStrip = this.contextMenuSQL;
            this.rtxtKysely.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtKysely.Font = new System.Drawing.Font("Courier New", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxtKysely.Location = new System.Drawing.Point(0, 0);
            this.rtxtKysely.Name = "rtxtKysely";
            this.rtxtKysely.Size = new System.Drawing.Size(614, 204);
            this.rtxtKysely.TabIndex = 0;
            this.rtxtKysely.Text = "";
            this.rtxtKysely.WordWrap = false;
            this.rtxtKysely.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtxtKysely_KeyDown);
            this.rtxtKysely.TextChanged += new System.EventHandler(this.rtxtKysely_TextChanged);
            // 
            // contextMenuSQL
            // 
            this.contextMenuSQL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutContextMenuItem,
            this.copyContextMenuItem,
            this.pasteContextMenuItem,
            this.selectAllContextMenuItem,
            this.liitäValmistekstiToolStripMenuItem});
            this.contextMenuSQL.Name = "contextMenuSQL";
            this.contextMenuSQL.Size = new System.Drawing.Size(157, 114);
            // 
            // cutContextMenuItem
            // 
            this.cutContextMenuItem.Name = "cutContextMenuItem";
            this.cutContextMenuItem.Size = new System.Drawing.Size(156, 22);
            this.cutContextMenuItem.Text = "Leikkaa";
            this.cutContextMenuItem.Click += new System.EventHandler(this.cutContextMenuItem_Click);
            // 
            // copyContextMenuItem
            // 
            this.copyContextMenuItem.Name = "copyContextMenuItem";
            this.copyContextMenuItem.Size = new System.Drawing.Size(156, 22);
            this.copyContextMenuItem.Text = "Kopioi";
            this.copyContextMenuItem.Click += new System.EventHandler(this.copyContextMenuItem_Click);
            // 
            // pasteContextMenuItem
            // 
            this.pasteContextMenuItem.Name = "pasteContextMenuItem";
            this.pasteContextMenuItem.Size = new System.Drawing.Size(156, 22);
            this.pasteContextMenuItem.Text = "Liitä";
            this.pasteContextMenuItem.Click += new System.EventHandler(this.pasteContextMenuItem_Click);
            // 
            // selectAllContextMenuItem
            // 
            this.selectAllContextMenuItem.Name = "selectAllContextMenuItem";
            this.selectAllContextMenuItem.Size = new System.Drawing.Size(156, 22);
            this.selectAllContextMenuItem.Text = "Valitse kaikki";
            this.selectAllContextMenuItem.Click += new System.EventHandler(this.selectAllContextMenuItem_Click);
            // 
            // liitäValmistekstiToolStripMenuItem
            // 
            this.liitäValmistekstiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kyselyToolStripMenuItem,
            this.lisäysToolStripMenuItem,
            this.päivitysToolStripMenuItem,
            this.poistoToolStripMenuItem});
            this.liitäValmistekstiToolStripMenuItem.Name = "liitäValmistekstiToolStripMenuItem";
            this.liitäValmistekstiToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.liitäValmistekstiToolStripMenuItem.Text = "Liitä SQL-teksti";
            // 
            // kyselyToolStripMenuItem
            // 
            this.kyselyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yksinkertainenToolStripMenuItem,
            this.lajittelutoolStripMenuItem,
            this.ryhmittelyToolStripMenuItem,
            this.liitosToolStripMenuItem,
            this.alikyselyToolStripMenuItem,
            this.yhdistelykyselyToolStripMenuItem});
            this.kyselyToolStripMenuItem.Name = "kyselyToolStripMenuItem";
            this.kyselyToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.kyselyToolStripMenuItem.Text = "Kysely";
            // 
            // yksinkertainenToolStripMenuItem
            // 
            this.yksinkertainenToolStripMenuItem.Name = "yksinkertainenToolStripMenuItem";
            this.yksinkertainenToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.yksinkertainenToolStripMenuItem.Text = "Yksinkertainen";
            this.yksinkertainenToolStripMenuItem.Click += new System.EventHandler(this.yksinkertainenToolStripMenuItem_Click);
            // 
            // lajittelutoolStripMenuItem
            // 
            this.lajittelutoolStripMenuItem.Name = "lajittelutoolStripMenuItem";
            this.lajittelutoolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.lajittelutoolStripMenuItem.Text = "Lajittelu";
            this.lajittelutoolStripMenuItem.Click += new System.EventHandler(this.lajittelutoolStripMenuItem_Click);
            // 
            // ryhmittelyToolStripMenuItem
            // 
            this.ryhmittelyToolStripMenuItem.Name = "ryhmittelyToolStripMenuItem";
            this.ryhmittelyToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.ryhmittelyToolStripMenuItem.Text = "Ryhmittely";
            this.ryhmittelyToolStripMenuItem.Click += new System.EventHandler(this.ryhmittelyToolStripMenuItem_Click);
            // 
            // liitosToolStripMenuItem
            // 
            this.liitosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.thetaliitosToolStripMenuItem,
            this.ulkoinenLiitosToolStripMenuItem,
            this.luonnollinenLiitosToolStripMenuItem,
            this.ristiliitosToolStripMenuItem});
            this.liitosToolStripMenuItem.Name = "liitosToolStripMenuItem";
            this.liitosToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.liitosToolStripMenuItem.Text = "Liitos";
            // 
            // thetaliitosToolStripMenuItem
            // 
            this.thetaliitosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.perusToolStripMenuItem,
            this.taulunLiitosItseensäToolStripMenuItem,
            this.sisäkkäisetLiitoksetToolStripMenuItem});
            this.thetaliitosToolStripMenuItem.Name = "thetaliitosToolStripMenuItem";
            this.thetaliitosToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.thetaliitosToolStripMenuItem.Text = "Theta-liitos";
            // 
            // perusToolStripMenuItem
            // 
            this.perusToolStripMenuItem.Name = "perusToolStripMenuItem";
            this.perusToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.perusToolStripMenuItem.Text = "Tavallinen";
            this.perusToolStripMenuItem.Click += new System.EventHandler(this.perusToolStripMenuItem_Click);
            // 
            // taulunLiitosItseensäToolStripMenuItem
            // 
            this.taulunLiitosItseensäToolStripMenuItem.Name = "taulunLiitosItseensäToolStripMenuItem";
            this.taulunLiitosItseensäToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.taulunLiitosItseensäToolStripMenuItem.Text = "Taulun liitos itseensä";
            this.taulunLiitosItseensäToolStripMenuItem.Click += new System.EventHandler(this.taulunLiitosItseensäToolStripMenuItem_Click);
            // 
            // sisäkkäisetLiitoksetToolStripMenuItem
            // 
            this.sisäkkäisetLiitoksetToolStripMenuItem.Name = "sisäkkäisetLiitoksetToolStripMenuItem";
            this.sisäkkäisetLiitoksetToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.sisäkkäisetLiitoksetToolStripMenuItem.Text = "Sisäkkäiset liitokset";
            this.sisäkkäisetLiitoksetToolStripMenuItem.Click += new System.EventHandler(this.sisäkkäisetLiitoksetToolStripMenuItem_Click);
            // 
            // ulkoinenLiitosToolStripMenuItem
            // 
            this.ulkoinenLiitosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vasenToolStripMenuItem,
            this.oikeaToolStripMenuItem,
            this.täydellinenToolStripMenuItem});
            this.ulkoinenLiitosToolStripMenuItem.Name = "ulkoinenLiitosToolStripMenuItem";
            this.ulkoinenLiitosToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.ulkoinenLiitosToolStripMenuItem.Text = "Ulkoinen liitos";
            // 
            // vasenToolStripMenuItem
            // 
            this.vasenToolStripMenuItem.Name = "vasenToolStripMenuItem";
            this.vasenToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.vasenToolStripMenuItem.Text = "Vasen";
            this.vasenToolStripMenuItem.Click += new System.EventHandler(this.vasenToolStripMenuItem_Click);
            // 
            // oikeaToolStripMenuItem
            // 
            this.oikeaToolStripMenuItem.Name = "oikeaToolStripMenuItem";
            this.oikeaToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.oikeaToolStripMenuItem.Text = "Oikea";
            this.oikeaToolStripMenuItem.Click += new System.EventHandler(this.oikeaToolStripMenuItem_Click);
            // 
            // täydellinenToolStripMenuItem
            // 
            this.täydellinenToolStripMenuItem.Name = "täydellinenToolStripMenuItem";
            this.täydellinenToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.täydellinenToolStripMenuItem.Text = "Täydellinen";
            this.täydellinenToolStripMenuItem.Click += new System.EventHandler(this.täydellinenToolStripMenuItem_Click);
            // 
            // luonnollinenLiitosToolStripMenuItem
            // 
            this.luonnollinenLiitosToolStripMenuItem.Name = "luonnollinenLiitosToolStripMenuItem";
            this.luonnollinenLiitosToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.luonnollinenLiitosToolStripMenuItem.Text = "Luonnollinen liitos";
            this.luonnollinenLiitosToolStripMenuItem.Click += new System.EventHandler(this.luonnollinenLiitosToolStripMenuItem_Click);
            // 
            // ristiliitosToolStripMenuItem
            // 
            this.ristiliitosToolStripMenuItem.Name = "ristiliitosToolStripMenuItem";
            this.ristiliitosToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.ristiliitosToolStripMenuItem.Text = "Ristiliitos";
            this.ristiliitosToolStripMenuItem.Click += new System.EventHandler(this.ristiliitosToolStripMenuItem_Click);
            // 
            // alikyselyToolStripMenuItem
            // 
            this.alikyselyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tavallinenToolStripMenuItem,
            this.kytkettyToolStripMenuItem,
            this.iNalikyselyToolStripMenuItem,
            this.eXISTSalikyselyToolStripMenuItem,
            this.aNYalikyselyToolStripMenuItem,
            this.aLLalikyselyToolStripMenuItem});
            this.alikyselyToolStripMenuItem.Name = "alikyselyToolStripMenuItem";
            this.alikyselyToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.alikyselyToolStripMenuItem.Text = "Alikysely";
            // 
            // tavallinenToolStripMenuItem
            // 
            this.tavallinenToolStripMenuItem.Name = "tavallinenToolStripMenuItem";
            this.tavallinenToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.tavallinenToolStripMenuItem.Text = "Tavallinen";
            this.tavallinenToolStripMenuItem.Click += new System.EventHandler(this.tavallinenToolStripMenuItem_Click);
            // 
            // kytkettyToolStripMenuItem
            // 
            this.kytkettyToolStripMenuItem.Name = "kytkettyToolStripMenuItem";
            this.kytkettyToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.kytkettyToolStripMenuItem.Text = "Kytketty";
            this.kytkettyToolStripMenuItem.Click += new System.EventHandler(this.kytkettyToolStripMenuItem_Click);
            // 
            // iNalikyselyToolStripMenuItem
            // 
            this.iNalikyselyToolStripMenuItem.Name = "iNalikyselyToolStripMenuItem";
            this.iNalikyselyToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.iNalikyselyToolStripMenuItem.Text = "IN-alikysely";
            this.iNalikyselyToolStripMenuItem.Click += new System.EventHandler(this.iNalikyselyToolStripMenuItem_Click);
            // 
            // eXISTSalikyselyToolStripMenuItem
            // 
            this.eXISTSalikyselyToolStripMenuItem.Name = "eXISTSalikyselyToolStripMenuItem";
            this.eXISTSalikyselyToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.eXISTSalikyselyToolStripMenuItem.Text = "EXISTS-alikysely";
            this.eXISTSalikyselyToolStripMenuItem.Click += new System.EventHandler(this.eXISTSalikyselyToolStripMenuItem_Click);
            // 
            // aNYalikyselyToolStripMenuItem
            // 
            this.aNYalikyselyToolStripMenuItem.Name = "aNYalikyselyToolStripMenuItem";
            this.aNYalikyselyToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.aNYalikyselyToolStripMenuItem.Text = "ANY-alikysely";
            this.aNYalikyselyToolStripMenuItem.Click += new System.EventHandler(this.aNYalikyselyToolStripMenuItem_Click);
            // 
            // aLLalikyselyToolStripMenuItem
            // 
            this.aLLalikyselyToolStripMenuItem.Name = "aLLalikyselyToolStripMenuItem";
            this.aLLalikyselyToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.aLLalikyselyToolStripMenuItem.Text = "ALL-alikysely";
            this.aLLalikyselyToolStripMenuItem.Click += new System.EventHandler(this.aLLalikyselyToolStripMenuItem_Click);
            // 
            // yhdistelykyselyToolStripMenuItem
            // 
            this.yhdistelykyselyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yhdisteToolStripMenuItem,
            this.leikkausToolStripMenuItem,
            this.erotusToolStripMenuItem});
            this.yhdistelykyselyToolStripMenuItem.Name = "yhdistelykyselyToolStripMenuItem";
            this.yhdistelykyselyToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.yhdistelykyselyToolStripMenuItem.Text = "Yhdistelykysely";
            // 
            // yhdisteToolStripMenuItem
            // 
            this.yhdisteToolStripMenuItem.Name = "yhdisteToolStripMenuItem";
            this.yhdisteToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.yhdisteToolStripMenuItem.Text = "Yhdiste";
            this.yhdisteToolStripMenuItem.Click += new System.EventHandler(this.yhdisteToolStripMenuItem_Click);
            // 
            // leikkausToolStripMenuItem
            // 
            this.leikkausToolStripMenuItem.Name = "leikkausToolStripMenuItem";
            this.leikkausToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.leikkausToolStripMenuItem.Text = "Leikkaus";
            this.leikkausToolStripMenuItem.Click += new System.EventHandler(this.leikkausToolStripMenuItem_Click);
            // 
            // erotusToolStripMenuItem
            // 
            this.erotusToolStripMenuItem.Name = "erotusToolStripMenuItem";
            this.erotusToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.erotusToolStripMenuItem.Text = "Erotus";
            this.erotusToolStripMenuItem.Click += new System.EventHandler(this.erotusToolStripMenuItem_Click);
            // 
            // lisäysToolStripMenuItem
            // 
            this.lisäysToolStripMenuItem.Name = "lisäysToolStripMenuItem";
            this.lisäysToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.lisäysToolStripMenuItem.Text = "Lisäys";
            this.lisäysToolStripMenuItem.Click += new System.EventHandler(this.lisäysToolStripMenuItem_Click);
            // 
            // päivitysToolStripMenuItem
            // 
            this.päivitysToolStripMenuItem.Name = "päivitysToolStripMenuItem";
            this.päivitysToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.päivitysToolStripMenuItem.Text = "Päivitys";
            this.päivitysToolStripMenuItem.Click += new System.EventHandler(this.päivitysToolStripMenuItem_Click);
            // 
            // poistoToolStripMenuItem
            // 
            this.poistoToolStripMenuItem.Name = "poistoToolStripMenuItem";
            this.poistoToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.poistoToolStripMenuItem.Text = "Poisto";
            this.poistoToolStripMenuItem.Click += new System.EventHandler(this.poistoToolStripMenuItem_Click);
            // 
            // tabTulos
            // 
            this.tabTulos.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabTulos.Controls.Add(this.tabPage1);
            this.tabTulos.Controls.Add(this.tabPage2);
            this.tabTulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTulos.Location = new System.Drawing.Point(0, 0);
            this.tabTulos.Name = "tabTulos";
            this.tabTulos.SelectedIndex = 0;
            this.tabTulos.Size = new System.Drawing.Size(614, 282);
            this.tabTulos.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgwTulos);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(606, 256);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Tulostaulu";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgwTulos
            // 
            this.dgwTulos.AllowUserToAddRows = false;
            this.dgwTulos.AllowUserToDeleteRows = false;
            this.dgwTulos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwTulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwTulos.Location = new System.Drawing.Point(3, 3);
            this.dgwTulos.Name = "dgwTulos";
            this.dgwTulos.ReadOnly = true;
            this.dgwTulos.ShowCellErrors = false;
            this.dgwTulos.ShowCellToolTips = false;
            this.dgwTulos.ShowEditingIcon = false;
            this.dgwTulos.ShowRowErrors = false;
            this.dgwTulos.Size = new System.Drawing.Size(600, 250);
            this.dgwTulos.TabIndex = 0;
            this.dgwTulos.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.rtxtViesti);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(606, 256);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Viesti";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // rtxtViesti
            // 
            this.rtxtViesti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtViesti.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxtViesti.Location = new System.Drawing.Point(3, 3);
            this.rtxtViesti.Name = "rtxtViesti";
            this.rtxtViesti.Size = new System.Drawing.Size(600, 250);
            this.rtxtViesti.TabIndex = 0;
            this.rtxtViesti.Text = "";
            // 
            // OmaSQLChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 490);
            this.Controls.Add(this.splitContainer1);
            this.Name = "OmaSQLChild";
            this.ShowIcon = false;
            this.Text = "SQL -ikkuna";
            this.Load += new System.EventHandler(this.OmaSQLChild_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuSQL.ResumeLayout(false);
            this.tabTulos.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwTulos)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
