/*
 * Menu form whose buttons each open one sub-form modally, plus a button that closes the menu
 * itself. Each click creates a new sub-form, shows it with ShowDialog and disposes it after the
 * dialog returns, so the menu is blocked while a sub-form is open.
 */
using System.Windows.Forms;

using Pocket.RALNONO.Radix;

namespace PocketRalbeToPDA
{
    public class fMainFunktionen : Form
    {
        Button btZuordnungArtikelBarcode;
        Button btClose;
        Button btAuftragseingabe;
        Button btInventar;
        Button btnArtikelinfo;
        System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.btZuordnungArtikelBarcode = new Button();
            this.btClose = new Button();
            this.btAuftragseingabe = new Button();
            this.btInventar = new Button();
            this.btnArtikelinfo = new Button();
            this.SuspendLayout();
            // 
            // btZuordnungArtikelBarcode
            // 
            this.btZuordnungArtikelBarcode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btZuordnungArtikelBarcode.Location = new System.Drawing.Point(3, 3);
            this.btZuordnungArtikelBarcode.Name = "btZuordnungArtikelBarcode";
            this.btZuordnungArtikelBarcode.Size = new System.Drawing.Size(632, 35);
            this.btZuordnungArtikelBarcode.TabIndex = 5;
            this.btZuordnungArtikelBarcode.Text = "Assegnamento articolo - barcode";
            this.btZuordnungArtikelBarcode.Click += new System.EventHandler(this.btZuordnungArtikelBarcode_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btClose.Location = new System.Drawing.Point(3, 226);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(632, 35);
            this.btClose.TabIndex = 4;
            this.btClose.Text = "Indietro";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btAuftragseingabe
            // 
            this.btAuftragseingabe.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btAuftragseingabe.Location = new System.Drawing.Point(3, 44);
            this.btAuftragseingabe.Name = "btAuftragseingabe";
            this.btAuftragseingabe.Size = new System.Drawing.Size(632, 35);
            this.btAuftragseingabe.TabIndex = 6;
            this.btAuftragseingabe.Text = "Inserimento ordine";
            this.btAuftragseingabe.Click += new System.EventHandler(this.btAuftragseingabe_Click);
            // 
            // btInventar
            // 
            this.btInventar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btInventar.Location = new System.Drawing.Point(3, 126);
            this.btInventar.Name = "btInventar";
            this.btInventar.Size = new System.Drawing.Size(632, 35);
            this.btInventar.TabIndex = 7;
            this.btInventar.Text = "Inventario";
            this.btInventar.Click += new System.EventHandler(this.btInventar_Click);
            // 
            // btnArtikelinfo
            // 
            this.btnArtikelinfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnArtikelinfo.Location = new System.Drawing.Point(3, 85);
            this.btnArtikelinfo.Name = "btnArtikelinfo";
            this.btnArtikelinfo.Size = new System.Drawing.Size(632, 35);
            this.btnArtikelinfo.TabIndex = 8;
            this.btnArtikelinfo.Text = "Info articolo/SN";
            this.btnArtikelinfo.Click += new System.EventHandler(this.btnArtikelinfo_Click);
            // 
            // fMainFunktionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.btnArtikelinfo);
            this.Controls.Add(this.btInventar);
            this.Controls.Add(this.btAuftragseingabe);
            this.Controls.Add(this.btZuordnungArtikelBarcode);
            this.Controls.Add(this.btClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fMainFunktionen";
            this.Text = "Programmi aggiuntivi";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
        /// <summary>
        /// InitializeComponent must run first because it creates the buttons; the designer texts it
        /// sets are then replaced by localized texts from PocketRalbeToTechnikText and ACSText.
        /// </summary>
        public fMainFunktionen()
        {
            InitializeComponent();
            Text = PocketRalbeToTechnikText.AdditionalPrograms;
            btZuordnungArtikelBarcode.Text = PocketRalbeToTechnikText.AssignmentArticleBarcode;
            btInventar.Text = PocketRalbeToTechnikText.Inventory;
            btClose.Text = ACSText.Close;
            btAuftragseingabe.Text = PocketRalbeToTechnikText.OrderCreation;
            btnArtikelinfo.Text = PocketRalbeToTechnikText.ArticleInfo;
        }

        private void btClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btZuordnungArtikelBarcode_Click(object sender, System.EventArgs e)
        {
            // ShowDialog blocks until the sub-form closes, so Dispose runs only after the user has
            // left it; the other button handlers follow the same pattern.
            fBarcodeToArtikel oForm = new fBarcodeToArtikel();

            oForm.ShowDialog();
            oForm.Dispose();
        }

        private void btAuftragseingabe_Click(object sender, System.EventArgs e)
        {
            fAuftrageingeben oForm = new fAuftrageingeben();
            oForm.ShowDialog();
            oForm.Dispose();
        }

        private void btInventar_Click(object sender, System.EventArgs e)
        {
            fInventar oForm = new fInventar();
            oForm.ShowDialog();
            oForm.Dispose();
        }

        private void btnArtikelinfo_Click(object sender, System.EventArgs e)
        {
            fArtikelinfo oForm = new fArtikelinfo("");
            oForm.ShowDialog();
            oForm.Dispose();

        }

    }
}
