namespace PocketRalbeToPDA
{
    partial class fMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btClose = new System.Windows.Forms.Button();
            this.btZuordnungPaletteArtikel = new System.Windows.Forms.Button();
            this.btUmbuchenWareneingang = new System.Windows.Forms.Button();
            this.btKommissionierung = new System.Windows.Forms.Button();
            this.btUmbuchen = new System.Windows.Forms.Button();
            this.btWeitereFunktionen = new System.Windows.Forms.Button();
            this.btUmbuchenWareneingangArtikel = new System.Windows.Forms.Button();
            this.laInfo = new System.Windows.Forms.TextBox();
            this.btnConfig = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Location = new System.Drawing.Point(3, 235);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(632, 30);
            this.btClose.TabIndex = 0;
            this.btClose.Text = "Terminare";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btZuordnungPaletteArtikel
            // 
            this.btZuordnungPaletteArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btZuordnungPaletteArtikel.Location = new System.Drawing.Point(3, 25);
            this.btZuordnungPaletteArtikel.Name = "btZuordnungPaletteArtikel";
            this.btZuordnungPaletteArtikel.Size = new System.Drawing.Size(632, 30);
            this.btZuordnungPaletteArtikel.TabIndex = 1;
            this.btZuordnungPaletteArtikel.Text = "Assegnamento pallet - articolo";
            this.btZuordnungPaletteArtikel.Click += new System.EventHandler(this.btZuordnungPaletteArtikel_Click);
            // 
            // btUmbuchenWareneingang
            // 
            this.btUmbuchenWareneingang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btUmbuchenWareneingang.Location = new System.Drawing.Point(3, 58);
            this.btUmbuchenWareneingang.Name = "btUmbuchenWareneingang";
            this.btUmbuchenWareneingang.Size = new System.Drawing.Size(632, 30);
            this.btUmbuchenWareneingang.TabIndex = 2;
            this.btUmbuchenWareneingang.Text = "Trasferimento entrata merce pallet";
            this.btUmbuchenWareneingang.Click += new System.EventHandler(this.btUmbuchenWareneingang_Click);
            // 
            // btKommissionierung
            // 
            this.btKommissionierung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btKommissionierung.Location = new System.Drawing.Point(3, 128);
            this.btKommissionierung.Name = "btKommissionierung";
            this.btKommissionierung.Size = new System.Drawing.Size(632, 30);
            this.btKommissionierung.TabIndex = 3;
            this.btKommissionierung.Text = "Commissionamento";
            this.btKommissionierung.Click += new System.EventHandler(this.btKommissionierung_Click);
            // 
            // btUmbuchen
            // 
            this.btUmbuchen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btUmbuchen.Location = new System.Drawing.Point(3, 163);
            this.btUmbuchen.Name = "btUmbuchen";
            this.btUmbuchen.Size = new System.Drawing.Size(632, 30);
            this.btUmbuchen.TabIndex = 4;
            this.btUmbuchen.Text = "Trasf. (pallet/ubicazione/deposito";
            this.btUmbuchen.Click += new System.EventHandler(this.btUmbuchen_Click);
            // 
            // btWeitereFunktionen
            // 
            this.btWeitereFunktionen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btWeitereFunktionen.Location = new System.Drawing.Point(3, 199);
            this.btWeitereFunktionen.Name = "btWeitereFunktionen";
            this.btWeitereFunktionen.Size = new System.Drawing.Size(632, 30);
            this.btWeitereFunktionen.TabIndex = 5;
            this.btWeitereFunktionen.Text = "Programmi aggiuntivi";
            this.btWeitereFunktionen.Click += new System.EventHandler(this.btWeitereFunktionen_Click);
            // 
            // btUmbuchenWareneingangArtikel
            // 
            this.btUmbuchenWareneingangArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btUmbuchenWareneingangArtikel.Location = new System.Drawing.Point(3, 93);
            this.btUmbuchenWareneingangArtikel.Name = "btUmbuchenWareneingangArtikel";
            this.btUmbuchenWareneingangArtikel.Size = new System.Drawing.Size(632, 30);
            this.btUmbuchenWareneingangArtikel.TabIndex = 6;
            this.btUmbuchenWareneingangArtikel.Text = "Trasferimento entrata merce arti.";
            this.btUmbuchenWareneingangArtikel.Click += new System.EventHandler(this.btUmbuchenWareneingangArtikel_Click);
            // 
            // laInfo
            // 
            this.laInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.laInfo.BackColor = System.Drawing.SystemColors.Info;
            this.laInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.laInfo.Location = new System.Drawing.Point(3, 0);
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new System.Drawing.Size(549, 23);
            this.laInfo.TabIndex = 68;
            this.laInfo.TabStop = false;
            // 
            // btnConfig
            // 
            this.btnConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfig.Location = new System.Drawing.Point(558, 0);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(77, 23);
            this.btnConfig.TabIndex = 69;
            this.btnConfig.Text = "Config";
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // fMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.btUmbuchenWareneingangArtikel);
            this.Controls.Add(this.btWeitereFunktionen);
            this.Controls.Add(this.btUmbuchen);
            this.Controls.Add(this.btKommissionierung);
            this.Controls.Add(this.btUmbuchenWareneingang);
            this.Controls.Add(this.btZuordnungPaletteArtikel);
            this.Controls.Add(this.btClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fMain";
            this.Text = "Velravo Color";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fMain_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btZuordnungPaletteArtikel;
        private System.Windows.Forms.Button btUmbuchenWareneingang;
        private System.Windows.Forms.Button btKommissionierung;
        private System.Windows.Forms.Button btUmbuchen;
        private System.Windows.Forms.Button btWeitereFunktionen;
        private System.Windows.Forms.Button btUmbuchenWareneingangArtikel;
        private System.Windows.Forms.TextBox laInfo;
        private System.Windows.Forms.Button btnConfig;
    }
}
