/*
 * Shows an article, found from a scanned or typed code, with its quantity per storage location in
 * a read-only grid. Enter in the code box runs LesenArtikel, and so does Load when a code was
 * handed to the constructor. LesenArtikel first tries the code as a serial number and otherwise as
 * an article scan code, both through StammdatenProxy, then asks LagerProxy for the location
 * totals. The results go into oArtikel, oSeriennummer and liStellplatzsummen, which InitArtikel
 * clears before each lookup; any call's error is shown as text in laInfo rather than thrown.
 */
using System;
using System.Windows.Forms;
using PocketRalbeToPDA;
using Pocket.RALNONO.Radix.LagerNS;
using Pocket.RALNONO.Radix.StammdatenNS;

namespace Pocket.RALNONO.Radix
{
    public class fACSArtikelinfo : Form
    {
        /// <summary>
        /// Passed unchanged to GetStellplatzsummeList; they are protected and false here, so only a
        /// derived class changes them.
        /// </summary>
        protected bool wareneingangsstellplatzBeruecksichtigen = false;
        protected bool negativeBeruecksichtigen = false;
        /// <summary>
        /// When empty, GetSprache falls back to the language in the settings.
        /// </summary>
        protected string sprID = "";

        private Artikel oArtikel;
        private Seriennummer oSeriennummer;
        private Stellplatzsumme[] liStellplatzsummen;

        private Label label1;
        private TextBox edArtikel;
        private Label laArtkode;
        private Label laArtsuchtext;
        private Label laMasskode;
        private Label laSeriennummer;
        private DataGrid Grid;
        private DataGridTableStyle dataGridTableStyle1;
        private DataGridTextBoxColumn colStplkode;
        private DataGridTextBoxColumn colDepotid;
        private DataGridTextBoxColumn colMenge;
        private Button btClose;
        private TextBox laInfo;
        private System.ComponentModel.IContainer components = null;

        public fACSArtikelinfo(string artikelkode)
        {
            InitializeComponent();
            Text = PocketRalbeToTechnikText.ArticleInfo;
            label1.Text = PocketRalbeToTechnikText.Article;
            colStplkode.HeaderText = PocketRalbeToTechnikText.StoringPosition;
            colMenge.HeaderText = PocketRalbeToTechnikText.Quantity;
            btClose.Text = ACSText.Close;
            InitArtikel();
            laInfo.Text = PocketRalbeToTechnikText.ScanArticle;
            edArtikel.Text = artikelkode ?? "";
            ActiveControl = edArtikel;
        }

