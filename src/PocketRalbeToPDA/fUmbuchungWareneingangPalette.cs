/*
 * Books the move of a scanned pallet to a scanned storage position in one of two modes, chosen by
 * the constructor argument. Mode 1 books an incoming-goods receipt onto the target position; any
 * other value books an internal transfer away from the pallet's current position. The user scans
 * the pallet and presses Enter in edPalette, then scans the target and presses Enter in
 * edZielstellplatz, then checks the quantity and presses the transfer button. The pallet lookup
 * fills oKollonummern and sDepotID, the target lookup uses sDepotID and fills oStellplatz, and
 * InitForm clears all of this state again.
 */
using System;
using System.Windows.Forms;

using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.LagerNS;
using LagerNS = Pocket.RALNONO.Radix.LagerNS;

namespace PocketRalbeToPDA
{
    public class fUmbuchungWareneingangPalette : Form
    {
        /// <summary>
        /// Depot of the suggested position. It is cleared on every pallet scan and passed as the
        /// depot argument of the target-position lookup.
        /// </summary>
        string sDepotID = "";

        LagerNS.Kollonummern oKollonummern;
        LagerNS.Stellplatz oStellplatz;
        /// <summary>
        /// 1 selects incoming-goods mode; any other value selects pallet-transfer mode. It decides
        /// the title, the suggestion query and the booking call.
        /// </summary>
        int iFormularArt;
        TextBox laInfo;
        Button btBuchung;
        TextBox edMenge;
        Label label5;
        TextBox edZielstellplatz;
        Label label3;
        TextBox edPalette;
        Label label1;
        Button btBeenden;
        TextBox edStellplatzVorschlag;
        Label laStellplatzVorschlag;
        System.ComponentModel.IContainer components = null;

        public fUmbuchungWareneingangPalette(int inFormularart)
        {
            InitializeComponent();
            iFormularArt = inFormularart;

            if (iFormularArt == 1)
                Text = PocketRalbeToTechnikText.TransferIncomingMerchandise;
            else
                Text = PocketRalbeToTechnikText.TransferIncomingMerchandisePallet;
        }

        /// <summary>
        /// Resets both lookups, every input and every label, so the transfer button ends up
        /// disabled. It runs on load, after a successful booking, and when a pallet scan is
        /// rejected or abandoned.
        /// </summary>
        private void InitForm()
        {
            //Form öffnen
            oKollonummern = null;
            oStellplatz = null;

            edPalette.Text = "";
            edStellplatzVorschlag.Text = "";
            edZielstellplatz.Text = "";
            // A quantity of 0 makes btBuchung_Click return without booking; a successful pallet
            // scan overwrites it with the pallet quantity.
            edMenge.Text = 0.ToString("g");
            laInfo.Text = PocketRalbeToTechnikText.ScanPallet;
            label1.Text = PocketRalbeToTechnikText.PalletNo;
            laStellplatzVorschlag.Text = PocketRalbeToTechnikText.StoringPosShort;
            label3.Text = PocketRalbeToTechnikText.EndStoringPos;
            label5.Text = PocketRalbeToTechnikText.Quantity;
            btBeenden.Text = ACSText.Close;
            btBuchung.Text = PocketRalbeToTechnikText.Transfer1;

            SetButtonState();
        }

        private void SetButtonState()
        {
            // The transfer button is usable only while both the pallet and the target position are
            // resolved.
            btBuchung.Enabled = (oKollonummern != null && oStellplatz != null);
        }

        private void fUmbuchungWareneingang_Load(object sender, EventArgs e)
        {
            //Load Form
            InitForm();
            SetButtonState();

            Text = iFormularArt == 1 ? PocketRalbeToTechnikText.TransferIncomingMerchandise : PocketRalbeToTechnikText.TransferIncomingMerchandisePallet;
        }

