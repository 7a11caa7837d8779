/*
 * Lists the transfer operations. Each button opens its own transfer dialog modally and waits for
 * it to close, then disposes it, so only one dialog is open at a time and the menu comes back
 * afterwards. The constructor replaces the designer captions with texts from the text tables, so a
 * language change made in the configuration shows only in menus opened after it.
 */
using System.Windows.Forms;

namespace PocketRalbeToPDA
{
    public class fMainUmbuchen : Form
    {
        Button btUmbuchenPalette;
        Button btUmbuchenVarStellplatz;
        Button btUmbuchenFixerStellplatz;
        Button btUmbuchenDepot;
        Button btUmbuchungVKLFS;
        Button btClose;
        System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.btUmbuchenPalette = new Button();
            this.btUmbuchenVarStellplatz = new Button();
            this.btUmbuchenFixerStellplatz = new Button();
            this.btUmbuchenDepot = new Button();
            this.btUmbuchungVKLFS = new Button();
            this.btClose = new Button();
            this.SuspendLayout();
            // 
            // btUmbuchenPalette
            // 
            this.btUmbuchenPalette.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btUmbuchenPalette.Location = new System.Drawing.Point(3, 3);
            this.btUmbuchenPalette.Name = "btUmbuchenPalette";
            this.btUmbuchenPalette.Size = new System.Drawing.Size(632, 35);
            this.btUmbuchenPalette.TabIndex = 0;
            this.btUmbuchenPalette.Text = "Trasferimento pallet";
            this.btUmbuchenPalette.Click += new System.EventHandler(this.btUmbuchenPalette_Click);
            // 
            // btUmbuchenVarStellplatz
            // 
            this.btUmbuchenVarStellplatz.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btUmbuchenVarStellplatz.Location = new System.Drawing.Point(3, 44);
            this.btUmbuchenVarStellplatz.Name = "btUmbuchenVarStellplatz";
            this.btUmbuchenVarStellplatz.Size = new System.Drawing.Size(632, 35);
            this.btUmbuchenVarStellplatz.TabIndex = 1;
            this.btUmbuchenVarStellplatz.Text = "Trasferimento ubicazione";
            this.btUmbuchenVarStellplatz.Click += new System.EventHandler(this.btUmbuchenVarStellplatz_Click);
            // 
            // btUmbuchenFixerStellplatz
            // 
            this.btUmbuchenFixerStellplatz.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btUmbuchenFixerStellplatz.Location = new System.Drawing.Point(3, 85);
            this.btUmbuchenFixerStellplatz.Name = "btUmbuchenFixerStellplatz";
            this.btUmbuchenFixerStellplatz.Size = new System.Drawing.Size(632, 35);
            this.btUmbuchenFixerStellplatz.TabIndex = 2;
            this.btUmbuchenFixerStellplatz.Text = "Trasferimento autom. ubicazione";
            this.btUmbuchenFixerStellplatz.Click += new System.EventHandler(this.btUmbuchenFixerStellplatz_Click);
            // 
            // btUmbuchenDepot
            // 
            this.btUmbuchenDepot.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btUmbuchenDepot.Location = new System.Drawing.Point(3, 126);
            this.btUmbuchenDepot.Name = "btUmbuchenDepot";
            this.btUmbuchenDepot.Size = new System.Drawing.Size(632, 35);
            this.btUmbuchenDepot.TabIndex = 3;
            this.btUmbuchenDepot.Text = "Traferimento deposito";
            this.btUmbuchenDepot.Click += new System.EventHandler(this.btUmbuchenDepot_Click);
            // 
            // btUmbuchungVKLFS
            // 
            this.btUmbuchungVKLFS.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btUmbuchungVKLFS.Location = new System.Drawing.Point(3, 167);
            this.btUmbuchungVKLFS.Name = "btUmbuchungVKLFS";
            this.btUmbuchungVKLFS.Size = new System.Drawing.Size(632, 35);
            this.btUmbuchungVKLFS.TabIndex = 4;
            this.btUmbuchungVKLFS.Text = "Trasferimento interno";
            this.btUmbuchungVKLFS.Click += new System.EventHandler(this.btUmbuchungVKLFS_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btClose.Location = new System.Drawing.Point(3, 226);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(632, 35);
            this.btClose.TabIndex = 5;
            this.btClose.Text = "Indietro";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // fMainUmbuchen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.btUmbuchungVKLFS);
            this.Controls.Add(this.btUmbuchenDepot);
            this.Controls.Add(this.btUmbuchenFixerStellplatz);
            this.Controls.Add(this.btUmbuchenVarStellplatz);
            this.Controls.Add(this.btUmbuchenPalette);
            this.Controls.Add(this.btClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fMainUmbuchen";
            this.Text = "Trasferimento";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
        public fMainUmbuchen()
        {
            InitializeComponent();
            Text = PocketRalbeToTechnikText.Transfer;
            btUmbuchenPalette.Text = PocketRalbeToTechnikText.TransferPallet;
            btUmbuchenVarStellplatz.Text = PocketRalbeToTechnikText.TransferStoringPos;
            btUmbuchenFixerStellplatz.Text = PocketRalbeToTechnikText.TransferStoringPosAutom;
            btUmbuchenDepot.Text = PocketRalbeToTechnikText.TransferDepot;
            btUmbuchungVKLFS.Text = PocketRalbeToTechnikText.TransferIntern;
            btClose.Text = ACSText.Close;
        }

        private void btClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btUmbuchenPalette_Click(object sender, System.EventArgs e)
        {
            fUmbuchungWareneingangPalette oForm = new fUmbuchungWareneingangPalette(2);
            oForm.ShowDialog();
            // Dispose is called explicitly because a form shown with ShowDialog is only hidden
            // when it closes, not disposed. Without this call each click would keep the old dialog
            // and its controls alive.
            oForm.Dispose();
        }

        private void btUmbuchenVarStellplatz_Click(object sender, System.EventArgs e)
        {
            // Each click builds a fresh dialog, so no entered data carries over from an earlier
            // visit to the same transfer screen.
            fUmbuchenVarStellplatz oForm = new fUmbuchenVarStellplatz();
            oForm.ShowDialog();
            oForm.Dispose();
        }

        private void btUmbuchenFixerStellplatz_Click(object sender, System.EventArgs e)
        {
            fUmbuchenFixerStellplatz oForm = new fUmbuchenFixerStellplatz();
            oForm.ShowDialog();
            oForm.Dispose();
        }

        private void btUmbuchenDepot_Click(object sender, System.EventArgs e)
        {
            fUmbuchenDepot oForm = new fUmbuchenDepot();
            oForm.ShowDialog();
            oForm.Dispose();
        }

        private void btUmbuchungVKLFS_Click(object sender, System.EventArgs e)
        {
            fUmbuchungVKLFS oForm = new fUmbuchungVKLFS();
            oForm.ShowDialog();
            oForm.Dispose();
        }
    }
}
