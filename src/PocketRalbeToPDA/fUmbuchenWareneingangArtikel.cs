/*
 * Books a stock transfer of one article out of the storage position that the configuration key
 * "WARENEINGANG" names, into a target position in that position's depot. Four lookup fields hold
 * the shared state: oArtikel, oSeriennummer, oStellplatz_Quelle and oStellplatz_Ziel. Loading the
 * form fetches the source position. Pressing Enter in the article, serial-number or target field
 * fills the matching field through service calls. The article scan also reads the stock at the
 * source and suggests a target. SetButtonState enables booking once the article, source and target
 * are set. btBuchung_Click sends the booking through LagerProxy and then resets the form.
 */
using System;
using System.Windows.Forms;
using Pocket.RALNONO.Radix;

namespace PocketRalbeToPDA
{
    public class fUmbuchenWareneingangArtikel : Form
    {
        /// <summary>
        /// The four lookup results are null until chosen. SetButtonState and btBuchung_Click both
        /// require the article, source and target to be non-null, while the serial number is
        /// checked only for articles whose Artseriennummer is 1.
        /// </summary>
        Pocket.RALNONO.Radix.StammdatenNS.Artikel oArtikel;
        Pocket.RALNONO.Radix.StammdatenNS.Seriennummer oSeriennummer;
        Pocket.RALNONO.Radix.LagerNS.Stellplatz oStellplatz_Ziel;
        Pocket.RALNONO.Radix.LagerNS.Stellplatz oStellplatz_Quelle;

        private System.Windows.Forms.TextBox laInfo;
        private System.Windows.Forms.Button btBuchung;
        private System.Windows.Forms.TextBox edMenge;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox edZielstellplatz;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox edArtikel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btBeenden;
        private System.Windows.Forms.TextBox edQuellstellplatz;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox edSeriennummer;
        private System.Windows.Forms.Label label4;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs after InitializeComponent so the texts from PocketRalbeToTechnikText replace the
        /// fixed captions the designer sets.
        /// </summary>
        public fUmbuchenWareneingangArtikel()
        {
            InitializeComponent();

            this.Text = PocketRalbeToTechnikText.TransferIncomingMerchandiseArticle;
            this.label1.Text = PocketRalbeToTechnikText.Article;
            this.label4.Text = PocketRalbeToTechnikText.SerialNumber;
            this.label2.Text = PocketRalbeToTechnikText.BeginStoringPos;
            this.label3.Text = PocketRalbeToTechnikText.EndStoringPos;
            this.label5.Text = PocketRalbeToTechnikText.Quantity;
            this.btBuchung.Text = PocketRalbeToTechnikText.Transfer1;
            this.btBeenden.Text = ACSText.Close;
        }

        /// <summary>
        /// InitForm must run before SetButtonState so the button state matches the freshly reset
        /// fields.
        /// </summary>
        private void fUmbuchenWareneingangArtikel_Load(object sender, EventArgs e)
        {
            InitForm();
            SetButtonState();
        }

        /// <summary>
        /// Clears the article, serial number, target and quantity, and reloads the source position.
        /// btBuchung_Click calls it again after a successful booking, so the source is read anew
        /// each time.
        /// </summary>
        private void InitForm()
        {
            this.oArtikel = null;
            this.edArtikel.Text = "";
            this.oSeriennummer = null;
            this.edSeriennummer.Text = "";

            Cursor.Current = Cursors.WaitCursor;
            Pocket.RALNONO.Radix.LagerNS.ServiceResult result_q;
            result_q = Pocket.RALNONO.Radix.LagerProxy.Try(q => q.GetStellplatzAusKonfig("WARENEINGANG", out this.oStellplatz_Quelle));
            Cursor.Current = Cursors.Default;
            // The source text box is filled only when the lookup succeeds; on failure it keeps its
            // earlier text.
            if (result_q.ResultOK) this.edQuellstellplatz.Text = oStellplatz_Quelle.Stplkode;
            this.oStellplatz_Ziel = null;
            this.edZielstellplatz.Text = "";
            // 0.ToString("g") gives "0", so booking without entering a quantity stops at the zero
            // check in btBuchung_Click.
            this.edMenge.Text = 0.ToString("g");

            this.laInfo.Text = PocketRalbeToTechnikText.ScanArticle;
        }

