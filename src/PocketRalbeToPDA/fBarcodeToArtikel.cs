/*
 * Assigns a barcode to an article in two scans. Enter in the article box resolves the scan into
 * oArtikel through GetArtikelFromScan. Enter in the barcode box then moves focus to the assign
 * button, and the button stores the trimmed barcode for that article through StammdatenProxy.Try.
 * oArtikel is the state every handler shares: the assign button is enabled only while it is set.
 * InitForm clears it and both boxes after a successful assignment and leaves the outcome in the
 * read-only laInfo box.
 */
using System;
using System.Windows.Forms;

using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.StammdatenNS;

namespace PocketRalbeToPDA
{
    public class fBarcodeToArtikel : Form
    {
        private Artikel oArtikel;

        private Label label1;
        private TextBox edArtikel;
        private Label label2;
        private TextBox edBarcode;
        private Button btZuordnen;
        private Button btBeenden;
        private TextBox laInfo;
        private System.ComponentModel.IContainer components = null;

        public fBarcodeToArtikel()
        {
            // InitializeComponent must run first so the controls exist; the lines below then
            // replace the designer's fixed captions with PocketRalbeToTechnikText strings.
            InitializeComponent();
            Text = PocketRalbeToTechnikText.AssignmentBarcode;
            label1.Text = PocketRalbeToTechnikText.Article;
            label2.Text = PocketRalbeToTechnikText.ScanBarcode;
            btZuordnen.Text = PocketRalbeToTechnikText.Assignment;
            btBeenden.Text = ACSText.Close;
            InitForm(PocketRalbeToTechnikText.ScanArticle);
        }

        private void InitForm(string inText)
        {
            oArtikel = null;
            edArtikel.Text = "";
            edBarcode.Text = "";
            laInfo.Text = inText;
            ActiveControl = edArtikel;
            SetButtonState();
        }

        private void SetButtonState()
        {
            btZuordnen.Enabled = oArtikel != null;
        }

        private void edArtikel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Marks the Enter key as handled so the text box does not process it further.
                e.Handled = true;
                Seriennummer oSN;
                IServiceResult oResult = PocketRalbeToTechnik.GetArtikelFromScan(edArtikel.Text, out oArtikel, out oSN);
                // A result carrying a warning counts as a failure too. oArtikel is nulled again
                // because the out parameter may already hold an article when the call reports an
                // error. The serial number in oSN is not used here.
                if (!oResult.ResultOK || oResult.ResultWithWarning || oArtikel == null)
                {
                    laInfo.Text = Common.GetErrorFromServiceResult(oResult, PocketRalbeToTechnik.getSprache());
                    edArtikel.Text = "";
                    oArtikel = null;
                }
                else
                {
                    edArtikel.Text = oArtikel.Artkode + " - " + oArtikel.Artsuchtext;
                    laInfo.Text = PocketRalbeToTechnikText.InsertBarcode;
                    edBarcode.Focus();
                }
                SetButtonState();
            }
        }

        private void edBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                // Without a resolved article there is nothing to assign the barcode to, so the
                // user is sent back to the article box.
                if (oArtikel == null)
                {
                    laInfo.Text = PocketRalbeToTechnikText.ScanArticle;
                    edArtikel.Focus();
                }
                else btZuordnen.Focus();
            }
        }

        private void btZuordnen_Click(object sender, EventArgs e)
        {
            if (oArtikel == null)
            {
                laInfo.Text = PocketRalbeToTechnikText.ScanArticle;
                edArtikel.Focus();
                return;
            }
            if (edBarcode.Text.Trim() == "")
            {
                laInfo.Text = PocketRalbeToTechnikText.InsertBarcode;
                edBarcode.Focus();
                return;
            }

            // The trimmed barcode is written back so that the service call and the confirmation
            // text use the same value.
            edBarcode.Text = edBarcode.Text.Trim();
            Cursor.Current = Cursors.WaitCursor;
            ServiceResult oResult = StammdatenProxy.Try(q => q.SetArtikelBarcode(oArtikel.Artid, edBarcode.Text, PocketRalbeToTechnik.GetUserContextStammdaten()));
            Cursor.Current = Cursors.Default;
            if (!oResult.ResultOK)
            {
                laInfo.Text = Common.GetErrorFromServiceResult(oResult, PocketRalbeToTechnik.getSprache());
                edBarcode.Focus();
                return;
            }
            // The message is built before InitForm runs, so oArtikel.Artkode is still read from
            // the assigned article; InitForm then clears the form for the next pair.
            InitForm(PocketRalbeToTechnikText.AssignmentMessage + ": " + edBarcode.Text + " -> " + oArtikel.Artkode);
        }

        private void btBeenden_Click(object sender, EventArgs e)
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
            this.label2 = new Label();
            this.edBarcode = new TextBox();
            this.btZuordnen = new Button();
            this.btBeenden = new Button();
            this.laInfo = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 18);
            this.label1.Text = "Articolo";
            // 
            // edArtikel
            // 
            this.edArtikel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edArtikel.Location = new System.Drawing.Point(105, 3);
            this.edArtikel.Name = "edArtikel";
            this.edArtikel.Size = new System.Drawing.Size(530, 23);
            this.edArtikel.TabIndex = 0;
            this.edArtikel.KeyPress += new KeyPressEventHandler(this.edArtikel_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 18);
            this.label2.Text = "Barcode";
            // 
            // edBarcode
            // 
            this.edBarcode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edBarcode.Location = new System.Drawing.Point(105, 32);
            this.edBarcode.Name = "edBarcode";
            this.edBarcode.Size = new System.Drawing.Size(530, 23);
            this.edBarcode.TabIndex = 1;
            this.edBarcode.KeyPress += new KeyPressEventHandler(this.edBarcode_KeyPress);
            // 
            // btZuordnen
            // 
            this.btZuordnen.Location = new System.Drawing.Point(9, 61);
            this.btZuordnen.Name = "btZuordnen";
            this.btZuordnen.Size = new System.Drawing.Size(200, 46);
            this.btZuordnen.TabIndex = 2;
            this.btZuordnen.Text = "Assegnazione";
            this.btZuordnen.Click += new EventHandler(this.btZuordnen_Click);
            // 
            // btBeenden
            // 
            this.btBeenden.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btBeenden.Location = new System.Drawing.Point(215, 61);
            this.btBeenden.Name = "btBeenden";
            this.btBeenden.Size = new System.Drawing.Size(420, 46);
            this.btBeenden.TabIndex = 3;
            this.btBeenden.Text = "Chiudi";
            this.btBeenden.Click += new EventHandler(this.btBeenden_Click);
            // 
            // laInfo
            // 
            this.laInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.laInfo.BackColor = System.Drawing.SystemColors.Info;
            this.laInfo.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.laInfo.Location = new System.Drawing.Point(9, 113);
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new System.Drawing.Size(626, 23);
            this.laInfo.TabIndex = 4;
            this.laInfo.TabStop = false;
            // 
            // fBarcodeToArtikel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.btBeenden);
            this.Controls.Add(this.btZuordnen);
            this.Controls.Add(this.edBarcode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edArtikel);
            this.Controls.Add(this.label1);
            this.Name = "fBarcodeToArtikel";
            this.Text = "Assegnazione barcode";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