        private void edPalette_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter starts the lookup; any other key just falls through to SetButtonState.
            if (e.KeyChar == '\r')
            {

                ServiceResult oServiceResult;

                // Cleared first so the depot of a previous pallet is not reused when no suggestion
                // is found for this one.
                sDepotID = "";
                // The lambda writes the out value straight into the field oKollonummern.
                oServiceResult = LagerProxy.Try(q => q.GetPalettennummer(edPalette.Text, out oKollonummern));

                if (!oServiceResult.ResultOK)
                {
                    // On failure the service error is shown, and the input and the pallet are
                    // cleared so the button stays disabled.
                    laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(oServiceResult, PocketRalbeToTechnik.getSprache());

                    edPalette.Text = "";
                    oKollonummern = null;
                }
                else
                {
                    // The scanned text is replaced by the pallet number the service returns, and
                    // the quantity is prefilled with the pallet quantity.
                    edPalette.Text = oKollonummern.Kollonr;
                    edMenge.Text = oKollonummern.Kollonrmenge.ToString("g");

                    if (!string.IsNullOrEmpty(oKollonummern.Artid))
                    {
                        if (iFormularArt == 1)
                        {

                            Stellplatz oStellplatzVorschlag = null;

                            // Incoming-goods mode suggests a position, either empty or already
                            // holding this article, in the pallet's own depot.
                            oServiceResult = LagerProxy.Try(q => q.GetStellplatzLeerenOderMitDiesenArtikel(oKollonummern.Artid, "", oKollonummern.Depotid, out oStellplatzVorschlag));

                            if (oServiceResult.ResultOK)
                            {
                                // Only a result with a non-empty position id updates the
                                // suggestion and sDepotID; otherwise both stay empty.
                                if (oStellplatzVorschlag.Stplid != "")
                                {
                                    sDepotID = oStellplatzVorschlag.Depotid;
                                    edStellplatzVorschlag.Text = oStellplatzVorschlag.Stplkode;
                                }
                            }
                        }
                        else
                        {
                            Stellplatz oStellplatzFirstIn = null;

                            // Transfer mode looks up the article's first-in position and shows it
                            // as the suggestion.
                            oServiceResult = LagerProxy.Try(q => q.GetStellplatzFirstInVomArtikel(oKollonummern.Artid, "", out oStellplatzFirstIn));

                            if (oServiceResult.ResultOK)
                            {
                                edStellplatzVorschlag.Text = oStellplatzFirstIn.Stplkode;
                                sDepotID = oStellplatzFirstIn.Depotid;
                                // If the scanned pallet is not at the first-in position, the user
                                // is asked whether to stop. Yes resets the form and returns; No
                                // keeps the scanned pallet and moves on to the target scan.
                                if (oKollonummern.Stplid != oStellplatzFirstIn.Stplid)
                                    if (MessageBox.Show("Esiste un pallet più vecchio. Termina?", "Trasferimento pallet", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                    {
                                        InitForm();
                                        return;
                                    }
                            }
                        }

                        // The pallet is accepted, so input moves on to the target position.
                        laInfo.Text = PocketRalbeToTechnikText.ScanEndStoringPos;
                        edZielstellplatz.Focus();
                    }
                    else
                    {
                        // A pallet without an article id cannot be booked, so the user is told and
                        // the form is reset.
                        MessageBox.Show(PocketRalbeToTechnikText.NoArticleOnPallet, PocketRalbeToTechnikText.TransferPallet, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        InitForm();
                    }
                }
            }

            SetButtonState();
        }

        private void edZielstellplatz_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                ServiceResult oServiceResult;

                // The target is looked up within sDepotID, which is the depot of the suggestion,
                // or empty if there was no suggestion.
                oServiceResult = LagerProxy.Try(q => q.GetStellplatz(edZielstellplatz.Text, sDepotID, out oStellplatz));

                if (!oServiceResult.ResultOK)
                {
                    // A failed lookup clears the target, so the button is disabled again by the
                    // SetButtonState call below.
                    laInfo.Text = PocketRalbeToTechnikText.StoringPosNotFound;

                    edZielstellplatz.Text = "";
                    oStellplatz = null;
                }
                else
                {
                    // The typed text is normalized to the position code the service returns, and
                    // focus moves to the quantity for the final step.
                    edZielstellplatz.Text = oStellplatz.Stplkode;

                    laInfo.Text = PocketRalbeToTechnikText.InsertQuantityAndSave;
                    edMenge.Focus();
                }

                SetButtonState();
            }
        }