        /// <summary>
        /// When oArtikel is null, the serial field keeps its previous enabled state and colour.
        /// </summary>
        private void SetButtonState()
        {
            if (this.oArtikel != null)
            {
                edSeriennummer.Enabled = oArtikel.Artseriennummer == 1;
                if (edSeriennummer.Enabled) edSeriennummer.BackColor = System.Drawing.Color.White;
                else edSeriennummer.BackColor = System.Drawing.Color.LightGray;
            }

            // The serial number is not part of this condition; the click handler checks it
            // separately.
            this.btBuchung.Enabled =
                this.oArtikel != null &&
                this.oStellplatz_Quelle != null &&
                this.oStellplatz_Ziel != null
                ;
        }

        private void btBuchung_Click(object sender, EventArgs e)
        {
            // Repeats the enable condition of the button as a guard.
            if (this.oArtikel == null || this.oStellplatz_Quelle == null || this.oStellplatz_Ziel == null) return;
            // An article that needs a serial number cannot be booked until one is chosen; the hint
            // is shown and nothing is sent.
            if (this.oArtikel != null) if (oArtikel.Artseriennummer == 1 && this.oSeriennummer == null) { this.laInfo.Text = PocketRalbeToTechnikText.InsertSN; return; }

            decimal eMenge;
            if (!decimal.TryParse(this.edMenge.Text, out eMenge))
            {
                this.laInfo.Text = PocketRalbeToTechnikText.QuantityConvertError;
                return;
            }
            // Rounds to two places with banker's rounding: 1.005 becomes 1.00 and 1.015 becomes
            // 1.02. An input of 0.004 rounds to 0 and is then dropped silently by the next line.
            // Negative values pass through.
            eMenge = Math.Round(eMenge, 2);
            if (eMenge == 0) return;

            Cursor.Current = Cursors.WaitCursor;

            // An empty string stands for "no serial number" in the booking call.
            string sSNID = "";
            if (this.oSeriennummer != null) sSNID = this.oSeriennummer.Snid;
            Pocket.RALNONO.Radix.LagerNS.Lagerbewegung oLagerbewegungCreated;
            Pocket.RALNONO.Radix.LagerNS.ServiceResult result_q;
            // The source and target each supply their depot id and position id, and the user
            // context comes from GetUserContextLager.
            result_q = Pocket.RALNONO.Radix.LagerProxy.Try(q => q.CreateLagerbuchungWareneingang(this.oArtikel.Artid,
                                                                "",
                                                                sSNID,
                                                                eMenge,
                                                                true,
                                                                this.oStellplatz_Quelle.Depotid,
                                                                this.oStellplatz_Quelle.Stplid,
                                                                this.oStellplatz_Ziel.Depotid,
                                                                this.oStellplatz_Ziel.Stplid,
                                                                PocketRalbeToTechnik.GetUserContextLager(),
                                                                out oLagerbewegungCreated));
            // On success the form is reset for the next article. On failure the error text is
            // shown in the language from getSprache, and all fields are kept so the user can
            // retry.
            if (result_q.ResultOK)
            {
                MessageBox.Show(PocketRalbeToTechnikText.SaveTransfer,
                                PocketRalbeToTechnikText.TransferStoringPos,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1);
                this.InitForm();
                this.SetButtonState();
            }
            else this.laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(result_q, PocketRalbeToTechnik.getSprache());

            // The early returns above happen before the wait cursor is set, so only this path
            // needs the reset.
            Cursor.Current = Cursors.Default;
        }

