/*
 * Lets the user search customers through StammdatenProxy and pick one. OpenKundenSearch shows the
 * form modally and returns the chosen Kunde on OK, otherwise null. Suchen clears old results,
 * queries GetKundeList with the trimmed text, then either shows the service error in laInfo or
 * binds the array to the grid. The OK button, double-click and SetButtonState all read liKunden,
 * so OK is enabled only after a search that returned at least one row.
 */
using System;
using System.Windows.Forms;
using PocketRalbeToPDA;
using Pocket.RALNONO.Radix.StammdatenNS;

namespace Pocket.RALNONO.Radix
{
    public class fKunden : Form
    {
        /// <summary>
        /// Result handed back by OpenKundenSearch; set only in btOK_Click and cleared by
        /// btClose_Click.
        /// </summary>
        private Kunde oKunde;
        /// <summary>
        /// Last search result bound to Grid; null before the first search and after a failed one.
        /// </summary>
        private Kunde[] liKunden;

        private Label label1;
        private TextBox edSuchtext;
        private Button btSuchen;
        private DataGrid Grid;
        private DataGridTableStyle dataGridTableStyle1;
        private DataGridTextBoxColumn colKundenummer;
        private DataGridTextBoxColumn colBezeichnung;
        private Button btOK;
        private Button btClose;
        private TextBox laInfo;
        private System.ComponentModel.IContainer components = null;

        public static Kunde OpenKundenSearch()
        {
            using (fKunden oForm = new fKunden())
            {
                if (oForm.ShowDialog() == DialogResult.OK) return oForm.oKunde;
                return null;
            }
        }

        public fKunden()
        {
            InitializeComponent();
            Text = PocketRalbeToTechnikText.Customer;
            label1.Text = PocketRalbeToTechnikText.Search;
            btSuchen.Text = PocketRalbeToTechnikText.Search;
            colKundenummer.HeaderText = PocketRalbeToTechnikText.Customer;
            colBezeichnung.HeaderText = PocketRalbeToTechnikText.Beschreibung;
            btOK.Text = ACSText.Confirm;
            btClose.Text = ACSText.Close;
            laInfo.Text = PocketRalbeToTechnikText.InsertCustomer;
            SetButtonState();
        }

        /// <summary>
        /// Language for the error text lookup; falls back to "IT" when settings are missing or the
        /// language is empty.
        /// </summary>
        private string GetSprache()
        {
            if (Common.Settings == null || string.IsNullOrEmpty(Common.Settings.Language)) return "IT";
            return Common.Settings.Language;
        }

        private void SetButtonState()
        {
            btOK.Enabled = liKunden != null && liKunden.Length > 0;
        }

        private void edSuchtext_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Marks Enter as consumed before running the search.
                e.Handled = true;
                Suchen();
            }
        }

        private void btSuchen_Click(object sender, EventArgs e)
        {
            Suchen();
        }

        private void Suchen()
        {
            Kunde[] liList = null;
            string sSuchtext = edSuchtext.Text.Trim();
            // Clearing first means a failed search leaves an empty grid and a disabled OK instead
            // of stale rows.
            Grid.DataSource = null;
            liKunden = null;
            Cursor.Current = Cursors.WaitCursor;
            StammdatenNS.ServiceResult oResult = StammdatenProxy.Try(q => q.GetKundeList(sSuchtext, out liList));
            Cursor.Current = Cursors.Default;
            if (!oResult.ResultOK)
                laInfo.Text = Common.GetErrorFromServiceResult(oResult, GetSprache());
            else
            {
                // A null list on success counts as zero customers, so Length and binding still
                // work.
                liKunden = liList ?? new Kunde[0];
                Grid.DataSource = liKunden;
                // The table style matches the bound list by type name, here "Kunde[]", so the two
                // column styles apply.
                Grid.TableStyles[0].MappingName = liKunden.GetType().Name;
                laInfo.Text = liKunden.Length + " " + PocketRalbeToTechnikText.Customer;
                if (liKunden.Length > 0) Grid.Focus();
            }
            SetButtonState();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (liKunden == null || liKunden.Length == 0) return;
            int iZeile = Grid.CurrentRowIndex;
            // With no valid current row, for example -1 with 3 customers, the first customer
            // (index 0) is taken.
            if (iZeile < 0 || iZeile >= liKunden.Length) iZeile = 0;
            oKunde = liKunden[iZeile];
            // Setting DialogResult ends the modal loop, so OpenKundenSearch returns oKunde.
            DialogResult = DialogResult.OK;
        }

        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            // Behaves exactly like OK, including doing nothing while the list is empty.
            btOK_Click(sender, e);
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            oKunde = null;
            // Ends the dialog with Cancel, so OpenKundenSearch returns null.
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.edSuchtext = new TextBox();
            this.btSuchen = new Button();
            this.Grid = new DataGrid();
            this.dataGridTableStyle1 = new DataGridTableStyle();
            this.colKundenummer = new DataGridTextBoxColumn();
            this.colBezeichnung = new DataGridTextBoxColumn();
            this.btOK = new Button();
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
            this.label1.Text = "Cerca";
            // 
            // edSuchtext
            // 
            this.edSuchtext.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edSuchtext.Location = new System.Drawing.Point(80, 3);
            this.edSuchtext.Name = "edSuchtext";
            this.edSuchtext.Size = new System.Drawing.Size(435, 23);
            this.edSuchtext.TabIndex = 0;
            this.edSuchtext.KeyPress += new KeyPressEventHandler(this.edSuchtext_KeyPress);
            // 
            // btSuchen
            // 
            this.btSuchen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btSuchen.Location = new System.Drawing.Point(521, 1);
            this.btSuchen.Name = "btSuchen";
            this.btSuchen.Size = new System.Drawing.Size(114, 27);
            this.btSuchen.TabIndex = 1;
            this.btSuchen.Text = "Cerca";
            this.btSuchen.Click += new EventHandler(this.btSuchen_Click);
            // 
            // Grid
            // 
            this.Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Grid.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.Grid.DataMember = "";
            this.Grid.Location = new System.Drawing.Point(5, 34);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.Size = new System.Drawing.Size(630, 326);
            this.Grid.TabIndex = 2;
            this.Grid.TableStyles.Add(this.dataGridTableStyle1);
            this.Grid.DoubleClick += new EventHandler(this.Grid_DoubleClick);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.DataGrid = this.Grid;
            this.dataGridTableStyle1.GridColumnStyles.Add(this.colKundenummer);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.colBezeichnung);
            this.dataGridTableStyle1.MappingName = "Kunde[]";
            this.dataGridTableStyle1.ReadOnly = true;
            // 
            // colKundenummer
            // 
            this.colKundenummer.HeaderText = "Cliente";
            this.colKundenummer.MappingName = "Kundenummer";
            this.colKundenummer.Width = 100;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.HeaderText = "Descrizione";
            this.colBezeichnung.MappingName = "Bezeichnung";
            this.colBezeichnung.Width = 480;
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
            this.laInfo.TabIndex = 5;
            this.laInfo.TabStop = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btOK.Location = new System.Drawing.Point(5, 395);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(200, 46);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "Conferma";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btClose.Location = new System.Drawing.Point(211, 395);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(424, 46);
            this.btClose.TabIndex = 4;
            this.btClose.Text = "Chiudi";
            this.btClose.Click += new EventHandler(this.btClose_Click);
            // 
            // fKunden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.btSuchen);
            this.Controls.Add(this.edSuchtext);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fKunden";
            this.Text = "Cliente";
            this.WindowState = FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
