/*
 * A handheld form that walks a user through consigning one packing list. The user scans the list,
 * then each article (with its serial number when the article needs one), confirms the storage
 * position and quantity, and saves that movement; a final button delivers the whole list. Pressing
 * Enter in each text box drives the next step, and each step keeps its result in the o* fields
 * that later steps read. InitForm clears everything and InitBew clears only the per-article part.
 * Remote calls go through the Try wrappers of VerkaufProxy, LagerProxy and StammdatenProxy, whose
 * results are checked with ResultOK, and any failure text is written to laInfo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.StammdatenNS;
using Pocket.RALNONO.Radix.VerkaufNS;

namespace PocketRalbeToPDA
{
    /// <summary>
    /// Each KeyPress handler acts only on '\r', so scanning a code that ends with Enter moves the
    /// workflow on.
    /// </summary>
    public class fKommissionierung : Form
    {
        public Pocket.RALNONO.Radix.BenutzerNS.Benutzer oBenutzer;

        /// <summary>
        /// The packing list that was loaded. It stays null until a scan succeeds, and the article,
        /// storage and delivery steps reset or stop while it is null.
        /// </summary>
        private Pocket.RALNONO.Radix.VerkaufNS.VkLadeliste oLadeliste;
        /// <summary>
        /// The packing-list position that matches the current article and serial, loaded by
        /// LesenBewegung. Saving a quantity writes to this position's ID, so the save button stays
        /// disabled without it.
        /// </summary>
        private Pocket.RALNONO.Radix.VerkaufNS.VkLadelistePosition oLadelistebew;
        private Pocket.RALNONO.Radix.StammdatenNS.Artikel oArtikel;
        /// <summary>
        /// Set either by an article scan that already carries a serial, or by the serial field. It
        /// is null for articles without serial tracking.
        /// </summary>
        private Pocket.RALNONO.Radix.StammdatenNS.Seriennummer oSeriennummer;
        /// <summary>
        /// May stay null; saving then sends an empty storage ID.
        /// </summary>
        private Pocket.RALNONO.Radix.LagerNS.Stellplatz oStellplatz;

        private System.Windows.Forms.TextBox laInfo;
        private System.Windows.Forms.Button btUebernehmen;
        private System.Windows.Forms.TextBox edMenge;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btBeenden;
        private System.Windows.Forms.TextBox edArtikel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox edLadeliste;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox edStellplatz;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btAusliefern;
        private System.Windows.Forms.TextBox edSeriennummer;
        private System.Windows.Forms.Label label4;
        private System.ComponentModel.IContainer components = null;

        public fKommissionierung()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }
        
        
        
        /// <summary>
        /// Returns the whole form to its start state, drops the packing list and sets the localized
        /// captions, which replace the designer texts on every reset.
        /// </summary>
        private void InitForm()
        {
            oLadeliste = null;
            edLadeliste.Text = "";
            InitBew("");
            // Written after InitBew, because InitBew sets its own message and moves focus to the
            // article field; both are overridden here so that the packing list is scanned first.
            laInfo.Text = PocketRalbeToTechnikText.ScanPackinglist;
            edLadeliste.Focus();

            Text = PocketRalbeToTechnikText.Consignment;
            label1.Text = PocketRalbeToTechnikText.Packinglist;
            label2.Text = PocketRalbeToTechnikText.StoringPosition;
            label3.Text = PocketRalbeToTechnikText.Article;
            label4.Text = PocketRalbeToTechnikText.SerialNumber;
            label5.Text = PocketRalbeToTechnikText.Quantity;
            btUebernehmen.Text = PocketRalbeToTechnikText.SaveTransaction;
            btBeenden.Text = ACSText.Exit;
            btAusliefern.Text = ACSText.Confirm;
        }

        /// <summary>
        /// Clears only the current article, serial, position and storage place, and leaves
        /// oLadeliste loaded. The message passed in ends up in laInfo, so callers use this to reset
        /// and report in one step.
        /// </summary>
        private void InitBew(string inText)
        {
            oLadelistebew = null;
            oArtikel = null;
            oSeriennummer = null;
            oStellplatz = null;
            edArtikel.Text = "";
            edSeriennummer.Text = "";
            edStellplatz.Text = "";
            // Resets the quantity to "0". Saving rejects a zero quantity, so the user must type a
            // real amount each time.
            edMenge.Text = 0.ToString("g");
            laInfo.Text = inText;
            edArtikel.Focus();
        }

        /// <summary>
        /// The serial box is enabled only for articles with Artseriennummer == 1. With no article
        /// it keeps its previous state.
        /// </summary>
        private void SetButtonState()
        {
            if (oArtikel != null)
            {
                edSeriennummer.Enabled = (oArtikel.Artseriennummer == 1);
                if (edSeriennummer.Enabled)
                    edSeriennummer.BackColor = Color.White;
                else
                    edSeriennummer.BackColor = Color.LightGray;
            }
            // Saving needs both a matched packing-list position and an article; serial and storage
            // are checked at save time.
            btUebernehmen.Enabled = oLadelistebew != null && oArtikel != null;
        }
        
        
        private void fKommissionierung_Load(object sender, EventArgs e)
        {
            InitForm();
            SetButtonState();
        }

        private void btBeenden_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void edLadeliste_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                Cursor.Current = Cursors.WaitCursor;
                // Looks up the typed list ID and fills oLadeliste by ref. On success the box is
                // rewritten with the list's Vklfskey, so a scanned ID is shown in the stored key
                // form.
                var q = VerkaufProxy.Try(svc => svc.GetLadelisteByID(edLadeliste.Text, "", "IT", 1, true, true, true, ref oLadeliste));
                Cursor.Current = Cursors.Default;
                if (!q.ResultOK)
                {
                    string sError = Common.GetErrorFromServiceResult(q, PocketRalbeToTechnik.getSprache());
                    // InitForm sets oLadeliste back to null after the failed lookup, and the error
                    // is shown after it so the reset does not overwrite it.
                    InitForm();
                    laInfo.Text = sError;
                }
                else
                {
                    edLadeliste.Text = oLadeliste.Vklfskey;
                    InitBew(PocketRalbeToTechnikText.ScanArticle);
                }
            }
        }

        private void edArtikel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (oLadeliste == null)
                {
                    InitForm();
                    laInfo.Text = PocketRalbeToTechnikText.MissingPackinglist;
                    return;
                }

                // A single scan can yield the article and, when a serial code was scanned, its
                // serial number too.
                var q = PocketRalbeToTechnik.GetArtikelFromScan(edArtikel.Text, out this.oArtikel, out this.oSeriennummer);
                // A warning is handled like an error, and the article state is cleared.
                if (!q.ResultOK || q.ResultWithWarning)
                {
                    InitBew(Common.GetErrorFromServiceResult(q, PocketRalbeToTechnik.getSprache()));
                }
                else
                {
                    if (oArtikel == null)
                    {
                        InitBew(PocketRalbeToTechnikText.ArticleNotFound);
                        return;
                    }
                    // Any block date after 1 Jan 1900 counts as blocked; a date at or before it
                    // means the article is free.
                    if (oArtikel.Artgesperrt > new DateTime(1900, 1, 1))
                    {
                        InitBew(PocketRalbeToTechnikText.BlockedArticle);
                    }
                    else
                    {
                        edArtikel.Text = string.Format("{0} - {1}", oArtikel.Artkode, oArtikel.Artsuchtext);
                        if (oSeriennummer != null)
                            this.edSeriennummer.Text = oSeriennummer.Snseriennummer;
                        // Serial-tracked articles without a serial from the scan wait for the
                        // serial field, whose handler then calls LesenBewegung.
                        if ((oArtikel.Artseriennummer == 1) && (oSeriennummer == null))
                        {
                            laInfo.Text = PocketRalbeToTechnikText.ScanArticleSN;
                            edSeriennummer.Focus();
                        }
                        else
                            LesenBewegung();
                    }
                }
                SetButtonState();
            }
        }

        /// <summary>
        /// Finds the packing-list position for the current list, article and serial. The first
        /// query passes true as its seventh argument. If that fails, it asks again with false; a
        /// hit there makes the user choose (message ArticleAlreadyConsignment). Yes discards the
        /// scan, and No loads that position for editing anyway. Both successful paths show the
        /// planned quantity and storage place and move focus to the quantity.
        /// </summary>
        private void LesenBewegung()
        {
            var sSNID = "";
            // An empty serial ID is sent for articles scanned without a serial.
            if (oSeriennummer != null)
                sSNID = oSeriennummer.Snid;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            var q = VerkaufProxy.Try(svc => svc.GetLadelisteBewegung(oLadeliste.VklfsID, "", "", oArtikel.Artid, sSNID, "", true, true, 1, true, ref oLadelistebew));
            if (q.ResultOK)
            {
                edMenge.Text = oLadelistebew.Menge.ToString("g");
                // A failed storage lookup leaves the storage text unchanged; the quantity is still
                // shown and can be saved.
                var q2 = LagerProxy.Try(svc => svc.GetStellplatzFromID(oLadelistebew.Stplid, ref oStellplatz));
                if (q2.ResultOK)
                    edStellplatz.Text = oStellplatz.Stplkode;
                edMenge.Focus();
                laInfo.Text = PocketRalbeToTechnikText.InsertQuantityAndSave;
            }
            else
            {
                var qBew = VerkaufProxy.Try(svc => svc.GetLadelisteBewegung(oLadeliste.VklfsID, "", "", oArtikel.Artid, sSNID, "", false, true, 1, true, ref oLadelistebew));
                if (qBew.ResultOK)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    var qr = (System.Windows.Forms.MessageBox.Show(PocketRalbeToTechnikText.ArticleAlreadyConsignment, PocketRalbeToTechnikText.Consignment, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes);
                    if (qr)
                    {
                        InitBew("");
                    }
                    else
                    {
                        edMenge.Text = oLadelistebew.Menge.ToString("g");
                        var q2 = LagerProxy.Try(svc => svc.GetStellplatzFromID(oLadelistebew.Stplid, ref oStellplatz));
                        if (q2.ResultOK)
                            edStellplatz.Text = oStellplatz.Stplkode;
                        edMenge.Focus();
                        laInfo.Text = PocketRalbeToTechnikText.InsertQuantityAndSave;
                    }
                }
                else
                {
                    InitBew(Common.GetErrorFromServiceResult(qBew, PocketRalbeToTechnik.getSprache()));
                }
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        
        /// <summary>
        /// Confirms or changes the storage place for the current position. A position with no
        /// planned place accepts an empty entry and goes straight to the quantity. Otherwise the
        /// typed code is looked up, and a place that differs from the planned one asks the user
        /// whether to scan again. Yes clears the box, and No keeps the different place for saving.
        /// </summary>
        private void edStellplatz_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (oLadeliste == null)
                {
                    InitForm();
                    laInfo.Text = PocketRalbeToTechnikText.MissingPackinglist;
                    return;
                }

                if (oLadelistebew == null)
                {
                    laInfo.Text = PocketRalbeToTechnikText.MissingArticle;
                    edArtikel.Focus();
                    return;
                }

                // Only when both the entry and the planned place are empty; an empty entry against
                // a planned place still goes to the lookup below.
                if (string.IsNullOrEmpty(edStellplatz.Text) && string.IsNullOrEmpty(oLadelistebew.Stplid))
                {
                    this.oStellplatz = null;
                    edMenge.Focus();
                    laInfo.Text = PocketRalbeToTechnikText.InsertQuantityAndSave;
                    return;
                }
                var q = LagerProxy.Try(svc => svc.GetStellplatz(edStellplatz.Text, "", out this.oStellplatz));
                if (q.ResultOK)
                {
                    if (oStellplatz.Stplid != oLadelistebew.Stplid)
                    {
                        var qM = (System.Windows.Forms.MessageBox.Show(PocketRalbeToTechnikText.StoringPositionError, PocketRalbeToTechnikText.Consignment, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes);
                        if (qM)
                        {
                            edStellplatz.Text = "";
                            edStellplatz.Focus();
                            laInfo.Text = PocketRalbeToTechnikText.InsertStoringPosition;
                            return;
                        }
                    }
                }
                else
                {
                    // On failure oStellplatz holds whatever the lookup returned, and the user
                    // stays in this field.
                    laInfo.Text = Common.GetErrorFromServiceResult(q, PocketRalbeToTechnik.getSprache());
                    return;
                }

                // Replaces the typed text with the stored place code.
                edStellplatz.Text = oStellplatz.Stplkode;
                edMenge.Focus();
                laInfo.Text = PocketRalbeToTechnikText.InsertQuantityAndSave;
            }
        }

        /// <summary>
        /// Saves the quantity, storage place and serial on the current position. On success the
        /// per-article state is cleared for the next scan; on failure every field stays so the user
        /// can correct it.
        /// </summary>
        private void btUebernehmen_Click(object sender, EventArgs e)
        {
            decimal eMenge;
            // decimal.TryParse uses the current culture, so the decimal separator follows the
            // device's regional settings.
            if (!decimal.TryParse(edMenge.Text, out eMenge))
            {
                laInfo.Text = PocketRalbeToTechnikText.QuantityConvertError;
                return;
            }
            // Rounds to three decimals, with midpoint-to-even rounding by default. For example,
            // 0.0004 becomes 0 and is rejected below, and 1.2345 becomes 1.234. Negative amounts
            // pass both checks.
            eMenge = Math.Round(eMenge, 3);
            if (eMenge == 0)
            {
                laInfo.Text = PocketRalbeToTechnikText.ZeroQuantity2;
                return;
            }
            if ((oLadeliste == null) || (oLadelistebew == null) || (oArtikel == null))
            {
                laInfo.Text = PocketRalbeToTechnikText.InsertAllFields;
                return;
            }

            var sSNID = "";
            if ((oArtikel.Artseriennummer == 1) && (oSeriennummer == null))
            {
                laInfo.Text = PocketRalbeToTechnikText.InsertSN;
                return;
            }

            // The serial ID is sent only for serial-tracked articles, even if a serial was found
            // for another article.
            if (oArtikel.Artseriennummer == 1)
                sSNID = oSeriennummer.Snid;
            string sStplID = "";
            if (oStellplatz != null)
                sStplID = oStellplatz.Stplid;
            Cursor.Current = Cursors.WaitCursor;
            var q = VerkaufProxy.Try(svc => svc.SetLadelistebewMengeStellplatzSeriennummer(oLadelistebew.ID, "", sStplID, this.oArtikel.Artid, sSNID, eMenge, true, 1, true, "", PocketRalbeToTechnik.GetUserContextVerkauf()));
            if (!q.ResultOK)
                laInfo.Text = Common.GetErrorFromServiceResult(q, PocketRalbeToTechnik.getSprache());
            else
                InitBew(PocketRalbeToTechnikText.TransactionSaved2);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Delivers the loaded packing list. Nothing happens without a list. Differences reported
        /// by the server are first shown in fLadelisteDifferenzen, and only OK there continues. If
        /// delivery succeeds, an address-label form opens, and this form closes once it returns.
        /// </summary>
        private void btAusliefern_Click(object sender, EventArgs e)
        {
            if (oLadeliste == null)
            {
                return;
            }

            bool lbOK = false;
            VkLadelistePosition[] liLadelistebewDifferenzen = null;
            Cursor.Current = Cursors.WaitCursor;
            var q = VerkaufProxy.Try(svc => svc.CheckLadeListeDifferenzen(oLadeliste.VklfsID, 0, true, 1, true, ref liLadelistebewDifferenzen));
            Cursor.Current = Cursors.Default;
            if (!q.ResultOK)
            {
                laInfo.Text = Common.GetErrorFromServiceResult(q, PocketRalbeToTechnik.getSprache());
            }
            else
            {
                // A null or empty difference list counts as no differences and delivers without
                // asking.
                if ((liLadelistebewDifferenzen != null) && (liLadelistebewDifferenzen.Length > 0))
                {
                    var diff = new fLadelisteDifferenzen(liLadelistebewDifferenzen);
                    lbOK = (diff.ShowDialog() == DialogResult.OK);
                    diff.Dispose();
                }
                else
                {
                    lbOK = true;
                }

                if (lbOK)
                {
                    VkLadelistePosition[] liLadelistebewWithStuecklistenfaktorError = null;
                    Cursor.Current = Cursors.WaitCursor;
                    var q2 = VerkaufProxy.Try(svc => svc.AusliefernLadeliste(oLadeliste.VklfsID, true, true, 1, true, PocketRalbeToTechnik.GetUserContextVerkauf(), ref liLadelistebewWithStuecklistenfaktorError));
                    Cursor.Current = Cursors.Default;
                    if (q2.ResultOK)
                    {
                        laInfo.Text = PocketRalbeToTechnikText.Delivered;
                        // The FirmaID "0SJ" selects the fAdressetikettedruckenHotel label form;
                        // every other value uses fAdressetikettedrucken.
                        if (oLadeliste.FirmaID == "0SJ")
                        {
                            var f = new fAdressetikettedruckenHotel(oLadeliste);
                            f.ShowDialog();
                            f.Dispose();
                        }
                        else
                        {
                            var f = new fAdressetikettedrucken(oLadeliste);
                            f.ShowDialog();
                            f.Dispose();
                        }

                        Close();
                    }
                    else
                    {
                        // After a failed delivery the form stays open with the list still loaded,
                        // so the user can retry.
                        laInfo.Text = Common.GetErrorFromServiceResult(q2, PocketRalbeToTechnik.getSprache());
                    }
                }
            }
        }
        

        

        
        
        /// <summary>
        /// Resolves a typed or scanned serial, upper-cased first. The current article's ID is
        /// passed when one is known, otherwise an empty ID. If no article was scanned yet, the
        /// serial's own article is taken over. Any exception in this block shows fError with its
        /// message and then ends the whole application.
        /// </summary>
        private void edSeriennummer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.laInfo.Text = "";
                this.edSeriennummer.Text = this.edSeriennummer.Text.ToUpper();
                string sError = "";
                string sInnerException = "";
                try
                {
                    var sArtikelID = "";
                    if (this.oArtikel != null)
                        sArtikelID = this.oArtikel.Artid;
                    var qSeri = StammdatenProxy.Try(q => q.GetSeriennummer(edSeriennummer.Text, sArtikelID, out this.oSeriennummer));
                    if (!qSeri.ResultOK)
                    {
                        this.laInfo.Text = Common.GetErrorFromServiceResult(qSeri, PocketRalbeToTechnik.getSprache());
                        this.edSeriennummer.Text = "";
                        // A failed lookup clears both the box and the serial, so saving a
                        // serial-tracked article is refused until a valid one is entered.
                        oSeriennummer = null;
                    }
                    else
                    {
                        this.edSeriennummer.Text = oSeriennummer.Snseriennummer;
                        if (oArtikel == null)
                        {
                            if (oSeriennummer.Artikel != null)
                            {
                                this.oArtikel = oSeriennummer.Artikel;
                                this.edArtikel.Text = oSeriennummer.Artikel.Artkode.TrimEnd() + " - " + oSeriennummer.Artikel.Artsuchtext;
                            }
                        }

                        // Runs for every resolved serial, with or without an article taken from
                        // the serial.
                        this.LesenBewegung();
                    }
                }
                catch (Exception exc)
                {
                    sError = PocketRalbeToTechnikText.InternalError;
                    sInnerException = exc.Message;
                }         

                if (sError != "")
                {
                    var f = new fError(sError + " - " + sInnerException);
                    f.ShowDialog();
                    Application.Exit();
                }
                else
                    SetButtonState();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Italian texts set here show only until InitForm replaces them on
        /// load. laInfo is a read-only text box that serves as the status line, and edStellplatz is
        /// read-only as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.laInfo = new System.Windows.Forms.TextBox();
            this.btUebernehmen = new System.Windows.Forms.Button();
            this.edMenge = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btBeenden = new System.Windows.Forms.Button();
            this.edArtikel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.edLadeliste = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.edStellplatz = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btAusliefern = new System.Windows.Forms.Button();
            this.edSeriennummer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // laInfo
            // 
            this.laInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.laInfo.BackColor = System.Drawing.SystemColors.Info;
            this.laInfo.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.laInfo.Location = new System.Drawing.Point(5, 198);
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new System.Drawing.Size(619, 23);
            this.laInfo.TabIndex = 67;
            this.laInfo.TabStop = false;
            // 
            // btUebernehmen
            // 
            this.btUebernehmen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btUebernehmen.Location = new System.Drawing.Point(5, 154);
            this.btUebernehmen.Name = "btUebernehmen";
            this.btUebernehmen.Size = new System.Drawing.Size(619, 38);
            this.btUebernehmen.TabIndex = 66;
            this.btUebernehmen.Text = "Salva movimento";
            this.btUebernehmen.Click += new System.EventHandler(this.btUebernehmen_Click);
            // 
            // edMenge
            // 
            this.edMenge.AcceptsReturn = true;
            this.edMenge.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.edMenge.Location = new System.Drawing.Point(71, 119);
            this.edMenge.Name = "edMenge";
            this.edMenge.Size = new System.Drawing.Size(105, 29);
            this.edMenge.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(5, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 18);
            this.label5.Text = "Quantità";
            // 
            // btBeenden
            // 
            this.btBeenden.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btBeenden.Location = new System.Drawing.Point(121, 227);
            this.btBeenden.Name = "btBeenden";
            this.btBeenden.Size = new System.Drawing.Size(503, 38);
            this.btBeenden.TabIndex = 65;
            this.btBeenden.Text = "Chiudere";
            this.btBeenden.Click += new System.EventHandler(this.btBeenden_Click);
            // 
            // edArtikel
            // 
            this.edArtikel.AcceptsReturn = true;
            this.edArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.edArtikel.Location = new System.Drawing.Point(71, 32);
            this.edArtikel.Name = "edArtikel";
            this.edArtikel.Size = new System.Drawing.Size(553, 23);
            this.edArtikel.TabIndex = 1;
            this.edArtikel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edArtikel_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 18);
            this.label3.Text = "Articolo";
            // 
            // edLadeliste
            // 
            this.edLadeliste.AcceptsReturn = true;
            this.edLadeliste.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.edLadeliste.Location = new System.Drawing.Point(71, 3);
            this.edLadeliste.Name = "edLadeliste";
            this.edLadeliste.Size = new System.Drawing.Size(553, 23);
            this.edLadeliste.TabIndex = 0;
            this.edLadeliste.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edLadeliste_KeyPress);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 18);
            this.label1.Text = "Packinglist";
            // 
            // edStellplatz
            // 
            this.edStellplatz.AcceptsReturn = true;
            this.edStellplatz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.edStellplatz.Location = new System.Drawing.Point(71, 90);
            this.edStellplatz.Name = "edStellplatz";
            this.edStellplatz.ReadOnly = true;
            this.edStellplatz.Size = new System.Drawing.Size(553, 23);
            this.edStellplatz.TabIndex = 2;
            this.edStellplatz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edStellplatz_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 18);
            this.label2.Text = "Ubicaz.";
            // 
            // btAusliefern
            // 
            this.btAusliefern.Location = new System.Drawing.Point(5, 227);
            this.btAusliefern.Name = "btAusliefern";
            this.btAusliefern.Size = new System.Drawing.Size(114, 38);
            this.btAusliefern.TabIndex = 69;
            this.btAusliefern.Text = "Consegna";
            this.btAusliefern.Click += new System.EventHandler(this.btAusliefern_Click);
            // 
            // edSeriennummer
            // 
            this.edSeriennummer.AcceptsReturn = true;
            this.edSeriennummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.edSeriennummer.Location = new System.Drawing.Point(71, 61);
            this.edSeriennummer.Name = "edSeriennummer";
            this.edSeriennummer.Size = new System.Drawing.Size(553, 23);
            this.edSeriennummer.TabIndex = 75;
            this.edSeriennummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edSeriennummer_KeyPress);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 18);
            this.label4.Text = "SN";
            // 
            // fKommissionierung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.edSeriennummer);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btAusliefern);
            this.Controls.Add(this.edStellplatz);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edLadeliste);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edArtikel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.btUebernehmen);
            this.Controls.Add(this.edMenge);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btBeenden);
            this.Name = "fKommissionierung";
            this.Text = "Commissionamento";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fKommissionierung_Load);
            this.ResumeLayout(false);
        }
    }
}
