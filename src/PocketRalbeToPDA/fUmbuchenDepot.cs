/*
 * Moves a quantity of one article from a source depot, and optionally a storage position, to a
 * target depot and position by calling the warehouse service. The user fills the fields in a fixed
 * order: article scan, serial number, source depot, source position, target depot, target
 * position, then quantity. Each Enter handler resolves its text through LagerProxy or
 * StammdatenProxy into one of the shared o* fields. It then shows the resolved text, moves focus
 * and the prompt to the next field, and calls SetButtonState. The booking button posts the
 * transfer, and on success InitForm clears every field and preloads default depot codes.
 */
namespace PocketRalbeToPDA
{
    using Pocket.RALNONO.Radix;
    using Pocket.RALNONO.Radix.LagerNS;
    using Pocket.RALNONO.Radix.StammdatenNS;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using LagerNS = Pocket.RALNONO.Radix.LagerNS;
    using StammdatenNS = Pocket.RALNONO.Radix.StammdatenNS;

    public class fUmbuchenDepot : Form
    {
        /// <summary>
        /// Resolved article, null until a scan or serial lookup succeeds. Booking, both depot
        /// handlers and both position handlers refuse to run without it, because they need its
        /// Artid.
        /// </summary>
        private StammdatenNS.Artikel oArtikel;
        /// <summary>
        /// Resolved serial number. Required for booking only when oArtikel.Artseriennummer is 1.
        /// Its Snid is passed as an empty string when it is null.
        /// </summary>
        private StammdatenNS.Seriennummer oSeriennummer;
        /// <summary>
        /// Resolved target depot. It is written directly by GetDepot through the out argument, and
        /// set back to null on a failed lookup or when it equals the source depot.
        /// </summary>
        private LagerNS.Depot oDepot_Ziel;
        /// <summary>
        /// Target position. After a successful lookup it holds the object returned by
        /// GetStellplatzLeerenOderMitDiesenArtikel, not the one from the first GetStellplatz call.
        /// </summary>
        private LagerNS.Stellplatz oStellplatz_Ziel;
        private LagerNS.Depot oDepot_Quelle;
        /// <summary>
        /// Source position. It may stay null, and booking insists on it only when the source depot
        /// has Depotsummejestellplatz equal to 1.
        /// </summary>
        private LagerNS.Stellplatz oStellplatz_Quelle;
        private TextBox edQuellstellplatz;
        private Label label2;
        private TextBox laInfo;
        private Button btBuchung;
        private TextBox edMenge;
        private Label label5;
        private TextBox edZielstellplatz;
        private Label label3;
        private TextBox edArtikel;
        private Label label1;
        private Button btBeenden;
        private TextBox edQuelldepot;
        private Label label4;
        private TextBox edZieldepot;
        private Label label6;
        /// <summary>
        /// Read-only hint box showing the position code the service reports for the article in the
        /// source depot. Booking never reads it; the user confirms a position in edQuellstellplatz.
        /// </summary>
        private TextBox edQuellStellplatzAD;
        private TextBox edZielstellplatzAD;
        private TextBox edSN;
        private Label label7;
        private Label laMasseinheit;
        /// <summary>
        /// Never assigned in the shown code, so the null check in Dispose skips it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Replaces the designer's fixed Italian captions with localized texts. It must come after
        /// InitializeComponent, because that call creates the labels.
        /// </summary>
        public fUmbuchenDepot()
        {
            this.InitializeComponent();
            base.Text = PocketRalbeToTechnikText.TransferDepot;
            this.label1.Text = PocketRalbeToTechnikText.Article;
            this.label7.Text = PocketRalbeToTechnikText.SerialNumber;
            this.label4.Text = PocketRalbeToTechnikText.BeginDepot;
            this.label2.Text = PocketRalbeToTechnikText.BeginStoringPos;
            this.label6.Text = PocketRalbeToTechnikText.EndDepot;
            this.label3.Text = PocketRalbeToTechnikText.EndStoringPos;
            this.label5.Text = PocketRalbeToTechnikText.Quantity;
            this.laMasseinheit.Text = PocketRalbeToTechnikText.Pieces;
            this.btBuchung.Text = PocketRalbeToTechnikText.Transfer1;
            this.btBeenden.Text = ACSText.Close;
        }