        // the lookup of the code handed in waits for Load, so that the flags and sprID a derived form sets count
        private void fACSArtikelinfo_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(edArtikel.Text) && oArtikel == null) LesenArtikel();
        }

        private string GetSprache()
        {
            // The order is sprID, then Common.Settings.Language when Settings exists, then "IT";
            // for example, with sprID empty and no settings, error texts are requested for "IT".
            if (!string.IsNullOrEmpty(sprID)) return sprID;
            if (Common.Settings != null && !string.IsNullOrEmpty(Common.Settings.Language)) return Common.Settings.Language;
            return "IT";
        }

        private void InitArtikel()
        {
            // Because everything is cleared first, a failed lookup leaves nothing from the
            // previous scan on screen.
            oArtikel = null;
            oSeriennummer = null;
            liStellplatzsummen = null;
            laArtkode.Text = "";
            laArtsuchtext.Text = "";
            laMasskode.Text = "";
            laSeriennummer.Text = "";
            Grid.DataSource = null;
        }

        private void edArtikel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                LesenArtikel();
            }
        }

        private void LesenArtikel()
        {
            InitArtikel();
            string sKode = edArtikel.Text.Trim();
            // Input made only of whitespace counts as empty, and no service is called.
            if (sKode == "")
            {
                laInfo.Text = PocketRalbeToTechnikText.InsertArticle;
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                Seriennummer oSN = null;
                Artikel oArt = null;
                // The serial number lookup comes first; if it fails, returns nothing or has no
                // Artikel, the same code is tried again as an article scan code.
                IServiceResult oResult = StammdatenProxy.Try(q => q.GetSeriennummer(sKode, "", out oSN));
                if (oResult.ResultOK && oSN != null && oSN.Artikel != null)
                {
                    // The serial carries only an Artikel reference, so the full data is fetched by
                    // its Artid; if this call fails, the error is shown and the scan lookup is not
                    // tried.
                    oResult = StammdatenProxy.Try(q => q.GetArtikelDetailData(oSN.Artikel.Artid, out oArt));
                    if (oResult.ResultOK) oSeriennummer = oSN;
                }
                else
                    oResult = StammdatenProxy.Try(q => q.GetArtikelFromScan(sKode, out oArt));

                // Covers both a failed call and a success without an article; an exception inside
                // a proxy also lands here as ResultOK false, and oArt stays null because Invoke
                // throws before the out assignment.
                if (!oResult.ResultOK || oArt == null)
                {
                    laInfo.Text = Common.GetErrorFromServiceResult(oResult, GetSprache());
                    edArtikel.SelectAll();
                    return;
                }
                oArtikel = oArt;
                laArtkode.Text = oArtikel.Artkode;
                laArtsuchtext.Text = oArtikel.Artsuchtext;
                laMasskode.Text = oArtikel.Masskode;
                if (oSeriennummer != null)
                    laSeriennummer.Text = PocketRalbeToTechnikText.SerialNumber + ": " + oSeriennummer.Snseriennummer;

                // An empty Snid is sent when the code was not a serial number.
                string sSnid = oSeriennummer != null ? oSeriennummer.Snid : "";
                Stellplatzsumme[] liList = null;
                oResult = LagerProxy.Try(q => q.GetStellplatzsummeList(oArtikel.Artid, sSnid,
                                                                        wareneingangsstellplatzBeruecksichtigen,
                                                                        negativeBeruecksichtigen,
                                                                        out liList));
                if (!oResult.ResultOK)
                {
                    laInfo.Text = Common.GetErrorFromServiceResult(oResult, GetSprache());
                    return;
                }
                // A null list becomes an empty array, so the grid always has a source and the next
                // line always has a type name.
                liStellplatzsummen = liList ?? new Stellplatzsumme[0];
                Grid.DataSource = liStellplatzsummen;
                // The table style applies only when its MappingName equals the bound list's name;
                // for a Stellplatzsumme[], GetType().Name gives "Stellplatzsumme[]", the same
                // value InitializeComponent sets, so the three columns are shown.
                Grid.TableStyles[0].MappingName = liStellplatzsummen.GetType().Name;
                laInfo.Text = "";
                edArtikel.SelectAll();
            }
            finally
            {
                // Restores the cursor on every exit path, including the early returns above.
                Cursor.Current = Cursors.Default;
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.edArtikel = new TextBox();
            this.laArtkode = new Label();
            this.laArtsuchtext = new Label();
            this.laMasskode = new Label();
            this.laSeriennummer = new Label();
            this.Grid = new DataGrid();
            this.dataGridTableStyle1 = new DataGridTableStyle();
            this.colStplkode = new DataGridTextBoxColumn();
            this.colDepotid = new DataGridTextBoxColumn();
            this.colMenge = new DataGridTextBoxColumn();
            this.btClose = new Button();
            this.laInfo = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 18);
            this.label1.Text = "Articolo";
            // 
            // edArtikel
            // 
            this.edArtikel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edArtikel.Location = new System.Drawing.Point(80, 3);
            this.edArtikel.Name = "edArtikel";
            this.edArtikel.Size = new System.Drawing.Size(555, 23);
            this.edArtikel.TabIndex = 0;
            this.edArtikel.KeyPress += new KeyPressEventHandler(this.edArtikel_KeyPress);
            // 
            // laArtkode
            // 
            this.laArtkode.Location = new System.Drawing.Point(5, 32);
            this.laArtkode.Name = "laArtkode";
            this.laArtkode.Size = new System.Drawing.Size(200, 18);
            // 
            // laMasskode
            // 
            this.laMasskode.Location = new System.Drawing.Point(211, 32);
            this.laMasskode.Name = "laMasskode";
            this.laMasskode.Size = new System.Drawing.Size(80, 18);
            // 
            // laSeriennummer
            // 
            this.laSeriennummer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.laSeriennummer.Location = new System.Drawing.Point(297, 32);
            this.laSeriennummer.Name = "laSeriennummer";
            this.laSeriennummer.Size = new System.Drawing.Size(338, 18);
            // 
            // laArtsuchtext
            // 
            this.laArtsuchtext.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.laArtsuchtext.Location = new System.Drawing.Point(5, 53);
            this.laArtsuchtext.Name = "laArtsuchtext";
            this.laArtsuchtext.Size = new System.Drawing.Size(630, 18);
            // 
            // Grid
            // 
            this.Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Grid.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.Grid.DataMember = "";
            this.Grid.Location = new System.Drawing.Point(5, 77);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.Size = new System.Drawing.Size(630, 283);
            this.Grid.TabIndex = 1;
            this.Grid.TableStyles.Add(this.dataGridTableStyle1);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.DataGrid = this.Grid;
            this.dataGridTableStyle1.GridColumnStyles.Add(this.colStplkode);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.colDepotid);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.colMenge);
            this.dataGridTableStyle1.MappingName = "Stellplatzsumme[]";
            this.dataGridTableStyle1.ReadOnly = true;
            // 
            // colStplkode
            // 
            this.colStplkode.HeaderText = "Ubicazione";
            this.colStplkode.MappingName = "Stplkode";
            this.colStplkode.Width = 250;
            // 
            // colDepotid
            // 
            this.colDepotid.HeaderText = "Depot";
            this.colDepotid.MappingName = "Depotid";
            this.colDepotid.Width = 120;
            // 
            // colMenge
            // 
            this.colMenge.HeaderText = "Quantità";
            this.colMenge.MappingName = "Menge";
            this.colMenge.Width = 150;
            // 
            // laInfo
            // 
            this.laInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.laInfo.BackColor = System.Drawing.SystemColors.Info;
            this.laInfo.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.laInfo.Location = new System.Drawing.Point(5, 366);
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new System.Drawing.Size(630, 23);
            this.laInfo.TabIndex = 3;
            this.laInfo.TabStop = false;
            // 
            // btClose
            // 
            this.btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btClose.Location = new System.Drawing.Point(5, 395);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(630, 46);
            this.btClose.TabIndex = 2;
            this.btClose.Text = "Chiudi";
            this.btClose.Click += new EventHandler(this.btClose_Click);
            // 
            // fACSArtikelinfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.laArtsuchtext);
            this.Controls.Add(this.laSeriennummer);
            this.Controls.Add(this.laMasskode);
            this.Controls.Add(this.laArtkode);
            this.Controls.Add(this.edArtikel);
            this.Controls.Add(this.label1);
            this.Name = "fACSArtikelinfo";
            this.Text = "Info articolo";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.fACSArtikelinfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
