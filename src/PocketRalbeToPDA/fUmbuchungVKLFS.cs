/*
 * Transfers an internal delivery note once a serial number has been confirmed for each of its
 * movements. Scanning a document number in the top field loads the delivery note from the service
 * and clears earlier confirmations. SetButtonState then lists the movements still lacking a
 * confirmation and makes the first of them current. Each scanned serial is looked up for the
 * current movement's article and, if found, stored as a confirmation record, which removes that
 * movement from the list. When the list is empty the transfer button sends the document id with
 * all confirmation records, and the form resets whether the call succeeds or fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.LagerNS;
using PocketRalbeToPDA;
using PocketRalbeToPDA.RalbeToNS;
using System.Linq;

namespace PocketRalbeToPDA
{
    public class fUmbuchungVKLFS : System.Windows.Forms.Form
    {
        /// <summary>
        /// Delivery note loaded by the last successful scan; null until then and after every reset,
        /// which keeps the transfer button disabled.
        /// </summary>
        private RalbeToNS.VKLieferschein oLieferschein;

        /// <summary>
        /// Movements still awaiting a serial number, rebuilt by SetButtonState and bound to the
        /// grid.
        /// </summary>
        List<RalbeToNS.VKLieferscheinbew> oLieferscheinbewegungen = new List<RalbeToNS.VKLieferscheinbew>();
        /// <summary>
        /// Confirmation records collected from scanned serials; a movement counts as confirmed once
        /// any record carries its Vklfsbewid, and the whole list is sent with the transfer.
        /// </summary>
        List<Pocket.RALNONO.Radix.LagerNS.VKLieferscheinbewegungSeriennummerToCreate> oVKLieferscheinbewegungSeriennummerToCreate = new List<Pocket.RALNONO.Radix.LagerNS.VKLieferscheinbewegungSeriennummerToCreate>();
        /// <summary>
        /// Movement the next scanned serial is checked against: the first entry of the pending
        /// list, or null when nothing is pending.
        /// </summary>
        private RalbeToNS.VKLieferscheinbew oLieferscheinbewegung = null;

        private System.Windows.Forms.TextBox laInfo;
        private System.Windows.Forms.Button btBeenden;
        private System.Windows.Forms.TextBox edLieferschein;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btUmbuchung;
        private System.Windows.Forms.DataGrid Grid;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.TextBox edSeriennummer;
        private System.Windows.Forms.DataGridTextBoxColumn colArtikel;
        private System.Windows.Forms.DataGridTextBoxColumn colBeschreibung;
        private System.Windows.Forms.DataGridTextBoxColumn colMenge;
        private System.Windows.Forms.Label laSeriennummer;
        private System.Windows.Forms.Label laArtikel;
        private System.Windows.Forms.Label laArtikelZuBestaetigen;
        private System.Windows.Forms.DataGridTextBoxColumn colVklfsbewid;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer texts are overwritten here with localized strings, so the label and header
        /// texts set in InitializeComponent never show.
        /// </summary>
        public fUmbuchungVKLFS()
        {
            InitializeComponent();

            this.Text = PocketRalbeToTechnikText.Transfer1;

            this.label1.Text = PocketRalbeToTechnikText.Transfer1;
            this.laSeriennummer.Text = PocketRalbeToTechnikText.ScanSerialNr1;
            this.laArtikelZuBestaetigen.Text = PocketRalbeToTechnikText.ZuBestaetigendeBewegungen;
            this.laArtikel.Text = PocketRalbeToTechnikText.Article;
            this.btUmbuchung.Text = PocketRalbeToTechnikText.Transfer1;
            this.btBeenden.Text = ACSText.Close;

            this.colArtikel.HeaderText = PocketRalbeToTechnikText.Article;
            this.colBeschreibung.HeaderText = PocketRalbeToTechnikText.Beschreibung;
            this.colMenge.HeaderText = PocketRalbeToTechnikText.Quantity;
        }

        /// <summary>
        /// Resets to the empty start state: no delivery note, no confirmations, an empty grid, and
        /// focus on the document field with the scan prompt shown.
        /// </summary>
        private void InitForm()
        {
            oLieferschein = null;
            oVKLieferscheinbewegungSeriennummerToCreate.Clear();
            oLieferscheinbewegungen.Clear();
            oLieferscheinbewegung = null;
            Grid.DataSource = null;
            edSeriennummer.Text = "";
            laArtikel.Text = "";

            edLieferschein.Text = "";
            laInfo.Text = PocketRalbeToTechnikText.ScanTransfer;
            edLieferschein.Focus();
        }
        /// <summary>
        /// Besides the button, this rebuilds the pending list from the loaded delivery note and
        /// picks the current movement, so it must run after every change to oLieferschein or to the
        /// confirmation records.
        /// </summary>
        private void SetButtonState()
        {
            if (oLieferschein == null)
            {
                btUmbuchung.Enabled = false;
            }
            else
            {
                oLieferscheinbewegungen.Clear();
                oLieferscheinbewegung = null;
                Grid.DataSource = null;
                if (oLieferschein.Bewegungen != null)
                {
                    // Sorted by article code, then position: movements (A1, pos 2), (A1, pos 1)
                    // and (B2, pos 1) appear as A1 pos 1, A1 pos 2, then B2, and serials are asked
                    // for in that order.
                    foreach (RalbeToNS.VKLieferscheinbew bew in oLieferschein.Bewegungen.OrderBy(q => q.Artkode).ThenBy(q => q.Bewposition))
                    {
                        // Skips movements that already have a confirmation record; one serial is
                        // enough to drop a movement regardless of its quantity.
                        if (oVKLieferscheinbewegungSeriennummerToCreate.Where(q => q.Vklfsbewid == bew.Vklfsbewid).FirstOrDefault() == null)
                            oLieferscheinbewegungen.Add(bew);
                    }
                }

                Grid.DataSource = oLieferscheinbewegungen;
                // The table style only applies when its MappingName matches the bound list's type
                // name, so it is taken from the list instead of keeping the array name set by the
                // designer.
                Grid.TableStyles[0].MappingName = oLieferscheinbewegungen.GetType().Name;

                // Transfer is allowed only when nothing is pending, which also holds when the
                // delivery note has no movements at all.
                btUmbuchung.Enabled = oLieferscheinbewegungen.Count == 0;

                laArtikel.Text = "";
                edSeriennummer.Text = "";
                if (oLieferscheinbewegungen.Count > 0)
                {
                    oLieferscheinbewegung = oLieferscheinbewegungen.FirstOrDefault();
                    laArtikel.Text = PocketRalbeToTechnikText.Article + ": " + oLieferscheinbewegung.Artkode + " - " + oLieferscheinbewegung.Bewzeilentextnohtml;
                    edSeriennummer.Focus();             //immer nächste Seriennummer scannen
                }
            }

        }

        private void fUmbuchungVKLFS_Load(object sender, System.EventArgs e)
        {
            InitForm();
            SetButtonState();
        }

        private void btBeenden_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void edLieferschein_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Confirmations belong to one delivery note, so both lists are emptied before
                // another one is loaded.
                oVKLieferscheinbewegungSeriennummerToCreate.Clear();
                oLieferscheinbewegungen.Clear();
                // The service writes the delivery note into oLieferschein through the out
                // parameter.
                RalbeToNS.ServiceResult result = RalbetoProxy.Try(q => q.GetACLieferscheinInternFuerUmbuchung(edLieferschein.Text, out oLieferschein));

                if (!result.ResultOK)
                {
                    string message = Pocket.RALNONO.Radix.RalbeTo.GetErrorFromServiceResult(result, PocketRalbeToTechnik.getSprache());
                    // InitForm clears the field and sets the scan prompt, so the error text has to
                    // be set after it.
                    InitForm();
                    laInfo.Text = message;
                }
                else
                {
                    // Shows the document number as returned by the service in place of the scanned
                    // text.
                    edLieferschein.Text = oLieferschein.Dokument;
                    laInfo.Text = "";
                }
                SetButtonState();
            }
        }

        private void btUmbuchung_Click(object sender, System.EventArgs e)
        {
            if (oLieferschein == null)
                return;

            if (oLieferschein.Bewegungen != null && oLieferschein.Bewegungen.Count() < oVKLieferscheinbewegungSeriennummerToCreate.Count)
            {
                laInfo.Text = PocketRalbeToTechnikText.EsMuessenAlleSNBestaetigtWerden;
                return;
            }

            // Sends the document id together with every confirmation record and the warehouse user
            // context.
            Pocket.RALNONO.Radix.LagerNS.ServiceResult result = LagerProxy.Try(q => q.UmbuchungLieferscheinInternMitSN(oLieferschein.Dokid, oVKLieferscheinbewegungSeriennummerToCreate.ToArray(),
                PocketRalbeToTechnik.GetUserContextLager()));
            if (!result.ResultOK)
            {
                string message = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(result, PocketRalbeToTechnik.getSprache());
                InitForm();
                laInfo.Text = message;
            }
            else
            {
                // Success and failure both reset the form, so the delivery note must be scanned
                // again before another attempt.
                InitForm();
                laInfo.Text = PocketRalbeToTechnikText.TransferDone;
            }

        }

        //SN
        private void edSeriennummer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Only an empty field is rejected here; any other text goes to the lookup.
                if (string.IsNullOrEmpty(edSeriennummer.Text))
                {
                    laInfo.Text = PocketRalbeToTechnikText.InsertSN;
                    edSeriennummer.Text = "";
                }
                else
                {
                    laInfo.Text = "";
                    Pocket.RALNONO.Radix.StammdatenNS.Seriennummer oSeriennummer = null;
                    // Without a current movement, either because no delivery note is loaded or
                    // because all movements are confirmed, the scanned serial is ignored.
                    if (oLieferscheinbewegung != null)
                    {
                        // Looks the serial up together with the current movement's article id; on
                        // failure the error is shown and nothing is recorded.
                        Pocket.RALNONO.Radix.StammdatenNS.ServiceResult Result = StammdatenProxy.Try(q => q.GetSeriennummer(edSeriennummer.Text, oLieferscheinbewegung.Artid, out oSeriennummer));
                        if (!Result.ResultOK)
                        {
                            laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(Result, PocketRalbeToTechnik.getSprache());
                            edSeriennummer.Focus();
                        }
                        else
                        {
                            //	Schreiben des Satzes um Seriennummer zu bestätigen
                                oVKLieferscheinbewegungSeriennummerToCreate.Add(new VKLieferscheinbewegungSeriennummerToCreate()
                            {
                                Artid = oLieferscheinbewegung.Artid,
                                Vklfsbewid = oLieferscheinbewegung.Vklfsbewid,
                                Menge = 0,
                                MengeSpecified = true,
                                Snid = oSeriennummer.Snid
                            });
                        }
                    }
                }
                // Runs on every Enter, so a confirmed movement drops out of the grid, the next one
                // becomes current and the serial field is cleared.
                SetButtonState();
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components starts as null, so it is disposed only when something has assigned it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung -
        /// der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.laInfo = new System.Windows.Forms.TextBox();
            this.btBeenden = new System.Windows.Forms.Button();
            this.edLieferschein = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btUmbuchung = new System.Windows.Forms.Button();
            this.Grid = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.colArtikel = new System.Windows.Forms.DataGridTextBoxColumn();
            this.colBeschreibung = new System.Windows.Forms.DataGridTextBoxColumn();
            this.colMenge = new System.Windows.Forms.DataGridTextBoxColumn();
            this.edSeriennummer = new System.Windows.Forms.TextBox();
            this.laSeriennummer = new System.Windows.Forms.Label();
            this.laArtikel = new System.Windows.Forms.Label();
            this.laArtikelZuBestaetigen = new System.Windows.Forms.Label();
            this.colVklfsbewid = new System.Windows.Forms.DataGridTextBoxColumn();
            this.SuspendLayout();
            // 
            // laInfo
            // 
            this.laInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.laInfo.BackColor = System.Drawing.SystemColors.Info;
            this.laInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.laInfo.Location = new System.Drawing.Point(5, 385);
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new System.Drawing.Size(630, 23);
            this.laInfo.TabIndex = 67;
            this.laInfo.TabStop = false;
            // 
            // btBeenden
            // 
            this.btBeenden.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btBeenden.Location = new System.Drawing.Point(121, 414);
            this.btBeenden.Name = "btBeenden";
            this.btBeenden.Size = new System.Drawing.Size(514, 38);
            this.btBeenden.TabIndex = 65;
            this.btBeenden.Text = "Chiudere";
            this.btBeenden.Click += new System.EventHandler(this.btBeenden_Click);
            // 
            // edLieferschein
            // 
            this.edLieferschein.AcceptsReturn = true;
            this.edLieferschein.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edLieferschein.Location = new System.Drawing.Point(100, 3);
            this.edLieferschein.Name = "edLieferschein";
            this.edLieferschein.Size = new System.Drawing.Size(535, 23);
            this.edLieferschein.TabIndex = 0;
            this.edLieferschein.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edLieferschein_KeyPress);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 18);
            this.label1.Text = "Spostamento";
            // 
            // btUmbuchung
            // 
            this.btUmbuchung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btUmbuchung.Location = new System.Drawing.Point(5, 414);
            this.btUmbuchung.Name = "btUmbuchung";
            this.btUmbuchung.Size = new System.Drawing.Size(114, 38);
            this.btUmbuchung.TabIndex = 69;
            this.btUmbuchung.Text = "Spostare";
            this.btUmbuchung.Click += new System.EventHandler(this.btUmbuchung_Click);
            // 
            // Grid
            // 
            this.Grid.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.Grid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Grid.Location = new System.Drawing.Point(5, 55);
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(628, 260);
            this.Grid.TabIndex = 71;
            this.Grid.TableStyles.Add(this.dataGridTableStyle1);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.GridColumnStyles.Add(this.colVklfsbewid);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.colArtikel);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.colBeschreibung);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.colMenge);
            this.dataGridTableStyle1.MappingName = "VKLieferscheinbew[]";
            // 
            // colArtikel
            // 
            this.colArtikel.Format = "";
            this.colArtikel.FormatInfo = null;
            this.colArtikel.HeaderText = "Artikel";
            this.colArtikel.MappingName = "Artkode";
            this.colArtikel.Width = 70;
            // 
            // colBeschreibung
            // 
            this.colBeschreibung.Format = "";
            this.colBeschreibung.FormatInfo = null;
            this.colBeschreibung.HeaderText = "Beschreibung";
            this.colBeschreibung.MappingName = "Bewzeilentextnohtml";
            this.colBeschreibung.Width = 80;
            // 
            // colMenge
            // 
            this.colMenge.Format = "";
            this.colMenge.FormatInfo = null;
            this.colMenge.HeaderText = "Menge";
            this.colMenge.MappingName = "Bewmenge";
            // 
            // edSeriennummer
            // 
            this.edSeriennummer.AcceptsReturn = true;
            this.edSeriennummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edSeriennummer.Location = new System.Drawing.Point(84, 358);
            this.edSeriennummer.Name = "edSeriennummer";
            this.edSeriennummer.Size = new System.Drawing.Size(549, 23);
            this.edSeriennummer.TabIndex = 73;
            this.edSeriennummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edSeriennummer_KeyPress);
            // 
            // laSeriennummer
            // 
            this.laSeriennummer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.laSeriennummer.Location = new System.Drawing.Point(5, 360);
            this.laSeriennummer.Name = "laSeriennummer";
            this.laSeriennummer.Size = new System.Drawing.Size(77, 18);
            this.laSeriennummer.Text = "SN scannen";
            // 
            // laArtikel
            // 
            this.laArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.laArtikel.Location = new System.Drawing.Point(5, 321);
            this.laArtikel.Name = "laArtikel";
            this.laArtikel.Size = new System.Drawing.Size(628, 30);
            this.laArtikel.Text = "Artikel";
            // 
            // laArtikelZuBestaetigen
            // 
            this.laArtikelZuBestaetigen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.laArtikelZuBestaetigen.Location = new System.Drawing.Point(5, 34);
            this.laArtikelZuBestaetigen.Name = "laArtikelZuBestaetigen";
            this.laArtikelZuBestaetigen.Size = new System.Drawing.Size(628, 18);
            this.laArtikelZuBestaetigen.Text = "Artikel";
            // 
            // colVklfsbewid
            // 
            this.colVklfsbewid.Format = "";
            this.colVklfsbewid.FormatInfo = null;
            this.colVklfsbewid.MappingName = "Vklfsbewid";
            this.colVklfsbewid.Width = 100;
            // 
            // fUmbuchungVKLFS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.laArtikelZuBestaetigen);
            this.Controls.Add(this.laSeriennummer);
            this.Controls.Add(this.laArtikel);
            this.Controls.Add(this.edSeriennummer);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.btUmbuchung);
            this.Controls.Add(this.edLieferschein);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.btBeenden);
            this.Name = "fUmbuchungVKLFS";
            this.Text = "Spostamento";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fUmbuchungVKLFS_Load);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