        private void btBeenden_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void edArtikel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter triggers the lookup, so the field can be typed or scanned first.
            if (e.KeyChar == '\r')
            {
                //Artikel eigeben
                this.oSeriennummer = null;
                // The serial number is cleared first because GetArtikelFromScan may return one
                // decoded from the same scan.
                this.edSeriennummer.Text = "";

                Cursor.Current = Cursors.WaitCursor;
                Pocket.RALNONO.Radix.IServiceResult result_q;

                result_q = PocketRalbeToTechnik.GetArtikelFromScan(this.edArtikel.Text, out oArtikel, out oSeriennummer);

                // A result with a warning is treated like a failure, and the article is discarded.
                if (!result_q.ResultOK || result_q.ResultWithWarning)
                {
                    this.laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(result_q, PocketRalbeToTechnik.getSprache());
                    this.edArtikel.Text = "";
                    this.oArtikel = null;
                }
                else
                {
                    this.edArtikel.Text = string.Format("{0} {1}", oArtikel.Artkode, oArtikel.Artsuchtext);

                    string sSNID = "";
                    if (this.oSeriennummer != null)
                    {
                        this.edSeriennummer.Text = oSeriennummer.Snseriennummer;
                        sSNID = oSeriennummer.Snid;
                    }

                    Pocket.RALNONO.Radix.LagerNS.Stellplatzsumme oStellplatzsumme = null;
                    double lfd_Menge = 0;
                    Pocket.RALNONO.Radix.LagerNS.ServiceResult result_stplsum_q;
                    // Reads the stock of this article, and of this serial number when one is
                    // known, at the source position.
                    result_stplsum_q = Pocket.RALNONO.Radix.LagerProxy.Try(q => q.GetStellplatzsumme(this.oStellplatz_Quelle.Stplid, this.oArtikel.Artid, sSNID, out oStellplatzsumme));
                    if (result_stplsum_q.ResultOK)
                    {
                        lfd_Menge = oStellplatzsumme.Menge;
                        // Pre-fills the quantity with the whole stock at the source, so the
                        // default is to move everything.
                        edMenge.Text = oStellplatzsumme.Menge.ToString("g");
                        if (lfd_Menge > 0)
                        {
                            Pocket.RALNONO.Radix.LagerNS.ServiceResult result_std_q;
                            // The suggested target is searched in the depot of the source position
                            // and overwrites any target chosen earlier.
                            result_std_q = Pocket.RALNONO.Radix.LagerProxy.Try(
                                q => q.GetStellplatzVonArtikelDepot(this.oArtikel.Artid,
                                                                    this.oStellplatz_Quelle.Depotid,
                                                                    out this.oStellplatz_Ziel));
                            if (result_std_q.ResultOK)
                            {
                                this.edZielstellplatz.Text = oStellplatz_Ziel.Stplkode;
                            }

                            // The serial field gets focus when the article needs a serial number
                            // that the scan did not supply; otherwise the target field gets focus.
                            if (oArtikel.Artseriennummer == 1 && this.oSeriennummer == null)
                            {
                                this.laInfo.Text = PocketRalbeToTechnikText.InsertSN;
                                this.edSeriennummer.Focus();
                            }
                            else
                            {
                                this.laInfo.Text = PocketRalbeToTechnikText.InsertEndStoringPos;
                                edZielstellplatz.Focus();
                            }
                        }
                    }
                    // lfd_Menge stays 0 when the stock lookup fails or when the stock is zero, and
                    // both cases discard the article. A negative sum passes neither check: the
                    // article stays set and the negative amount is shown without a target
                    // suggestion.
                    if (lfd_Menge == 0)
                    {
                        this.laInfo.Text = PocketRalbeToTechnikText.ArticleNotFound;
                        this.edArtikel.Text = "";
                        this.oArtikel = null;
                        this.edArtikel.Focus();
                    }
                }

                Cursor.Current = Cursors.Default;
                // Runs on every path, so the button reflects whatever article and target remain.
                SetButtonState();
            }
        }