        private void btBeenden_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Validates in order: objects present, serial present, quantity parseable, quantity
        /// non-zero, depots different, and required positions present. It calls the service only
        /// when every check passes.
        /// </summary>
        private void btBuchung_Click(object sender, EventArgs e)
        {

            // The button is already disabled in this state by SetButtonState, so this returns
            // quietly without a message.
            if (((this.oArtikel == null) || (this.oDepot_Quelle == null)) || (this.oDepot_Ziel == null))
            {
                return;
            }
            if ((this.oArtikel != null) && ((this.oArtikel.Artseriennummer == 1) && (this.oSeriennummer == null)))
            {
                this.laInfo.Text = PocketRalbeToTechnikText.InsertSN;
                return;
            }
            decimal eMenge;
            // TryParse uses the current culture, so the decimal separator follows the device
            // settings.
            if (!decimal.TryParse(this.edMenge.Text, out eMenge))
            {
                this.laInfo.Text = PocketRalbeToTechnikText.QuantityConvertError;
                this.edMenge.Focus();
                return;
            }
            // Math.Round on a decimal rounds half to even, so 1.005 becomes 1.00 and 1.015 becomes
            // 1.02. An input of 0.004 rounds to 0, and the method then ends without booking or
            // showing any message.
            eMenge = Math.Round(eMenge, 2);
            if (eMenge != 0M)
            {
                // A transfer inside one depot is rejected. The whole target side is cleared, so
                // the user must resolve the target depot again before the button is enabled.
                if (this.oDepot_Ziel.Depotid == this.oDepot_Quelle.Depotid)
                {
                    MessageBox.Show(PocketRalbeToTechnikText.DepotMessage, PocketRalbeToTechnikText.TransferDepot, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    this.edZieldepot.Text = "";
                    this.oDepot_Ziel = null;
                    this.edZielstellplatzAD.Text = "";
                    this.edZielstellplatz.Text = "";
                    this.oStellplatz_Ziel = null;
                    this.edZielstellplatz.Focus();
                    this.SetButtonState();
                }
                else
                {
                    string sStellplatz_QuelleID = "";
                    if (this.oStellplatz_Quelle != null)
                    {
                        sStellplatz_QuelleID = this.oStellplatz_Quelle.Stplid;
                    }

                    // A position is mandatory only for a depot whose Depotsummejestellplatz is 1.
                    // Other depots book with an empty position id.
                    if ((this.oStellplatz_Quelle == null) && (this.oDepot_Quelle.Depotsummejestellplatz == 1))
                    {
                        this.laInfo.Text = PocketRalbeToTechnikText.MissingBeginStoringPos;
                        this.edQuellstellplatz.Text = "";
                        this.edQuellstellplatz.Focus();
                    }
                    else
                    {
                        string sStellplatz_ZielID = "";
                        if (this.oStellplatz_Ziel != null)
                        {
                            sStellplatz_ZielID = this.oStellplatz_Ziel.Stplid;
                        }
                        if ((this.oStellplatz_Ziel == null) && (this.oDepot_Ziel.Depotsummejestellplatz == 1))
                        {
                            this.laInfo.Text = PocketRalbeToTechnikText.MissingEndStoringPos;
                            this.edZielstellplatz.Text = "";
                            this.edZielstellplatz.Focus();
                        }
                        else
                        {
                            string sSNID = "";
                            if (this.oSeriennummer != null)
                            {
                                sSNID = this.oSeriennummer.Snid;
                            }
                            // The out Lagerbewegung is discarded; only the ServiceResult decides
                            // success. The availability check passed here is
                            // StellplatzdepotArtikel.
                            LagerNS.ServiceResult result = LagerProxy.Try(delegate (LagerService q)
                            {
                                Lagerbewegung oLagerbewegungCreated;
                                return q.CreateLagerbuchungInterneUmbuchung(this.oArtikel.Artid, "", sSNID, eMenge, true, this.oDepot_Quelle.Depotid, sStellplatz_QuelleID, this.oDepot_Ziel.Depotid, sStellplatz_ZielID, KontrolleVerfuegbarkeit.StellplatzdepotArtikel, true, PocketRalbeToTechnik.GetUserContextLager(), out oLagerbewegungCreated);
                            });
                            // On success everything is reset for the next transfer. On failure the
                            // entries stay, so the user can correct them and press the button
                            // again.
                            if (result.ResultOK)
                            {
                                MessageBox.Show(PocketRalbeToTechnikText.SaveTransfer, PocketRalbeToTechnikText.TransferDepot, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                this.InitForm();
                                this.SetButtonState();
                            }
                            else
                            {
                                this.laInfo.Text = Common.GetErrorFromServiceResult(result, PocketRalbeToTechnik.getSprache());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on Enter only. GetArtikelFromScan can return both an article and a serial number
        /// from a single scan. A result that carries a warning counts as a failure and clears the
        /// article.
        /// </summary>
        private void edArtikel_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {
                this.oSeriennummer = null;
                IServiceResult result = PocketRalbeToTechnik.GetArtikelFromScan(this.edArtikel.Text, out this.oArtikel, out this.oSeriennummer);
                if (result.ResultOK && !result.ResultWithWarning)
                {
                    // The box now holds code plus search text instead of the scanned value, so
                    // pressing Enter again rescans that display text.
                    this.edArtikel.Text = string.Format("{0} {1}", this.oArtikel.Artkode, this.oArtikel.Artsuchtext);
                    this.laMasseinheit.Text = this.oArtikel.Masskode;
                    this.edSN.Text = "";
                    // For serial-tracked articles, a serial that came with the scan is prefilled.
                    // The user is still prompted for the serial, because booking needs
                    // oSeriennummer.
                    if (this.oArtikel.Artseriennummer == 1)
                    {
                        if (this.oSeriennummer != null)
                        {
                            this.edSN.Text = this.oSeriennummer.Snseriennummer;
                        }
                        this.laInfo.Text = PocketRalbeToTechnikText.InsertSN;
                        this.edSN.Focus();
                    }
                    else
                    {
                        this.laInfo.Text = PocketRalbeToTechnikText.InsertBeginDepot;
                        this.edQuelldepot.Focus();
                    }
                }
                else
                {
                    this.laInfo.Text = Common.GetErrorFromServiceResult(result, PocketRalbeToTechnik.getSprache());
                    this.edArtikel.Text = "";
                    this.laMasseinheit.Text = "";
                    this.oArtikel = null;
                    this.edSN.Text = "";
                }
                this.SetButtonState();
            }
        }

        /// <summary>
        /// The article must exist first, because the position hint lookup needs its Artid. The old
        /// source position is cleared before the depot lookup, so a position from a different depot
        /// can never be booked.
        /// </summary>
        private void edQuelldepot_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {
                if (this.oArtikel == null)
                {
                    this.laInfo.Text = PocketRalbeToTechnikText.MissingArticle;
                }
                else
                {
                    this.oStellplatz_Quelle = null;
                    this.edQuellstellplatz.Text = "";
                    LagerNS.ServiceResult result = LagerProxy.Try((LagerService q) => q.GetDepot(this.edQuelldepot.Text, out this.oDepot_Quelle));
                    if (result.ResultOK)
                    {
                        this.edQuelldepot.Text = this.oDepot_Quelle.Depotkode.Trim() + " " + this.oDepot_Quelle.Adrbezeichnung.Trim();
                        // Per-position depot: the service is asked where the article sits in this
                        // depot, and the code is shown in the read-only box. laInfo ends with the
                        // position prompt either way, and a failed hint only empties the box.
                        if (this.oDepot_Quelle.Depotsummejestellplatz == 1)
                        {
                            LagerNS.Stellplatz oStellplatz = null;
                            LagerNS.ServiceResult result2 = LagerProxy.Try(delegate (LagerService q)
                            {
                                return q.GetStellplatzVonArtikelDepot(this.oArtikel.Artid, this.oDepot_Quelle.Depotid, out oStellplatz);
                            });
                            if (result2.ResultOK)
                            {
                                this.edQuellStellplatzAD.Text = oStellplatz.Stplkode;
                            }
                            else
                            {
                                this.laInfo.Text = Common.GetErrorFromServiceResult(result2, PocketRalbeToTechnik.getSprache());
                                this.edQuellStellplatzAD.Text = "";
                            }
                            this.laInfo.Text = PocketRalbeToTechnikText.InsertBeginStoringPos;
                            this.edQuellstellplatz.Focus();
                        }
                        else
                        {
                            this.laInfo.Text = PocketRalbeToTechnikText.InsertEndDepot;
                            this.edZieldepot.Focus();
                        }
                    }
                    else
                    {
                        this.laInfo.Text = Common.GetErrorFromServiceResult(result, PocketRalbeToTechnik.getSprache());
                        this.edQuelldepot.Text = "";
                        this.oDepot_Quelle = null;
                    }
                    this.SetButtonState();
                }
            }
        }

        /// <summary>
        /// Needs both the article and the source depot, since the position code is resolved within
        /// that depot's Depotid.
        /// </summary>
        private void edQuellstellplatz_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {
                if (this.oArtikel == null)
                {
                    this.edArtikel.Focus();
                    this.laInfo.Text = PocketRalbeToTechnikText.MissingArticle;
                    return;
                }
                if (this.oDepot_Quelle == null)
                {
                    this.edQuelldepot.Focus();
                    this.laInfo.Text = PocketRalbeToTechnikText.MissingBeginDepot;
                    return;
                }
                LagerNS.ServiceResult result = LagerProxy.Try(q => q.GetStellplatz(this.edQuellstellplatz.Text, this.oDepot_Quelle.Depotid, out this.oStellplatz_Quelle));
                if (result.ResultOK)
                {
                    LagerNS.Stellplatzsumme oStellplatzsumme = null;
                    string sMeldung = "";
                    // Checks stock at the position for this article. A failed call and a quantity
                    // of zero or less both reject the position, with different messages.
                    LagerNS.ServiceResult result2 = LagerProxy.Try(q => q.GetStellplatzsumme(this.oStellplatz_Quelle.Stplid, this.oArtikel.Artid, "", out oStellplatzsumme));
                    if (!result2.ResultOK)
                    {
                        sMeldung = Common.GetErrorFromServiceResult(result2, PocketRalbeToTechnik.getSprache());
                    }
                    else if (oStellplatzsumme.Menge <= 0.0)
                    {
                        sMeldung = PocketRalbeToTechnikText.ArticleNotFound;
                    }
                    // Either rejection clears the position and keeps focus here, so the user scans
                    // again without moving on.
                    if (!string.IsNullOrEmpty(sMeldung))
                    {
                        this.laInfo.Text = sMeldung;
                        this.oStellplatz_Quelle = null;
                        this.edQuellstellplatz.Text = "";
                        this.edQuellstellplatz.Focus();
                    }
                    else
                    {
                        this.edQuellstellplatz.Text = this.oStellplatz_Quelle.Stplkode;
                        this.laInfo.Text = PocketRalbeToTechnikText.InsertEndDepot;
                        this.edZieldepot.Focus();
                    }
                }
                else
                {
                    this.laInfo.Text = Common.GetErrorFromServiceResult(result, PocketRalbeToTechnik.getSprache());
                    this.edQuellstellplatz.Text = "";
                    this.oStellplatz_Quelle = null;
                }
                this.SetButtonState();
            }
        }

        /// <summary>
        /// Serial numbers are upper-cased before lookup. With no article yet, an empty article id
        /// is passed, and the article is taken from the serial when one is attached.
        /// </summary>
        private void edSN_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {
                this.laInfo.Text = "";
                string sFehlermeldung1 = "";
                string sFehlermeldung2 = "";
                this.edSN.Text = this.edSN.Text.ToUpper();
                try
                {
                    string sArtID = "";
                    if (this.oArtikel != null)
                    {
                        sArtID = this.oArtikel.Artid;
                    }
                    StammdatenNS.ServiceResult result = StammdatenProxy.Try(q => q.GetSeriennummer(this.edSN.Text, sArtID, out this.oSeriennummer));
                    if (!result.ResultOK)
                    {
                        this.laInfo.Text = Common.GetErrorFromServiceResult(result, PocketRalbeToTechnik.getSprache());
                        this.edSN.Text = "";
                        this.oSeriennummer = null;
                    }
                    else
                    {
                        this.edSN.Text = this.oSeriennummer.Snseriennummer;
                        // An article that is already set is kept; the serial's article is adopted
                        // only when the box was empty.
                        if (this.oArtikel == null)
                        {
                            if (this.oSeriennummer.Artikel != null)
                            {
                                this.oArtikel = this.oSeriennummer.Artikel;
                                this.edArtikel.Text = this.oSeriennummer.Artikel.Artkode.TrimEnd() + " - " + this.oSeriennummer.Artikel.Artsuchtext;
                            }
                        }
                        this.laInfo.Text = PocketRalbeToTechnikText.InsertBeginDepot;
                        this.edQuelldepot.Focus();
                    }
                }
                catch (Exception exception)
                {
                    sFehlermeldung1 = PocketRalbeToTechnikText.InternalError;
                    sFehlermeldung2 = exception.Message;
                }
                // Any exception in this handler is shown in an error dialog, after which
                // Application.Exit ends the whole program rather than just this form.
                if (sFehlermeldung1 != "")
                {
                    fError error = new fError(sFehlermeldung1 + " - " + sFehlermeldung2);
                    error.ShowDialog();
                    Application.Exit();
                }
                else
                {
                    this.SetButtonState();
                }
            }
        }

        /// <summary>
        /// Mirrors the source depot handler. A depot without per-position tracking skips the
        /// position step and goes straight to an emptied quantity box.
        /// </summary>
        private void edZieldepot_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {
                if (this.oArtikel == null)
                {
                    this.laInfo.Text = PocketRalbeToTechnikText.MissingArticle;
                }
                else
                {
                    this.oStellplatz_Ziel = null;
                    this.edZielstellplatz.Text = "";
                    LagerNS.ServiceResult result = LagerProxy.Try((LagerService q) => q.GetDepot(this.edZieldepot.Text, out this.oDepot_Ziel));
                    if (result.ResultOK)
                    {
                        this.edZieldepot.Text = this.oDepot_Ziel.Depotkode.Trim() + " " + this.oDepot_Ziel.Adrbezeichnung.Trim();
                        if (this.oDepot_Ziel.Depotsummejestellplatz == 1)
                        {
                            LagerNS.Stellplatz oStellplatz = null;
                            LagerNS.ServiceResult result2 = LagerProxy.Try(delegate (LagerService q) {
                                return q.GetStellplatzVonArtikelDepot(this.oArtikel.Artid, this.oDepot_Ziel.Depotid, out oStellplatz);
                            });
                            if (result2.ResultOK)
                            {
                                this.edZielstellplatzAD.Text = oStellplatz.Stplkode;
                            }
                            else
                            {
                                this.laInfo.Text = Common.GetErrorFromServiceResult(result2, PocketRalbeToTechnik.getSprache());
                                this.edZielstellplatzAD.Text = "";
                            }
                            this.laInfo.Text = PocketRalbeToTechnikText.InsertEndStoringPos;
                            this.edZielstellplatz.Focus();
                        }
                        else
                        {
                            this.laInfo.Text = PocketRalbeToTechnikText.InsertQuantity;
                            this.edMenge.Text = "";
                            this.edMenge.Focus();
                        }
                    }
                    else
                    {
                        this.laInfo.Text = Common.GetErrorFromServiceResult(result, PocketRalbeToTechnik.getSprache());
                        this.edZieldepot.Text = "";
                        this.oDepot_Ziel = null;
                    }
                    this.SetButtonState();
                }
            }
        }

        /// <summary>
        /// Needs the article and the target depot. The position is resolved within the target depot
        /// first, and then checked again by code.
        /// </summary>
        private void edZielstellplatz_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {
                if (this.oArtikel == null)
                {
                    this.edArtikel.Focus();
                    this.laInfo.Text = PocketRalbeToTechnikText.MissingArticle;
                    return;
                }
                if (this.oDepot_Ziel == null)
                {
                    this.edZieldepot.Focus();
                    this.laInfo.Text = PocketRalbeToTechnikText.MissingEndDepot;
                    return;
                }
                LagerNS.ServiceResult result = LagerProxy.Try((LagerService q) => q.GetStellplatz(this.edZielstellplatz.Text, this.oDepot_Ziel.Depotid, out this.oStellplatz_Ziel));
                if (result.ResultOK)
                {
                    // The second call overwrites oStellplatz_Ziel through its out argument. Only a
                    // position the service accepts for this article, apparently an empty one or
                    // one holding this article, survives.
                    LagerNS.ServiceResult result2 = LagerProxy.Try((LagerService q) => q.GetStellplatzLeerenOderMitDiesenArtikel(this.oArtikel.Artid, this.oStellplatz_Ziel.Stplkode, this.oDepot_Ziel.Depotid, out this.oStellplatz_Ziel));
                    if (result2.ResultOK)
                    {
                        this.edZielstellplatz.Text = this.oStellplatz_Ziel.Stplkode;
                        this.laInfo.Text = PocketRalbeToTechnikText.InsertQuantity;
                        this.edMenge.Text = "";
                        this.edMenge.Focus();
                    }
                    else
                    {
                        // Clearing the field here keeps the booking button from posting to a
                        // position the second check rejected.
                        this.oStellplatz_Ziel = null;
                        this.laInfo.Text = Common.GetErrorFromServiceResult(result2, PocketRalbeToTechnik.getSprache());
                        this.edZielstellplatz.Text = "";
                        this.edZielstellplatz.Focus();
                    }
                }
                else
                {
                    this.laInfo.Text = Common.GetErrorFromServiceResult(result, PocketRalbeToTechnik.getSprache());
                    this.edZielstellplatz.Text = "";
                    this.oStellplatz_Ziel = null;
                }
                this.SetButtonState();
            }
        }

        /// <summary>
        /// All state is null after InitForm, so SetButtonState leaves the booking button disabled
        /// on first display.
        /// </summary>
        private void fUmbuchenDepot_Load(object sender, EventArgs e)
        {
            this.InitForm();
            this.SetButtonState();
        }

        /// <summary>
        /// Clears every object and input box and sets the quantity text to zero formatted with "g".
        /// It then reads the configured template named UMBUCHUNG.
        /// </summary>
        private void InitForm()
        {
            this.oArtikel = null;
            this.oSeriennummer = null;
            this.oStellplatz_Quelle = null;
            this.oStellplatz_Ziel = null;
            this.edArtikel.Text = "";
            this.edSN.Text = "";
            this.edQuellstellplatz.Text = "";
            this.edZielstellplatz.Text = "";
            this.edMenge.Text = 0M.ToString("g");
            this.laMasseinheit.Text = "";
            this.laInfo.Text = PocketRalbeToTechnikText.ScanArticle;
            this.edArtikel.Focus();
            // The depot objects are nulled even when the template below fills their text boxes.
            // The user must still press Enter in each depot box to resolve the depot.
            this.oDepot_Quelle = null;
            this.edQuelldepot.Text = "";
            this.oDepot_Ziel = null;
            this.edZieldepot.Text = "";

            Lagerschablone oLagerschablone = null;
            LagerNS.ServiceResult result = LagerProxy.Try(q => q.GetLagerschabloneAusKonfig(@"UMBUCHUNG", out oLagerschablone));
            // A failed template lookup is ignored, and the depot boxes simply stay empty.
            if (result.ResultOK)
            {
                if (oLagerschablone.Depot != null)
                {
                    this.edQuelldepot.Text = oLagerschablone.Depot.Depotkode.Trim();
                }
                if (oLagerschablone.Gegendepot != null)
                {
                    this.edZieldepot.Text = oLagerschablone.Gegendepot.Depotkode.Trim();
                }
            }
        }

        /// <summary>
        /// The serial box is enabled, white and editable only for serial-tracked articles. With no
        /// article it keeps its previous state. The button checks only the article and both depots;
        /// serial, position and quantity rules are enforced in btBuchung_Click.
        /// </summary>
        private void SetButtonState()
        {
            if (this.oArtikel != null)
            {
                this.edSN.Enabled = this.oArtikel.Artseriennummer == 1;
                if (this.edSN.Enabled)
                {
                    this.edSN.BackColor = Color.White;
                }
                else
                {
                    this.edSN.BackColor = Color.LightGray;
                }
            }
            this.btBuchung.Enabled = ((this.oArtikel != null) && (this.oDepot_Quelle != null)) && (this.oDepot_Ziel != null);
        }

        /// <summary>
        /// Disposes designer components when present, then lets the base Form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The tab order 0 to 7 follows the scan sequence, while the serial box
        /// (36) and the two hint boxes (27, 28) sit outside it; the Enter handlers set focus
        /// explicitly anyway. Captions set here are overwritten in the constructor, and the Load
        /// handler is wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.edQuellstellplatz = new TextBox();
            this.label2 = new Label();
            this.laInfo = new TextBox();
            this.btBuchung = new Button();
            this.edMenge = new TextBox();
            this.label5 = new Label();
            this.edZielstellplatz = new TextBox();
            this.label3 = new Label();
            this.edArtikel = new TextBox();
            this.label1 = new Label();
            this.btBeenden = new Button();
            this.edQuelldepot = new TextBox();
            this.label4 = new Label();
            this.edZieldepot = new TextBox();
            this.label6 = new Label();
            this.edQuellStellplatzAD = new TextBox();
            this.edZielstellplatzAD = new TextBox();
            this.edSN = new TextBox();
            this.label7 = new Label();
            this.laMasseinheit = new Label();
            base.SuspendLayout();
            this.edQuellstellplatz.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edQuellstellplatz.Location = new Point(148, 80);
            this.edQuellstellplatz.Name = "edQuellstellplatz";
            this.edQuellstellplatz.Size = new Size(475, 23);
            this.edQuellstellplatz.TabIndex = 2;
            this.edQuellstellplatz.KeyPress += new KeyPressEventHandler(this.edQuellstellplatz_KeyPress);
            this.label2.Location = new Point(2, 83);
            this.label2.Name = "label2";
            this.label2.Size = new Size(76, 18);
            this.label2.Text = "Ubic.part.";
            this.laInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.laInfo.BackColor = SystemColors.Info;
            this.laInfo.ForeColor = Color.FromArgb(192, 0, 0);
            this.laInfo.Location = new Point(2, 226);
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new Size(621, 23);
            this.laInfo.TabIndex = 8;
            this.laInfo.TabStop = false;
            this.btBuchung.Location = new Point(2, 191);
            this.btBuchung.Name = "btBuchung";
            this.btBuchung.Size = new Size(108, 31);
            this.btBuchung.TabIndex = 6;
            this.btBuchung.Text = "Trasferimento";
            this.btBuchung.Click += new EventHandler(this.btBuchung_Click);
            this.edMenge.Font = new Font("Tahoma", 14f, FontStyle.Regular);
            this.edMenge.Location = new Point(68, 158);
            this.edMenge.Name = "edMenge";
            this.edMenge.Size = new Size(74, 29);
            this.edMenge.TabIndex = 5;
            this.label5.Location = new Point(2, 163);
            this.label5.Name = "label5";
            this.label5.Size = new Size(60, 18);
            this.label5.Text = "Quantità";
            this.edZielstellplatz.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edZielstellplatz.Location = new Point(148, 132);
            this.edZielstellplatz.Name = "edZielstellplatz";
            this.edZielstellplatz.Size = new Size(475, 23);
            this.edZielstellplatz.TabIndex = 4;
            this.edZielstellplatz.KeyPress += new KeyPressEventHandler(this.edZielstellplatz_KeyPress);
            this.label3.Location = new Point(2, 135);
            this.label3.Name = "label3";
            this.label3.Size = new Size(76, 18);
            this.label3.Text = "Ubic.finale";
            this.edArtikel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edArtikel.Location = new Point(68, 3);
            this.edArtikel.Name = "edArtikel";
            this.edArtikel.Size = new Size(555, 23);
            this.edArtikel.TabIndex = 0;
            this.edArtikel.KeyPress += new KeyPressEventHandler(this.edArtikel_KeyPress);
            this.label1.Location = new Point(2, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(76, 18);
            this.label1.Text = "Articolo";
            this.btBeenden.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btBeenden.Location = new Point(128, 191);
            this.btBeenden.Name = "btBeenden";
            this.btBeenden.Size = new Size(495, 31);
            this.btBeenden.TabIndex = 7;
            this.btBeenden.Text = "Annulla";
            this.btBeenden.Click += new EventHandler(this.btBeenden_Click);
            this.edQuelldepot.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edQuelldepot.Location = new Point(68, 54);
            this.edQuelldepot.Name = "edQuelldepot";
            this.edQuelldepot.Size = new Size(555, 23);
            this.edQuelldepot.TabIndex = 1;
            this.edQuelldepot.KeyPress += new KeyPressEventHandler(this.edQuelldepot_KeyPress);
            this.label4.Location = new Point(2, 57);
            this.label4.Name = "label4";
            this.label4.Size = new Size(76, 18);
            this.label4.Text = "Dep. part.";
            this.edZieldepot.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edZieldepot.Location = new Point(68, 106);
            this.edZieldepot.Name = "edZieldepot";
            this.edZieldepot.Size = new Size(555, 23);
            this.edZieldepot.TabIndex = 3;
            this.edZieldepot.KeyPress += new KeyPressEventHandler(this.edZieldepot_KeyPress);
            this.label6.Location = new Point(2, 109);
            this.label6.Name = "label6";
            this.label6.Size = new Size(76, 18);
            this.label6.Text = "Dep.finale";
            this.edQuellStellplatzAD.Location = new Point(68, 80);
            this.edQuellStellplatzAD.Name = "edQuellStellplatzAD";
            this.edQuellStellplatzAD.ReadOnly = true;
            this.edQuellStellplatzAD.Size = new Size(74, 23);
            this.edQuellStellplatzAD.TabIndex = 27;
            this.edZielstellplatzAD.Location = new Point(68, 132);
            this.edZielstellplatzAD.Name = "edZielstellplatzAD";
            this.edZielstellplatzAD.ReadOnly = true;
            this.edZielstellplatzAD.Size = new Size(74, 23);
            this.edZielstellplatzAD.TabIndex = 28;
            this.edSN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edSN.Location = new Point(68, 28);
            this.edSN.Name = "edSN";
            this.edSN.Size = new Size(555, 23);
            this.edSN.TabIndex = 36;
            this.edSN.KeyPress += new KeyPressEventHandler(this.edSN_KeyPress);
            this.label7.Location = new Point(2, 31);
            this.label7.Name = "label7";
            this.label7.Size = new Size(76, 18);
            this.label7.Text = "SN";
            this.laMasseinheit.Location = new Point(148, 163);
            this.laMasseinheit.Name = "laMasseinheit";
            this.laMasseinheit.Size = new Size(60, 18);
            this.laMasseinheit.Text = "Stk";
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new Size(638, 455);
            base.Controls.Add(this.laMasseinheit);
            base.Controls.Add(this.edSN);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.edZielstellplatzAD);
            base.Controls.Add(this.edQuellStellplatzAD);
            base.Controls.Add(this.edZieldepot);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.edQuelldepot);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.edQuellstellplatz);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.laInfo);
            base.Controls.Add(this.btBuchung);
            base.Controls.Add(this.edMenge);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.edZielstellplatz);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.edArtikel);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btBeenden);
            base.Name = "fUmbuchenDepot";
            this.Text = "Trasferimento deposito";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.fUmbuchenDepot_Load);
            base.ResumeLayout(false);
        }
    }
}
