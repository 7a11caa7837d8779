/*
 * Shows a read-only grid of loading-list positions whose quantities differ and asks whether to go
 * on anyway. The caller reads the answer from DialogResult: OK to proceed, Cancel to stop. The
 * array passed in is the form's only state and is shown as it is.
 */
using System;
using System.Windows.Forms;

using Pocket.RALNONO.Radix.VerkaufNS;

namespace PocketRalbeToPDA
{
    public class fLadelisteDifferenzen : Form
    {
        private VkLadelistePosition[] liLadelistebewDifferenzen;

        private Label laFrage;
        private DataGrid Grid;
        private DataGridTableStyle dataGridTableStyle1;
        private DataGridTextBoxColumn colArtkode;
        private DataGridTextBoxColumn colArtsuchtext;
        private DataGridTextBoxColumn colMenge;
        private DataGridTextBoxColumn colMengekommissioniert;
        private Button btWeiter;
        private Button btClose;
        private System.ComponentModel.IContainer components = null;

        public fLadelisteDifferenzen(VkLadelistePosition[] liDifferenzen)
        {
            InitializeComponent();
            // A null array becomes an empty one, so the binding and the GetType call below still
            // work and the grid is simply shown empty.
            liLadelistebewDifferenzen = liDifferenzen ?? new VkLadelistePosition[0];

            Text = PocketRalbeToTechnikText.Packinglist;
            laFrage.Text = PocketRalbeToTechnikText.Differenz;
            colArtkode.HeaderText = PocketRalbeToTechnikText.Article;
            colArtsuchtext.HeaderText = PocketRalbeToTechnikText.Beschreibung;
            colMenge.HeaderText = PocketRalbeToTechnikText.ConsignmentQuant;
            colMengekommissioniert.HeaderText = PocketRalbeToTechnikText.ConsignedQuant;
            btWeiter.Text = PocketRalbeToTechnikText.Proceed;
            btClose.Text = ACSText.Close;

            Grid.DataSource = liLadelistebewDifferenzen;
            // DataGrid applies a table style only when its MappingName equals the name of the
            // bound list, which for an array is its type name, such as "VkLadelistePosition[]".
            // Taking the name from the actual type keeps the four columns bound by the property
            // names Artkode, Artsuchtext, Menge and Mengekommissioniert.
            Grid.TableStyles[0].MappingName = liLadelistebewDifferenzen.GetType().Name;
        }

        private void btWeiter_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.laFrage = new Label();
            this.Grid = new DataGrid();
            this.dataGridTableStyle1 = new DataGridTableStyle();
            this.colArtkode = new DataGridTextBoxColumn();
            this.colArtsuchtext = new DataGridTextBoxColumn();
            this.colMenge = new DataGridTextBoxColumn();
            this.colMengekommissioniert = new DataGridTextBoxColumn();
            this.btWeiter = new Button();
            this.btClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // laFrage
            // 
            this.laFrage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.laFrage.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.laFrage.Location = new System.Drawing.Point(5, 3);
            this.laFrage.Name = "laFrage";
            this.laFrage.Size = new System.Drawing.Size(630, 36);
            this.laFrage.Text = "Quantità <> Quantità packinglist. Avanti?";
            // 
            // Grid
            // 
            this.Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Grid.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.Grid.DataMember = "";
            this.Grid.Location = new System.Drawing.Point(5, 45);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.Size = new System.Drawing.Size(630, 344);
            this.Grid.TabIndex = 2;
            this.Grid.TableStyles.Add(this.dataGridTableStyle1);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.DataGrid = this.Grid;
            this.dataGridTableStyle1.GridColumnStyles.Add(this.colArtkode);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.colArtsuchtext);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.colMenge);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.colMengekommissioniert);
            this.dataGridTableStyle1.MappingName = "VkLadelistePosition[]";
            this.dataGridTableStyle1.ReadOnly = true;
            // 
            // colArtkode
            // 
            this.colArtkode.HeaderText = "Articolo";
            this.colArtkode.MappingName = "Artkode";
            this.colArtkode.Width = 120;
            // 
            // colArtsuchtext
            // 
            this.colArtsuchtext.HeaderText = "Descrizione";
            this.colArtsuchtext.MappingName = "Artsuchtext";
            this.colArtsuchtext.Width = 250;
            // 
            // colMenge
            // 
            this.colMenge.HeaderText = "Quantità da comm.";
            this.colMenge.MappingName = "Menge";
            this.colMenge.Width = 110;
            // 
            // colMengekommissioniert
            // 
            this.colMengekommissioniert.HeaderText = "Comm.";
            this.colMengekommissioniert.MappingName = "Mengekommissioniert";
            this.colMengekommissioniert.Width = 110;
            // 
            // btWeiter
            // 
            this.btWeiter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btWeiter.Location = new System.Drawing.Point(5, 395);
            this.btWeiter.Name = "btWeiter";
            this.btWeiter.Size = new System.Drawing.Size(200, 46);
            this.btWeiter.TabIndex = 0;
            this.btWeiter.Text = "Continuare";
            this.btWeiter.Click += new EventHandler(this.btWeiter_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btClose.Location = new System.Drawing.Point(211, 395);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(424, 46);
            this.btClose.TabIndex = 1;
            this.btClose.Text = "Chiudi";
            this.btClose.Click += new EventHandler(this.btClose_Click);
            // 
            // fLadelisteDifferenzen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btWeiter);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.laFrage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fLadelisteDifferenzen";
            this.Text = "Packinglist";
            this.WindowState = FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
