/*
 * A handheld form that links a scanned pallet to a scanned article with a quantity and, for some
 * pallets, a serial number, then saves the link through the warehouse service. Each scan field
 * acts when Enter is pressed: the pallet scan fills oKollonummern, the article scan fills
 * oArtikel, and the serial scan fills oSeriennummer and can also supply the article. These three
 * fields are the state shared by all handlers, and SetButtonState enables the assign button only
 * once both pallet and article are set. Saving sends their ids and the typed quantity, then
 * InitForm clears everything for the next pallet.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.StammdatenNS;
using Pocket.RALNONO.Radix.LagerNS;

namespace PocketRalbeToPDA
{
    public class fZuordnungArtikelPalette : System.Windows.Forms.Form
    {
        /// <summary>
        /// Pallet record from the last successful pallet scan; null before that, after a failed
        /// scan and after every InitForm, and required for saving.
        /// </summary>
        private Pocket.RALNONO.Radix.LagerNS.Kollonummern oKollonummern;
        /// <summary>
        /// Article set by the article scan or taken over from a serial number lookup; also required
        /// for saving.
        /// </summary>
        private Pocket.RALNONO.Radix.StammdatenNS.Artikel oArtikel;
        /// <summary>
        /// Optional serial number; only its Snid is sent when saving, and an empty string is sent
        /// when this is null.
        /// </summary>
        private Pocket.RALNONO.Radix.StammdatenNS.Seriennummer oSeriennummer;
        private System.Windows.Forms.Button btZuordnen;
        private System.Windows.Forms.TextBox edMenge;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox edArtikel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox edPalette;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btBeenden;
        /// <summary>
        /// Read-only TextBox used as the status line for prompts and service errors.
        /// </summary>
        private System.Windows.Forms.TextBox laInfo;
        /// <summary>
        /// Read-only display of the remaining quantity returned by GetRestMengeFromStellplatz;
        /// reset to 0 by InitForm.
        /// </summary>
        private System.Windows.Forms.TextBox edRestmengeEM;
        private System.Windows.Forms.TextBox edSeriennummer;
        private System.Windows.Forms.Label laSN;
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows-Programmentwurfsunterstützung

        public fZuordnungArtikelPalette()
        {
            InitializeComponent();
        }
        #endregion

        #region EventHandler

        /// <summary>
        /// Passed as the delegate to LagerProxy.Try; it looks up the text in edPalette and writes
        /// the record into oKollonummern as an out parameter, so the caller reads that field after
        /// Try returns.
        /// </summary>
        private Pocket.RALNONO.Radix.LagerNS.ServiceResult LagerGetKollonummern(Pocket.RALNONO.Radix.LagerNS.LagerService q)
        {
            return q.GetPalettennummer(edPalette.Text, out oKollonummern);
        } // private Pocket.RALNONO.Radix.LagerNS.ServiceResult LagerGetKollonummern(Pocket.RALNONO.Radix.LagerNS.LagerService q)

        private void btZuordnen_Click(object sender, System.EventArgs e)
        {
            Pocket.RALNONO.Radix.LagerNS.ServiceResult oServiceResult;
            String sSNID;
            double eMenge;

            // Returns without any message when pallet or article is missing.
            if ((oKollonummern == null) || (oArtikel == null)) return;
            // On a parse failure nothing is sent and all scanned state is kept, so the user only
            // has to correct the quantity; "12" parses to 12.0, while text such as "abc" shows the
            // error.
            if (!double.TryParse(edMenge.Text, out eMenge))
            {
                laInfo.Text = PocketRalbeToTechnikText.QuantityConvertError;
                return;
            }
            sSNID = "";
            if (oSeriennummer != null) sSNID = oSeriennummer.Snid;
            // Sends pallet id, article id, serial id or "", an empty fourth argument, the parsed
            // quantity and true.
            oServiceResult = Pocket.RALNONO.Radix.LagerProxy.Try(q => q.SetPalettennummmerArtikelMenge(
                                                                        oKollonummern.Kollonrid,
                                                                        oArtikel.Artid,
                                                                        sSNID,
                                                                        "",
                                                                        eMenge,
                                                                        true));
            // Runs whether or not the save succeeded, so after an error pallet and article have to
            // be scanned again; it sets laInfo to ScanPallet, which the next lines overwrite with
            // the result.
            InitForm();
            if (oServiceResult.ResultOK) laInfo.Text = "Pallet salvato";
            else laInfo.Text = Common.GetErrorFromServiceResult(oServiceResult, PocketRalbeToTechnik.getSprache());
            SetButtonState();
        }

        private void btBeenden_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Needs calling after every change of oKollonummern or oArtikel; the serial number has no
        /// effect on the button.
        /// </summary>
        private void SetButtonState()
        {
            btZuordnen.Enabled = (oKollonummern != null) &&
                                 (oArtikel != null);
        }

        private void fZuordnung_Load(object sender, System.EventArgs e)
        {
            // Resets fields before the captions are set; the serial row stays hidden until a
            // pallet from one of the listed company ids is scanned.
            InitForm();
            SetButtonState();
            this.Text = PocketRalbeToTechnikText.AssignmentPalletArticle;
            label1.Text = PocketRalbeToTechnikText.PalletNo;
            label3.Text = PocketRalbeToTechnikText.Article;
            label5.Text = PocketRalbeToTechnikText.Quantity;
            btZuordnen.Text = PocketRalbeToTechnikText.Assignment;
            btBeenden.Text = ACSText.Close;
            laSN.Text = PocketRalbeToTechnikText.SerialNumber;
            laSN.Visible = false;
            edSeriennummer.Visible = false;
        }

        /// <summary>
        /// Clears the three lookup objects and their fields; quantity and remaining quantity show 0
        /// formatted with "g", which gives "0".
        /// </summary>
        private void InitForm()
        {
            oKollonummern = null;
            oArtikel = null;
            oSeriennummer = null;
            edPalette.Text = "";
            edArtikel.Text = "";
            edSeriennummer.Text = "";
            edMenge.Text = 0.ToString("g");
            edRestmengeEM.Text = 0.ToString("g");
            laInfo.Text = PocketRalbeToTechnikText.ScanPallet;
        } // private void InitForm()


        private void edPalette_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            Pocket.RALNONO.Radix.LagerNS.ServiceResult oServiceResult;

            // Only Enter triggers the lookup; other keys are typed normally.
            if (e.KeyChar == '\r')
            {
                oServiceResult = Pocket.RALNONO.Radix.LagerProxy.Try(LagerGetKollonummern);
                if (oServiceResult.ResultOK == false)
                {
                    // On failure the pallet text and record are cleared, so SetButtonState below
                    // disables the button.
                    laInfo.Text = Common.GetErrorFromServiceResult(oServiceResult, PocketRalbeToTechnik.getSprache());
                    edPalette.Text = "";
                    oKollonummern = null;
                }
                else
                {
                    // Replaces the scanned text with the stored pallet number and pre-fills the
                    // quantity from the pallet; a later article scan overwrites that quantity.
                    edPalette.Text = oKollonummern.Kollonr;
                    edMenge.Text = oKollonummern.Kollonrmenge.ToString("g");
                    // Only these four company ids show the serial number row; any other pallet
                    // hides it and discards a previously resolved serial number. The same list
                    // appears in edArtikel_KeyPress and both must stay the same.
                    if ((oKollonummern.Firmaid == "0SJ") || 
                        (oKollonummern.Firmaid == "0WE") || 
                        (oKollonummern.Firmaid == "0IS") ||
                        (oKollonummern.Firmaid == "0M8"))
                    {
                        laSN.Visible = true;
                        edSeriennummer.Visible = true;
                    }
                    else
                    {
                        laSN.Visible = false;
                        edSeriennummer.Visible = false;
                        edSeriennummer.Text = "";
                        oSeriennummer = null;
                    }
                    // Restmenge holen
                    edRestmengeEM.Text = 0.ToString("g");
                    // Remaining quantity is only fetched when an article was scanned before the
                    // pallet, and it is shown only when the call reports ResultOK.
                    if (oArtikel != null)
                    {
                        double eMenge = 0.0;
                        bool bMenge = false;
                        oServiceResult = Pocket.RALNONO.Radix.LagerProxy.Try(q => q.GetRestMengeFromStellplatz(oArtikel.Artid,
                                                "",
                                                "",
                                                "",
                                                ref eMenge,
                                                ref bMenge));
                        if (oServiceResult.ResultOK) edRestmengeEM.Text = eMenge.ToString("g");
                    }

                    laInfo.Text = PocketRalbeToTechnikText.ScanArticle;
                    edArtikel.Focus();
                }
                SetButtonState();
            }
        } // private void edPalette_KeyPress


        /// <summary>
        /// Resolves the scanned text through GetArtikelFromScan; a result with a warning is handled
        /// like a failure, clearing both article and serial number.
        /// </summary>
        private void edArtikel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                Pocket.RALNONO.Radix.IServiceResult oResult;
                Pocket.RALNONO.Radix.LagerNS.ServiceResult oServiceResult;
                Seriennummer oSN;

                oResult = PocketRalbeToTechnik.GetArtikelFromScan(this.edArtikel.Text, out oArtikel, out oSN);
                if ((oResult.ResultOK == false) || (oResult.ResultWithWarning == true))
                {
                    laInfo.Text = Common.GetErrorFromServiceResult(oResult, PocketRalbeToTechnik.getSprache());
                    edArtikel.Text = "";
                    oArtikel = null;
                    edSeriennummer.Text = "";
                    oSeriennummer = null;
                }
                else
                {
                    // Shows the article code and search text; any earlier serial number is dropped
                    // because it may belong to a different article.
                    edArtikel.Text = oArtikel.Artkode + " - " + oArtikel.Artsuchtext;
                    edSeriennummer.Text = "";
                    oSeriennummer = null;
                    // The article's standard quantity per pallet replaces the quantity taken from
                    // the pallet scan.
                    edMenge.Text = oArtikel.Mengestandardaufpalette.ToString("g");
                    // Restmenge holen
                    double eMenge = 0.0;
                    bool bMenge = false;                   
                    oServiceResult = Pocket.RALNONO.Radix.LagerProxy.Try(q => q.GetRestMengeFromStellplatz(oArtikel.Artid,
                                                "",
                                                "",
                                                "",
                                                ref eMenge,
                                                ref bMenge));
                    // eMenge starts at 0.0, and that is what appears unless the call sets it; the
                    // service result is not checked here.
                    edRestmengeEM.Text = eMenge.ToString("g");
                    // Asks for a serial number only when the article has Artseriennummer equal to
                    // 1, a pallet is loaded and its company id is one of the four listed;
                    // otherwise focus goes straight to the quantity.
                    if ((oArtikel.Artseriennummer == 1) && 
                        (oKollonummern != null) &&
                        ((oKollonummern.Firmaid == "0SJ") || 
                        (oKollonummern.Firmaid == "0WE") || 
                        (oKollonummern.Firmaid == "0IS") ||
                        (oKollonummern.Firmaid == "0M8")))
                    {
                        laInfo.Text = PocketRalbeToTechnikText.InsertSN;
                        edSeriennummer.Focus();
                    }
                    else
                    {
                        laInfo.Text = PocketRalbeToTechnikText.InsertQuantityAndSave;
                        edMenge.Focus();
                    }
                }
                SetButtonState();
            }
        } // private void edArtikel_KeyPress

        /// <summary>
        /// Upper-cases the scan before the lookup; with no article yet the article id is sent as an
        /// empty string.
        /// </summary>
        private void edSeriennummer_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                laInfo.Text = "";
                edSeriennummer.Text = edSeriennummer.Text.ToUpper();
                String sErrorText = "";
                String sError = "";
                try
                {
                    Pocket.RALNONO.Radix.StammdatenNS.ServiceResult serviceResult;
                    Pocket.RALNONO.Radix.LagerNS.ServiceResult oServiceResult;

                    String sArtikelID = "";
                    if (oArtikel != null) sArtikelID = oArtikel.Artid;
                    serviceResult = Pocket.RALNONO.Radix.StammdatenProxy.Try(q => q.GetSeriennummer(edSeriennummer.Text,
                                                                                    sArtikelID,
                                                                                    out oSeriennummer));
                    if (serviceResult.ResultOK == false)
                    {
                        laInfo.Text = Common.GetErrorFromServiceResult(serviceResult,
                                                                      PocketRalbeToTechnik.getSprache());
                        edSeriennummer.Text = "";
                        oSeriennummer = null;
                    }
                    else
                    {
                        edSeriennummer.Text = oSeriennummer.Snseriennummer;
                        // When no article was scanned, the serial number's own article is taken
                        // over; if it has none, the serial is cleared and the handler returns
                        // before SetButtonState.
                        if (oArtikel == null)
                        {
                            if (oSeriennummer.Artikel != null)
                            {
                                oArtikel = oSeriennummer.Artikel;
                                edArtikel.Text = oSeriennummer.Artikel.Artkode.TrimEnd() + " - " +
                                                 oSeriennummer.Artikel.Artsuchtext;
                            }
                            else
                            {
                                laInfo.Text = PocketRalbeToTechnikText.MissingArticle;
                                edSeriennummer.Text = "";
                                oSeriennummer = null;
                                edArtikel.Focus();
                                return;
                            }
                        }
                        // Restmenge holen
                        double eMenge = 0.0;
                        bool bMenge = false;                       
                        // Unlike the other two lookups, this one passes the serial id so the
                        // remaining quantity is for that serial number.
                        oServiceResult = Pocket.RALNONO.Radix.LagerProxy.Try(q => q.GetRestMengeFromStellplatz(oArtikel.Artid,
                                                oSeriennummer.Snid,
                                                "",
                                                "",
                                                ref eMenge,
                                                ref bMenge));
                        edRestmengeEM.Text = eMenge.ToString("g");
                        laInfo.Text = PocketRalbeToTechnikText.InsertQuantityAndSave;
                        edMenge.Focus();
                    }
                }
                catch (Exception oException)
                {
                    sErrorText = PocketRalbeToTechnikText.InternalError;
                    sError = oException.Message;
                }
                if (sErrorText != "")
                {
                    fError oForm = new fError(sErrorText + " - " + sError);
                    oForm.ShowDialog();
                    Application.Exit();
                } // if (sErrorText != "")
                else
                {
                    SetButtonState();
                }
            }
        } // private void edSeriennummer_KeyPress
        #endregion

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btZuordnen = new System.Windows.Forms.Button();
            this.edMenge = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.edArtikel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.edPalette = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btBeenden = new System.Windows.Forms.Button();
            this.laInfo = new System.Windows.Forms.TextBox();
            this.edRestmengeEM = new System.Windows.Forms.TextBox();
            this.edSeriennummer = new System.Windows.Forms.TextBox();
            this.laSN = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btZuordnen
            // 
            this.btZuordnen.Location = new System.Drawing.Point(9, 119);
            this.btZuordnen.Name = "btZuordnen";
            this.btZuordnen.Size = new System.Drawing.Size(108, 46);
            this.btZuordnen.TabIndex = 39;
            this.btZuordnen.Text = "Assegnamento";
            this.btZuordnen.Click += new System.EventHandler(this.btZuordnen_Click);
            // 
            // edMenge
            // 
            this.edMenge.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.edMenge.Location = new System.Drawing.Point(75, 84);
            this.edMenge.Name = "edMenge";
            this.edMenge.Size = new System.Drawing.Size(75, 29);
            this.edMenge.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(9, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 18);
            this.label5.Text = "Quantità";
            // 
            // edArtikel
            // 
            this.edArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edArtikel.Location = new System.Drawing.Point(75, 30);
            this.edArtikel.Name = "edArtikel";
            this.edArtikel.Size = new System.Drawing.Size(560, 23);
            this.edArtikel.TabIndex = 1;
            this.edArtikel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edArtikel_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 18);
            this.label3.Text = "Articolo";
            // 
            // edPalette
            // 
            this.edPalette.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edPalette.Location = new System.Drawing.Point(75, 3);
            this.edPalette.Name = "edPalette";
            this.edPalette.Size = new System.Drawing.Size(560, 23);
            this.edPalette.TabIndex = 0;
            this.edPalette.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edPalette_KeyPress);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 18);
            this.label1.Text = "No. pallet";
            // 
            // btBeenden
            // 
            this.btBeenden.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btBeenden.Location = new System.Drawing.Point(123, 119);
            this.btBeenden.Name = "btBeenden";
            this.btBeenden.Size = new System.Drawing.Size(512, 46);
            this.btBeenden.TabIndex = 36;
            this.btBeenden.Text = "Annulla";
            this.btBeenden.Click += new System.EventHandler(this.btBeenden_Click);
            // 
            // laInfo
            // 
            this.laInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.laInfo.BackColor = System.Drawing.SystemColors.Info;
            this.laInfo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.laInfo.Location = new System.Drawing.Point(9, 171);
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new System.Drawing.Size(626, 23);
            this.laInfo.TabIndex = 43;
            this.laInfo.TabStop = false;
            // 
            // edRestmengeEM
            // 
            this.edRestmengeEM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edRestmengeEM.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.edRestmengeEM.Location = new System.Drawing.Point(156, 84);
            this.edRestmengeEM.Name = "edRestmengeEM";
            this.edRestmengeEM.ReadOnly = true;
            this.edRestmengeEM.Size = new System.Drawing.Size(479, 29);
            this.edRestmengeEM.TabIndex = 48;
            this.edRestmengeEM.TabStop = false;
            // 
            // edSeriennummer
            // 
            this.edSeriennummer.AcceptsReturn = true;
            this.edSeriennummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edSeriennummer.Location = new System.Drawing.Point(75, 55);
            this.edSeriennummer.Name = "edSeriennummer";
            this.edSeriennummer.Size = new System.Drawing.Size(560, 23);
            this.edSeriennummer.TabIndex = 77;
            this.edSeriennummer.Visible = false;
            this.edSeriennummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edSeriennummer_KeyPress);
            // 
            // laSN
            // 
            this.laSN.Location = new System.Drawing.Point(9, 57);
            this.laSN.Name = "laSN";
            this.laSN.Size = new System.Drawing.Size(52, 18);
            this.laSN.Text = "SN";
            this.laSN.Visible = false;
            // 
            // fZuordnungArtikelPalette
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.edSeriennummer);
            this.Controls.Add(this.laSN);
            this.Controls.Add(this.edRestmengeEM);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.btZuordnen);
            this.Controls.Add(this.edMenge);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.edArtikel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edPalette);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btBeenden);
            this.Name = "fZuordnungArtikelPalette";
            this.Text = "Assegn. articolo - pallet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fZuordnung_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