        private void btBeenden_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btBuchung_Click(object sender, EventArgs e)
        {
            ServiceResult oServiceResult;
            string sMSG;

            // These guards return silently. The button is normally disabled in this state, and
            // text that does not parse as a decimal is ignored.
            if (oKollonummern == null || oStellplatz == null)
                return;

            decimal eMenge;
            if (!decimal.TryParse(edMenge.Text, out eMenge))
                return;
            // Rounded to two places with the default to-even rule, so 2.345 becomes 2.34. Input
            // such as 0.004 rounds to 0 and books nothing.
            eMenge = Math.Round(eMenge, 2);
            if (eMenge == 0)
                return;

            if (iFormularArt == 1)
            {

                Lagerbewegung oLagerbewegungCreated = null;

                // A receipt posts the quantity in the article base unit straight onto the target
                // depot and position; no source position is passed.
                oServiceResult = LagerProxy.Try(q => q.CreateLagerbuchungWareneingang(
                                                                    oKollonummern.Artid
                                                                    , ""
                                                                    , oKollonummern.Snid
                                                                    , eMenge
                                                                    , true
                                                                    , ""
                                                                    , ""
                                                                    , oStellplatz.Depotid
                                                                    , oStellplatz.Stplid
                                                                    , PocketRalbeToTechnik.GetUserContextLager(), out oLagerbewegungCreated));

                if (oServiceResult.ResultOK)
                {
                    sMSG = PocketRalbeToTechnikText.SaveTransfer;
                    // After the receipt, the pallet record is moved to the new depot and position.
                    // The result of that second call is appended to the message as text, and a
                    // failure there does not stop the form from resetting.
                    sMSG += " - " + LagerProxy.Try(q => q.SetPalettennummmerDepotStellplatz(oKollonummern.Kollonrid, oStellplatz.Depotid, oStellplatz.Stplid));

                    MessageBox.Show(sMSG, PocketRalbeToTechnikText.TransferIncomingMerchandise, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                    InitForm();
                    SetButtonState();
                }
                else
                    laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(oServiceResult, PocketRalbeToTechnik.getSprache());




            }
            else
            {
                // A transfer onto the pallet's current position is refused. Only the target is
                // cleared, so the user can scan another one without rescanning the pallet.
                if (oKollonummern.Stplid == oStellplatz.Stplid)
                {
                    oStellplatz = null;
                    edZielstellplatz.Text = "";
                    edZielstellplatz.Focus();
                    laInfo.Text = PocketRalbeToTechnikText.ChangeStoringPos;
                    return;
                }

                Lagerbewegung oLagerbewegungCreated = null;

                // Availability is not checked, so the service books the stated quantity from the
                // pallet's current position.
                oServiceResult = LagerProxy.Try(q => q.CreateLagerbuchungInterneUmbuchung(
                                                                            oKollonummern.Artid //Artikel
                                                                            , "" //Verpackung
                                                                            , oKollonummern.Snid //Seriennummer
                                                                            , eMenge //Menge
                                                                            , true //In Artikelbasiseinheit ?
                                                                            , oKollonummern.Depotid //Depot von
                                                                            , oKollonummern.Stplid //Stellplatz von
                                                                            , oStellplatz.Depotid //Depot nach
                                                                            , oStellplatz.Stplid //Stellplatz nach
                                                                            , KontrolleVerfuegbarkeit.NichtPrüfen
                                                                            , true
                                                                            , PocketRalbeToTechnik.GetUserContextLager(), out oLagerbewegungCreated));
                if (oServiceResult.ResultOK)
                {
                    sMSG = PocketRalbeToTechnikText.SaveTransfer;
                    MessageBox.Show(sMSG, PocketRalbeToTechnikText.TransferStoringPos, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                    // The pallet number is saved here because InitForm clears oKollonummern.
                    string sPalettennummer = oKollonummern.Kollonr;

                    InitForm();

                    if (!string.IsNullOrEmpty(sPalettennummer))
                    {
                        // After a transfer the same pallet is scanned again: the number gets the
                        // "P0001" prefix and the Enter handler is called directly. This repeats
                        // the full lookup and suggestion flow, including the first-in question.
                        edPalette.Text = "P0001" + sPalettennummer;
                        edPalette_KeyPress(edPalette, new KeyPressEventArgs('\r'));
                    }

                    SetButtonState();
                }
                else
                    laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(oServiceResult, PocketRalbeToTechnik.getSprache());

            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The texts set here are replaced by localized texts in InitForm. The
        /// KeyPress and Load handlers that drive the scan flow are connected here.
        /// </summary>
        private void InitializeComponent()
        {
            this.laInfo = new TextBox();
            this.btBuchung = new Button();
            this.edMenge = new TextBox();
            this.label5 = new Label();
            this.edZielstellplatz = new TextBox();
            this.label3 = new Label();
            this.edPalette = new TextBox();
            this.label1 = new Label();
            this.btBeenden = new Button();
            this.edStellplatzVorschlag = new TextBox();
            this.laStellplatzVorschlag = new Label();
            this.SuspendLayout();
            // 
            // laInfo
            // 
            this.laInfo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.laInfo.BackColor = System.Drawing.SystemColors.Info;
            this.laInfo.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.laInfo.Location = new System.Drawing.Point(4, 147);
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new System.Drawing.Size(631, 23);
            this.laInfo.TabIndex = 6;
            this.laInfo.TabStop = false;
            // 
            // btBuchung
            // 
            this.btBuchung.Location = new System.Drawing.Point(4, 95);
            this.btBuchung.Name = "btBuchung";
            this.btBuchung.Size = new System.Drawing.Size(108, 46);
            this.btBuchung.TabIndex = 4;
            this.btBuchung.Text = "Trasferimento";
            this.btBuchung.Click += new System.EventHandler(this.btBuchung_Click);
            // 
            // edMenge
            // 
            this.edMenge.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.edMenge.Location = new System.Drawing.Point(70, 60);
            this.edMenge.Name = "edMenge";
            this.edMenge.Size = new System.Drawing.Size(105, 29);
            this.edMenge.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 18);
            this.label5.Text = "Quantità";
            // 
            // edZielstellplatz
            // 
            this.edZielstellplatz.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.edZielstellplatz.Location = new System.Drawing.Point(70, 31);
            this.edZielstellplatz.Name = "edZielstellplatz";
            this.edZielstellplatz.Size = new System.Drawing.Size(565, 23);
            this.edZielstellplatz.TabIndex = 2;
            this.edZielstellplatz.KeyPress += new KeyPressEventHandler(this.edZielstellplatz_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 18);
            this.label3.Text = "Ubic.finale";
            // 
            // edPalette
            // 
            this.edPalette.Location = new System.Drawing.Point(70, 4);
            this.edPalette.Name = "edPalette";
            this.edPalette.Size = new System.Drawing.Size(54, 23);
            this.edPalette.TabIndex = 0;
            this.edPalette.KeyPress += new KeyPressEventHandler(this.edPalette_KeyPress);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 18);
            this.label1.Text = "No. pallet";
            // 
            // btBeenden
            // 
            this.btBeenden.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.btBeenden.Location = new System.Drawing.Point(127, 95);
            this.btBeenden.Name = "btBeenden";
            this.btBeenden.Size = new System.Drawing.Size(508, 46);
            this.btBeenden.TabIndex = 5;
            this.btBeenden.Text = "Chiudere";
            this.btBeenden.Click += new System.EventHandler(this.btBeenden_Click);
            // 
            // edStellplatzVorschlag
            // 
            this.edStellplatzVorschlag.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.edStellplatzVorschlag.Location = new System.Drawing.Point(150, 4);
            this.edStellplatzVorschlag.Name = "edStellplatzVorschlag";
            this.edStellplatzVorschlag.ReadOnly = true;
            this.edStellplatzVorschlag.Size = new System.Drawing.Size(485, 23);
            this.edStellplatzVorschlag.TabIndex = 1;
            this.edStellplatzVorschlag.TabStop = false;
            // 
            // laStellplatzVorschlag
            // 
            this.laStellplatzVorschlag.Location = new System.Drawing.Point(130, 7);
            this.laStellplatzVorschlag.Name = "laStellplatzVorschlag";
            this.laStellplatzVorschlag.Size = new System.Drawing.Size(19, 18);
            this.laStellplatzVorschlag.Text = "U.";
            // 
            // fUmbuchungWareneingangPalette
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.edStellplatzVorschlag);
            this.Controls.Add(this.laStellplatzVorschlag);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.btBuchung);
            this.Controls.Add(this.edMenge);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.edZielstellplatz);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edPalette);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btBeenden);
            this.Name = "fUmbuchungWareneingangPalette";
            this.Text = "Trasf. entr. merce pallet";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.fUmbuchungWareneingang_Load);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
