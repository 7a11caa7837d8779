/*
 * A dialog that builds the positions of a sales order and hands them to the sales service. The
 * caller passes the order, a register and the customer text. Load binds an in-memory position list
 * to the grid and reads the register's depot, which decides whether a storage slot must be
 * scanned. The key handlers move the operator from article to slot (when enabled) to quantity.
 * Enter in the quantity field appends a validated position and resets the inputs. Saving copies
 * the list into the order and closes with OK only when the service call succeeds, while Close sets
 * Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.LagerNS;
using Pocket.RALNONO.Radix.StammdatenNS;
using Pocket.RALNONO.Radix.VerkaufNS;

namespace PocketRalbeToPDA
{
    public class fAuftragsbewegungeingeben : System.Windows.Forms.Form
    {
        /// <summary>
        /// Article from the last successful scan; it is null before a scan, after a failed scan and
        /// after each reset.
        /// </summary>
        Artikel oArtikel;
        VKAuftrag oAuftrag;
        /// <summary>
        /// Positions entered so far; the grid is bound to this list, so Add and RemoveAt show up in
        /// it.
        /// </summary>
        BindingList<VKAuftragbew> liAuftragbewegungen;
        Register oRegister;
        /// <summary>
        /// Slot resolved for the current position; it stays null when the slot field is disabled.
        /// </summary>
        Stellplatz oStellplatz;
        /// <summary>
        /// Filled once in Load and stays null if the depot lookup sets nothing; slot lookups then
        /// cannot run.
        /// </summary>
        Depot oDepot;
        private TextBox edArtikel;
        private Label label3;
        private TextBox laInfo;
        private Button btBeenden;
        private TextBox edMenge;
        private Label label5;
        private TextBox laKundeBez;
        private Label laMasseinheit;
        private TextBox edStellplatz;
        private Label laStellplatz;
        private Button btLoeschen;
        private DataGrid Grid;
        private Button btAddPosition;
        private Button btSpeichern;
        private DataGridTextBoxColumn dataGridTextBoxColumn1;
        private DataGridTextBoxColumn dataGridTextBoxColumn2;
        private DataGridTextBoxColumn dataGridTextBoxColumn3;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public fAuftragsbewegungeingeben(VKAuftrag _auftrag, Register _register,string _kunde)
        {
            InitializeComponent();
            oAuftrag = _auftrag;
            oRegister = _register;
            this.laKundeBez.Text = _kunde;
        }

        private void fAuftragsbewegungeingeben_Load(object sender, EventArgs e)
        {
            liAuftragbewegungen = new BindingList<VKAuftragbew>();

            this.label3.Text = PocketRalbeToTechnikText.Article;
            this.label5.Text = PocketRalbeToTechnikText.Quantity;
            this.btAddPosition.Text = PocketRalbeToTechnikText.AddPosition;
            this.btLoeschen.Text = PocketRalbeToTechnikText.Delete;
            this.laMasseinheit.Text = PocketRalbeToTechnikText.Pieces;
            this.laStellplatz.Text = PocketRalbeToTechnikText.StoringPosition;
            this.btSpeichern.Text = PocketRalbeToTechnikText.SaveOrders;
            this.btBeenden.Text = ACSText.Close;
            this.Text = PocketRalbeToTechnikText.OrderCreation;

            this.dataGridTextBoxColumn1.HeaderText = PocketRalbeToTechnikText.Article;
            this.dataGridTextBoxColumn2.HeaderText = PocketRalbeToTechnikText.StoringPosition;
            this.dataGridTextBoxColumn3.HeaderText = PocketRalbeToTechnikText.Quantity;
            this.laInfo.Text = PocketRalbeToTechnikText.InsertCustomer;

            // Sets the table style's mapping name to the runtime type name of the bound list so
            // the designer's three column styles match it; the designer's own value would not.
            Grid.TableStyles[0].MappingName = liAuftragbewegungen.GetType().Name;
            Grid.DataSource = liAuftragbewegungen;

            // The depot comes from the register's DepotID2 and is passed by ref, so oDepot keeps
            // null unless the call assigns it.
            LagerProxy.Try(q => q.GetDepotFromID(oRegister.DepotID2, ref oDepot));

            edStellplatz.Enabled = false;
            // Slot entry is used only when the depot's Depotsummejestellplatz equals 1; otherwise
            // positions are stored without a slot and button state ignores it.
            if (oDepot != null && oDepot.Depotsummejestellplatz == 1) edStellplatz.Enabled = true;

            InitNewArtikel();

        }

        private void SetButtonState()
        {
            // Add needs an article and, only while the slot field is enabled, a resolved slot.
            // Save needs an order and at least one position, so both start disabled after Load.
            this.btAddPosition.Enabled = oArtikel != null && (oStellplatz != null || edStellplatz.Enabled == false);
            this.btSpeichern.Enabled = oAuftrag != null && liAuftragbewegungen.Count > 0;
        }

        /// <summary>
        /// Clears the per-position inputs and state but keeps the list; called at load and after
        /// each added position, refreshing the grid so new rows appear.
        /// </summary>
        private void InitNewArtikel()
        {
            Grid.Refresh();
            edArtikel.Text = "";
            oArtikel = null;
            edStellplatz.Text = "";
            oStellplatz = null;
            edMenge.Text = "";
            laMasseinheit.Text = "";
            edArtikel.Focus();
            laInfo.Text = PocketRalbeToTechnikText.ScanArticle;
            SetButtonState();
        }

        private void btBeenden_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void edArtikel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                Seriennummer oSer;
                var r = PocketRalbeToTechnik.GetArtikelFromScan(edArtikel.Text, out oArtikel, out oSer);
                // A result with a warning is handled like an error: the article is discarded and
                // the service message is shown.
                if (!r.ResultOK || r.ResultWithWarning)
                {
                    laInfo.Text = Common.GetErrorFromServiceResult(r, PocketRalbeToTechnik.getSprache());
                    edArtikel.Text = "";
                    laMasseinheit.Text = "";
                    oArtikel = null;
                }
                else
                {
                    // Replaces the raw scan text with article code plus search text.
                    edArtikel.Text = oArtikel.Artkode + " " + oArtikel.Artsuchtext;
                    this.laMasseinheit.Text = oArtikel.Masskode;

                    if (edStellplatz.Enabled)
                    {
                        laInfo.Text = PocketRalbeToTechnikText.ScanStoringPosition;
                        edStellplatz.Focus();
                    }
                    else
                    {
                        laInfo.Text = PocketRalbeToTechnikText.InsertQuantity;
                        edMenge.Focus();
                    }
                }
                SetButtonState();
            }
        }

        private void btSpeichern_Click(object sender, EventArgs e)
        {
            if (liAuftragbewegungen.Count == 0)
            {
                MessageBox.Show(PocketRalbeToTechnikText.PositionError);
                return;
            }

            // A leftover nonzero quantity means a position was typed but not added, so saving is
            // refused to avoid losing it. For example "3" stops the save, while "0.001" rounds to
            // 0 and lets it continue.
            if (!String.IsNullOrEmpty(edMenge.Text))
            {
                decimal menge;
                if (!decimal.TryParse(edMenge.Text, out menge))
                {
                    laInfo.Text = PocketRalbeToTechnikText.QuantityConvertError;
                    return;
                }
                menge = Math.Round(menge, 2);
                if (menge != 0)
                {
                    MessageBox.Show(PocketRalbeToTechnikText.Save + " " + PocketRalbeToTechnikText.OrderPosition);
                    return;
                }
            }
            // Beschreibung and Zusatzbeschreibung hold display text for the grid (article search
            // text, slot code). They are snapshotted by index, blanked before sending, and
            // restored from the snapshot if the call fails, so the grid shows them again for a
            // retry.
            var liBeschreibungen = liAuftragbewegungen.Select(q => new { q.Beschreibung, q.Zusatzbeschreibung }).ToList();
            foreach (var row in liAuftragbewegungen)
            {
                row.Beschreibung = "";
                row.Zusatzbeschreibung = "";
            }

            // The array stays assigned to the order even after a failed call; the next save
            // overwrites it.
            oAuftrag.Positionen = liAuftragbewegungen.ToArray();
            VKAuftrag oAuftragCreated = null;
            var r = VerkaufProxy.Try(q => q.CreateAuftrag(oAuftrag, PocketRalbeToTechnik.GetUserContextVerkauf(),
                ref oAuftragCreated));
            // Only the result decides the outcome; on failure the dialog stays open with the error
            // in the info line.
            if (!r.ResultOK)
            {
                for (int i = 0; i < liBeschreibungen.Count; i++)
                {
                    liAuftragbewegungen[i].Beschreibung = liBeschreibungen[i].Beschreibung;
                    liAuftragbewegungen[i].Zusatzbeschreibung = liBeschreibungen[i].Zusatzbeschreibung;
                }
                laInfo.Text = Common.GetErrorFromServiceResult(r, PocketRalbeToTechnik.getSprache());
                MessageBox.Show(PocketRalbeToTechnikText.ErrorOrder);
            }
            else this.DialogResult = DialogResult.OK;

        }

        private void btAddPosition_Click(object sender, EventArgs e)
        {
            AddPosition();
        }

        private void AddPosition()
        {
            if (oArtikel == null)
            {
                MessageBox.Show(PocketRalbeToTechnikText.InsertArticle);
                return;
            }
            if (oStellplatz == null && edStellplatz.Enabled)
            {
                MessageBox.Show(PocketRalbeToTechnikText.ScanStoringPosition);
                return;
            }

            if (String.IsNullOrEmpty(edMenge.Text))
            {
                MessageBox.Show(PocketRalbeToTechnikText.InsertQuantity);
                return;
            }

            decimal menge;
            if (!decimal.TryParse(edMenge.Text, out menge))
            {
                laInfo.Text = PocketRalbeToTechnikText.QuantityConvertError;
                return;
            }
            // Rounds to two decimals before the zero check, so 0.004 becomes 0.00 and is rejected,
            // and 2.499 becomes 2.50. Negative amounts pass.
            menge = Math.Round(menge, 2);
            if (menge == 0)
            {
                laInfo.Text = PocketRalbeToTechnikText.ZeroQuantity2;
                return;
            }

            var row = new VKAuftragbew();
            // The first position gets 1, later ones the maximum plus one, so numbers stay unique
            // after deletions. For example, deleting 2 from 1, 2, 3 gives 4 next, and the gap is
            // not renumbered.
            row.Bewposition = liAuftragbewegungen.Count == 0 ? 1 : liAuftragbewegungen.Max(q => q.Bewposition) + 1;
            row.Artid = oArtikel.Artid;
            row.Beschreibung = oArtikel.Artsuchtext;
            // Without a slot, both the slot id and its display column get empty strings.
            row.Stplid = oStellplatz != null ? oStellplatz.Stplid : "";
            row.Zusatzbeschreibung = oStellplatz != null ? oStellplatz.Stplkode : "";
          
            row.Bewmenge = Convert.ToDouble(menge);
            // The Specified flag marks the quantity as present, following the XML serializer's
            // Specified pattern.
            row.BewmengeSpecified = true;

            liAuftragbewegungen.Add(row);
            InitNewArtikel();
        }

        private void btLoeschen_Click(object sender, EventArgs e)
        {
            // An index of -1 means no row is selected; the removal uses the grid index as the list
            // index.
            if (Grid.CurrentRowIndex == -1) return;
            if (MessageBox.Show(PocketRalbeToTechnikText.DeletePosition, PocketRalbeToTechnikText.OrderPosition
                , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                liAuftragbewegungen.RemoveAt(Grid.CurrentRowIndex);
        }

        private void edMenge_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter here runs the same validation and add as the button.
            if (e.KeyChar == '\r') AddPosition();
        }

        private void edStellplatz_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Without a depot no slot can be looked up, so the input is cleared.
                if (oDepot == null)
                {
                    edStellplatz.Text = "";
                    oStellplatz = null;
                    laInfo.Text = PocketRalbeToTechnikText.MissingBeginDepot;
                    return;
                }

                // Looks up the scanned text within the loaded depot; a warning counts as failure
                // and resets the slot.
                var r = LagerProxy.Try(q => q.GetStellplatz(edStellplatz.Text, oDepot.Depotid, out oStellplatz));
                if (!r.ResultOK || r.ResultWithWarning)
                {
                    laInfo.Text = Common.GetErrorFromServiceResult(r, PocketRalbeToTechnik.getSprache());
                    edStellplatz.Text = "";
                    oStellplatz = null;
                    return;
                }

                edStellplatz.Text = oStellplatz.Stplkode;

                laInfo.Text = PocketRalbeToTechnikText.InsertQuantity;
                edMenge.Focus();
                SetButtonState();
            }
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Designer layout. Load overwrites the fixed captions and column headers set here with
        /// localized texts and replaces the table style's mapping name.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.edArtikel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.laInfo = new System.Windows.Forms.TextBox();
            this.btBeenden = new System.Windows.Forms.Button();
            this.edMenge = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.laKundeBez = new System.Windows.Forms.TextBox();
            this.laMasseinheit = new System.Windows.Forms.Label();
            this.edStellplatz = new System.Windows.Forms.TextBox();
            this.laStellplatz = new System.Windows.Forms.Label();
            this.btLoeschen = new System.Windows.Forms.Button();
            this.Grid = new System.Windows.Forms.DataGrid();
            this.btAddPosition = new System.Windows.Forms.Button();
            this.btSpeichern = new System.Windows.Forms.Button();
            System.Windows.Forms.DataGridTableStyle dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.SuspendLayout();
            // 
            // dataGridTableStyle1
            // 
            dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn1);
            dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn2);
            dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn3);
            dataGridTableStyle1.MappingName = "List<VKAuftragbew>";
            // 
            // dataGridTextBoxColumn1
            // 
            this.dataGridTextBoxColumn1.Format = "";
            this.dataGridTextBoxColumn1.FormatInfo = null;
            this.dataGridTextBoxColumn1.MappingName = "Beschreibung";
            this.dataGridTextBoxColumn1.Width = 70;
            // 
            // dataGridTextBoxColumn2
            // 
            this.dataGridTextBoxColumn2.Format = "";
            this.dataGridTextBoxColumn2.FormatInfo = null;
            this.dataGridTextBoxColumn2.MappingName = "Zusatzbeschreibung";
            this.dataGridTextBoxColumn2.Width = 70;
            // 
            // dataGridTextBoxColumn3
            // 
            this.dataGridTextBoxColumn3.Format = "";
            this.dataGridTextBoxColumn3.FormatInfo = null;
            this.dataGridTextBoxColumn3.MappingName = "Bewmenge";
            // 
            // edArtikel
            // 
            this.edArtikel.AcceptsReturn = true;
            this.edArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.edArtikel.Location = new System.Drawing.Point(70, 26);
            this.edArtikel.Name = "edArtikel";
            this.edArtikel.Size = new System.Drawing.Size(565, 23);
            this.edArtikel.TabIndex = 1;
            this.edArtikel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edArtikel_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 18);
            this.label3.Text = "Articolo";
            // 
            // laInfo
            // 
            this.laInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.laInfo.BackColor = System.Drawing.SystemColors.Info;
            this.laInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.laInfo.Location = new System.Drawing.Point(3, 429);
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new System.Drawing.Size(632, 23);
            this.laInfo.TabIndex = 3;
            this.laInfo.TabStop = false;
            // 
            // btBeenden
            // 
            this.btBeenden.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btBeenden.Location = new System.Drawing.Point(152, 397);
            this.btBeenden.Name = "btBeenden";
            this.btBeenden.Size = new System.Drawing.Size(483, 26);
            this.btBeenden.TabIndex = 5;
            this.btBeenden.Text = "Terminare";
            this.btBeenden.Click += new System.EventHandler(this.btBeenden_Click);
            // 
            // edMenge
            // 
            this.edMenge.Location = new System.Drawing.Point(70, 84);
            this.edMenge.Name = "edMenge";
            this.edMenge.Size = new System.Drawing.Size(79, 23);
            this.edMenge.TabIndex = 2;
            this.edMenge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edMenge_KeyPress);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 18);
            this.label5.Text = "Quantità";
            // 
            // laKundeBez
            // 
            this.laKundeBez.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.laKundeBez.BackColor = System.Drawing.SystemColors.Info;
            this.laKundeBez.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.laKundeBez.Location = new System.Drawing.Point(4, 3);
            this.laKundeBez.Name = "laKundeBez";
            this.laKundeBez.ReadOnly = true;
            this.laKundeBez.Size = new System.Drawing.Size(631, 19);
            this.laKundeBez.TabIndex = 88;
            this.laKundeBez.TabStop = false;
            // 
            // laMasseinheit
            // 
            this.laMasseinheit.Location = new System.Drawing.Point(155, 88);
            this.laMasseinheit.Name = "laMasseinheit";
            this.laMasseinheit.Size = new System.Drawing.Size(52, 18);
            this.laMasseinheit.Text = "Articolo";
            // 
            // edStellplatz
            // 
            this.edStellplatz.AcceptsReturn = true;
            this.edStellplatz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.edStellplatz.Location = new System.Drawing.Point(70, 55);
            this.edStellplatz.Name = "edStellplatz";
            this.edStellplatz.Size = new System.Drawing.Size(565, 23);
            this.edStellplatz.TabIndex = 123;
            this.edStellplatz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edStellplatz_KeyPress);
            // 
            // laStellplatz
            // 
            this.laStellplatz.Location = new System.Drawing.Point(4, 58);
            this.laStellplatz.Name = "laStellplatz";
            this.laStellplatz.Size = new System.Drawing.Size(60, 18);
            this.laStellplatz.Text = "Ubicaz.";
            // 
            // btLoeschen
            // 
            this.btLoeschen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btLoeschen.Location = new System.Drawing.Point(152, 115);
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.Size = new System.Drawing.Size(483, 26);
            this.btLoeschen.TabIndex = 127;
            this.btLoeschen.Text = "Elimina";
            this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
            // 
            // Grid
            // 
            this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Grid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Grid.Location = new System.Drawing.Point(4, 147);
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(631, 244);
            this.Grid.TabIndex = 126;
            this.Grid.TableStyles.Add(dataGridTableStyle1);
            // 
            // btAddPosition
            // 
            this.btAddPosition.Location = new System.Drawing.Point(4, 115);
            this.btAddPosition.Name = "btAddPosition";
            this.btAddPosition.Size = new System.Drawing.Size(145, 26);
            this.btAddPosition.TabIndex = 125;
            this.btAddPosition.Text = "Aggiungi positione";
            this.btAddPosition.Click += new System.EventHandler(this.btAddPosition_Click);
            // 
            // btSpeichern
            // 
            this.btSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btSpeichern.Location = new System.Drawing.Point(4, 397);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(145, 26);
            this.btSpeichern.TabIndex = 128;
            this.btSpeichern.Text = "Salvare ordine";
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // fAuftragsbewegungeingeben
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.btLoeschen);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.btAddPosition);
            this.Controls.Add(this.edStellplatz);
            this.Controls.Add(this.laStellplatz);
            this.Controls.Add(this.laMasseinheit);
            this.Controls.Add(this.laKundeBez);
            this.Controls.Add(this.edMenge);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.edArtikel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.btBeenden);
            this.Name = "fAuftragsbewegungeingeben";
            this.Text = "Creazione ordine";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fAuftragsbewegungeingeben_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