        private void edZielstellplatz_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Without a source position there is no depot to search in, so the article is
                // discarded instead.
                if (this.oStellplatz_Quelle == null)
                {
                    this.laInfo.Text = PocketRalbeToTechnikText.ArticleNotFoundInBeginStoring;
                    this.edArtikel.Text = "";
                    this.oArtikel = null;
                    this.edArtikel.Focus();
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Pocket.RALNONO.Radix.LagerNS.ServiceResult result_q;
                    // Looks up the typed code within the depot of the source position, so the
                    // target must lie in that same depot.
                    result_q = Pocket.RALNONO.Radix.LagerProxy.Try(
                        q => q.GetStellplatz(this.edZielstellplatz.Text, this.oStellplatz_Quelle.Depotid, out this.oStellplatz_Ziel));
                    if (!result_q.ResultOK)
                    {
                        this.laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(result_q, PocketRalbeToTechnik.getSprache());
                        this.edZielstellplatz.Text = "";
                        // Clearing the target disables booking when SetButtonState runs below.
                        this.oStellplatz_Ziel = null;
                    }
                    else
                    {
                        this.edZielstellplatz.Text = oStellplatz_Ziel.Stplkode;
                        this.laInfo.Text = PocketRalbeToTechnikText.InsertQuantityAndSave;
                        this.edMenge.Focus();
                    }

                    Cursor.Current = Cursors.Default;
                }
                SetButtonState();
            }
        }

        private void edSeriennummer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.laInfo.Text = "";
                String sFehlerkurz = "";
                String sFehlerLang = "";
                // The input is upper-cased before the lookup, and the upper-case form is what the
                // user sees.
                this.edSeriennummer.Text = this.edSeriennummer.Text.ToUpper();

                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    Pocket.RALNONO.Radix.StammdatenNS.ServiceResult result_q;
                    // With no article yet, an empty article id is passed. On success the serial
                    // number's own article fills the article field, so the user can start from the
                    // serial number. This path fetches neither the stock quantity nor a suggested
                    // target.
                    string sArtID = "";
                    if (this.oArtikel != null) sArtID = this.oArtikel.Artid;
                    result_q = Pocket.RALNONO.Radix.StammdatenProxy.Try(q => q.GetSeriennummer(this.edSeriennummer.Text, sArtID, out this.oSeriennummer));
                    if (!result_q.ResultOK)
                    {
                        this.laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(result_q, PocketRalbeToTechnik.getSprache());
                        this.edSeriennummer.Text = "";
                        oSeriennummer = null;
                    }
                    else
                    {
                        this.edSeriennummer.Text = oSeriennummer.Snseriennummer;
                        if (this.oArtikel == null)
                            if (oSeriennummer.Artikel != null)
                            {
                                this.oArtikel = oSeriennummer.Artikel;
                                // TrimEnd(null) strips trailing white space from the article code.
                                // The text uses " - " as separator, unlike the single space the
                                // article scan uses.
                                this.edArtikel.Text = oSeriennummer.Artikel.Artkode.TrimEnd(null) + " - " + oSeriennummer.Artikel.Artsuchtext;
                            }
                        this.laInfo.Text = PocketRalbeToTechnikText.InsertEndStoringPos;
                        edZielstellplatz.Focus();
                    }

                }
                catch (Exception exc)
                {
                    // Any exception from the lookup is recorded here and handled after the cursor
                    // is reset.
                    sFehlerkurz = PocketRalbeToTechnikText.InternalError;
                    sFehlerLang = exc.Message;
                }

                Cursor.Current = Cursors.Default;

                // A non-empty short message means an exception occurred: fError is shown modally
                // and then Application.Exit ends the whole application. Otherwise only the button
                // state is refreshed.
                if (sFehlerkurz != "")
                {
                    fError oForm = new fError(sFehlerkurz + " - " + sFehlerLang);
                    oForm.ShowDialog();
                    Application.Exit();
                }
                else
                    this.SetButtonState();
            }

        }

        /// <summary>
        /// Disposes the designer's component container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. The captions set here are replaced by the localized
        /// texts in the constructor. The read-only laInfo box serves as the message line for all
        /// hints and errors.
        /// </summary>
        private void InitializeComponent()
        {
            this.laInfo = new System.Windows.Forms.TextBox();
            this.btBuchung = new System.Windows.Forms.Button();
            this.edMenge = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.edZielstellplatz = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.edArtikel = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btBeenden = new System.Windows.Forms.Button();
            this.edQuellstellplatz = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.edSeriennummer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // laInfo
            // 
            this.laInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.laInfo.BackColor = System.Drawing.SystemColors.Info;
            this.laInfo.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.laInfo.Location = new System.Drawing.Point(5, 208);
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new System.Drawing.Size(620, 23);
            this.laInfo.TabIndex = 6;
            this.laInfo.TabStop = false;
            // 
            // btBuchung
            // 
            this.btBuchung.Location = new System.Drawing.Point(5, 156);
            this.btBuchung.Name = "btBuchung";
            this.btBuchung.Size = new System.Drawing.Size(108, 46);
            this.btBuchung.TabIndex = 0;
            this.btBuchung.Text = "Trasferimento";
            this.btBuchung.Click += new System.EventHandler(this.btBuchung_Click);
            // 
            // edMenge
            // 
            this.edMenge.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.edMenge.Location = new System.Drawing.Point(71, 121);
            this.edMenge.Name = "edMenge";
            this.edMenge.Size = new System.Drawing.Size(105, 29);
            this.edMenge.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(5, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 18);
            this.label5.Text = "Quantità";
            // 
            // edZielstellplatz
            // 
            this.edZielstellplatz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edZielstellplatz.Location = new System.Drawing.Point(71, 92);
            this.edZielstellplatz.Name = "edZielstellplatz";
            this.edZielstellplatz.Size = new System.Drawing.Size(554, 23);
            this.edZielstellplatz.TabIndex = 2;
            this.edZielstellplatz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edZielstellplatz_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 18);
            this.label3.Text = "Ubic.finale";
            // 
            // edArtikel
            // 
            this.edArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edArtikel.Location = new System.Drawing.Point(71, 3);
            this.edArtikel.Name = "edArtikel";
            this.edArtikel.Size = new System.Drawing.Size(554, 23);
            this.edArtikel.TabIndex = 0;
            this.edArtikel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edArtikel_KeyPress);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 18);
            this.label1.Text = "Articolo";
            // 
            // btBeenden
            // 
            this.btBeenden.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btBeenden.Location = new System.Drawing.Point(125, 156);
            this.btBeenden.Name = "btBeenden";
            this.btBeenden.Size = new System.Drawing.Size(500, 46);
            this.btBeenden.TabIndex = 5;
            this.btBeenden.Text = "Annullare";
            this.btBeenden.Click += new System.EventHandler(this.btBeenden_Click);
            // 
            // edQuellstellplatz
            // 
            this.edQuellstellplatz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edQuellstellplatz.Location = new System.Drawing.Point(71, 61);
            this.edQuellstellplatz.Name = "edQuellstellplatz";
            this.edQuellstellplatz.ReadOnly = true;
            this.edQuellstellplatz.Size = new System.Drawing.Size(554, 23);
            this.edQuellstellplatz.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 18);
            this.label2.Text = "Ubic.part.";
            // 
            // edSeriennummer
            // 
            this.edSeriennummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edSeriennummer.Location = new System.Drawing.Point(71, 32);
            this.edSeriennummer.Name = "edSeriennummer";
            this.edSeriennummer.Size = new System.Drawing.Size(554, 23);
            this.edSeriennummer.TabIndex = 11;
            this.edSeriennummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edSeriennummer_KeyPress);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 18);
            this.label4.Text = "SN";
            // 
            // fUmbuchenWareneingangArtikel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.edSeriennummer);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.edQuellstellplatz);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.btBuchung);
            this.Controls.Add(this.edMenge);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.edZielstellplatz);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edArtikel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btBeenden);
            this.Name = "fUmbuchenWareneingangArtikel";
            this.Text = "Trasf. entr. merce articolo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fUmbuchenWareneingangArtikel_Load);
            this.ResumeLayout(false);
        }
    }
}
