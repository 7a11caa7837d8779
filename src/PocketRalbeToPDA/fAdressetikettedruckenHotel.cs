/*
 * Shows a maximized form for a sales loading list handed to the constructor, where the user
 * records package count, weight, EPAL and light pallet counts and a packaging text. The
 * constructor fills localized labels, loads Italian packaging texts into the combo box and seeds
 * the fields from the list. Both buttons first store pallet, weight and package data through
 * SetGewichtEtikettenKolliPalette and then the packaging text through SetVerpackung, closing only
 * when both succeed. The print button also requests an address label job for the package count
 * between those two steps. Every service call is preceded by a protocol entry, and each count box
 * pairs KeyDown and KeyPress handlers through a shared flag to drop non-digit keys.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pocket.RALNONO.Radix.BenutzerNS;
using Pocket.RALNONO.Radix.VerkaufNS;
using PocketRalbeToPDA.RalbeToNS;

namespace PocketRalbeToPDA
{
    public class fAdressetikettedruckenHotel : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btDrucken;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.TextBox laInfo;
        private System.Windows.Forms.TextBox edAnzahlKolli;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox edGewicht;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btColli;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbVerpackungsart;
        private System.Windows.Forms.Button btPaletteEPAL;
        private System.Windows.Forms.TextBox edAnzahlPaletteEPAL;
        private System.Windows.Forms.Label laPaletteEPAL;
        private System.Windows.Forms.Button btAnzahlPaletteEinweg;
        private System.Windows.Forms.TextBox edAnzahlPaletteEinweg;
        private System.Windows.Forms.Label laPaletteEinweg;
        /// <summary>
        /// Designer container, released in Dispose when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Loading list this form edits; every save and print call reads its DokID or VklfsID.
        /// </summary>
        private Pocket.RALNONO.Radix.VerkaufNS.VkLadeliste oLadeliste;
        public Pocket.RALNONO.Radix.BenutzerNS.Benutzer oBenutzer = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires their events; the Italian captions set here are
        /// replaced by localized texts in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btDrucken = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.laInfo = new System.Windows.Forms.TextBox();
            this.edAnzahlKolli = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.edGewicht = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btColli = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cbVerpackungsart = new System.Windows.Forms.ComboBox();
            this.btPaletteEPAL = new System.Windows.Forms.Button();
            this.edAnzahlPaletteEPAL = new System.Windows.Forms.TextBox();
            this.laPaletteEPAL = new System.Windows.Forms.Label();
            this.btAnzahlPaletteEinweg = new System.Windows.Forms.Button();
            this.edAnzahlPaletteEinweg = new System.Windows.Forms.TextBox();
            this.laPaletteEinweg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btDrucken
            // 
            this.btDrucken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDrucken.Location = new System.Drawing.Point(7, 384);
            this.btDrucken.Name = "btDrucken";
            this.btDrucken.Size = new System.Drawing.Size(105, 39);
            this.btDrucken.TabIndex = 20;
            this.btDrucken.Text = "Salva e Stampa";
            this.btDrucken.Click += new System.EventHandler(this.btDrucken_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Location = new System.Drawing.Point(118, 384);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(517, 39);
            this.btClose.TabIndex = 19;
            this.btClose.Text = "Salva";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // laInfo
            // 
            this.laInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.laInfo.BackColor = System.Drawing.SystemColors.Info;
            this.laInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.laInfo.Location = new System.Drawing.Point(5, 429);
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new System.Drawing.Size(630, 23);
            this.laInfo.TabIndex = 68;
            this.laInfo.TabStop = false;
            // 
            // edAnzahlKolli
            // 
            this.edAnzahlKolli.AcceptsReturn = true;
            this.edAnzahlKolli.Location = new System.Drawing.Point(118, 3);
            this.edAnzahlKolli.Name = "edAnzahlKolli";
            this.edAnzahlKolli.Size = new System.Drawing.Size(48, 23);
            this.edAnzahlKolli.TabIndex = 1;
            this.edAnzahlKolli.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edAnzahlKolli_KeyDown);
            this.edAnzahlKolli.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edAnzahlKolli_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 18);
            this.label2.Text = "Colli totali";
            // 
            // edGewicht
            // 
            this.edGewicht.AcceptsReturn = true;
            this.edGewicht.Location = new System.Drawing.Point(118, 30);
            this.edGewicht.Name = "edGewicht";
            this.edGewicht.Size = new System.Drawing.Size(103, 23);
            this.edGewicht.TabIndex = 2;
            this.edGewicht.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edGewicht_KeyDown);
            this.edGewicht.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edGewicht_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 18);
            this.label3.Text = "Peso";
            // 
            // btColli
            // 
            this.btColli.Location = new System.Drawing.Point(170, 3);
            this.btColli.Name = "btColli";
            this.btColli.Size = new System.Drawing.Size(51, 23);
            this.btColli.TabIndex = 76;
            this.btColli.Text = "+";
            this.btColli.Click += new System.EventHandler(this.btColli_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 18);
            this.label4.Text = "Tipo imb.";
            // 
            // cbVerpackungsart
            // 
            this.cbVerpackungsart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbVerpackungsart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbVerpackungsart.Location = new System.Drawing.Point(73, 115);
            this.cbVerpackungsart.Name = "cbVerpackungsart";
            this.cbVerpackungsart.Size = new System.Drawing.Size(562, 23);
            this.cbVerpackungsart.TabIndex = 87;
            // 
            // btPaletteEPAL
            // 
            this.btPaletteEPAL.Location = new System.Drawing.Point(170, 56);
            this.btPaletteEPAL.Name = "btPaletteEPAL";
            this.btPaletteEPAL.Size = new System.Drawing.Size(51, 23);
            this.btPaletteEPAL.TabIndex = 94;
            this.btPaletteEPAL.Text = "+";
            this.btPaletteEPAL.Click += new System.EventHandler(this.btPaletteEPAL_Click);
            // 
            // edAnzahlPaletteEPAL
            // 
            this.edAnzahlPaletteEPAL.AcceptsReturn = true;
            this.edAnzahlPaletteEPAL.Location = new System.Drawing.Point(118, 56);
            this.edAnzahlPaletteEPAL.Name = "edAnzahlPaletteEPAL";
            this.edAnzahlPaletteEPAL.Size = new System.Drawing.Size(48, 23);
            this.edAnzahlPaletteEPAL.TabIndex = 93;
            this.edAnzahlPaletteEPAL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edAnzahlPaletteEPAL_KeyDown);
            this.edAnzahlPaletteEPAL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edAnzahlPaletteEPAL_KeyPress);
            // 
            // laPaletteEPAL
            // 
            this.laPaletteEPAL.Location = new System.Drawing.Point(5, 59);
            this.laPaletteEPAL.Name = "laPaletteEPAL";
            this.laPaletteEPAL.Size = new System.Drawing.Size(121, 18);
            this.laPaletteEPAL.Text = "Qtà EPAL";
            // 
            // btAnzahlPaletteEinweg
            // 
            this.btAnzahlPaletteEinweg.Location = new System.Drawing.Point(170, 85);
            this.btAnzahlPaletteEinweg.Name = "btAnzahlPaletteEinweg";
            this.btAnzahlPaletteEinweg.Size = new System.Drawing.Size(51, 23);
            this.btAnzahlPaletteEinweg.TabIndex = 101;
            this.btAnzahlPaletteEinweg.Text = "+";
            this.btAnzahlPaletteEinweg.Click += new System.EventHandler(this.btAnzahlPaletteEinweg_Click);
            // 
            // edAnzahlPaletteEinweg
            // 
            this.edAnzahlPaletteEinweg.AcceptsReturn = true;
            this.edAnzahlPaletteEinweg.Location = new System.Drawing.Point(118, 85);
            this.edAnzahlPaletteEinweg.Name = "edAnzahlPaletteEinweg";
            this.edAnzahlPaletteEinweg.Size = new System.Drawing.Size(48, 23);
            this.edAnzahlPaletteEinweg.TabIndex = 100;
            this.edAnzahlPaletteEinweg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edAnzahlPaletteEinweg_KeyDown);
            this.edAnzahlPaletteEinweg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edAnzahlPaletteEinweg_KeyPress);
            // 
            // laPaletteEinweg
            // 
            this.laPaletteEinweg.Location = new System.Drawing.Point(5, 88);
            this.laPaletteEinweg.Name = "laPaletteEinweg";
            this.laPaletteEinweg.Size = new System.Drawing.Size(121, 18);
            this.laPaletteEinweg.Text = "Qtà pallet leggeri";
            // 
            // fAdressetikettedruckenHotel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.btAnzahlPaletteEinweg);
            this.Controls.Add(this.edAnzahlPaletteEinweg);
            this.Controls.Add(this.laPaletteEinweg);
            this.Controls.Add(this.btPaletteEPAL);
            this.Controls.Add(this.edAnzahlPaletteEPAL);
            this.Controls.Add(this.laPaletteEPAL);
            this.Controls.Add(this.cbVerpackungsart);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btColli);
            this.Controls.Add(this.edGewicht);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edAnzahlKolli);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.btDrucken);
            this.Controls.Add(this.btClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fAdressetikettedruckenHotel";
            this.Text = "Stampa etichette";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fAdressetikettedruckenHotel_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The argument must be a VkLadeliste, because the seeding below reads its Kolli and
        /// Gewicht straight after the cast.
        /// </summary>
        public fAdressetikettedruckenHotel(object inLadeliste)
        {
            InitializeComponent();

            oLadeliste = inLadeliste as Pocket.RALNONO.Radix.VerkaufNS.VkLadeliste;

            label2.Text = PocketRalbeToTechnikText.PackNo;
            label3.Text = PocketRalbeToTechnikText.Weight;
            label4.Text = PocketRalbeToTechnikText.PackageType;
            laPaletteEPAL.Text = PocketRalbeToTechnikText.AnzahlPaletteEPAL;
            laPaletteEinweg.Text = PocketRalbeToTechnikText.AnzahlPaletteEinweg;
            btDrucken.Text = PocketRalbeToTechnikText.SavePrint;
            btClose.Text = PocketRalbeToTechnikText.Save;
            Text = PocketRalbeToTechnikText.PrintLabels;

            // The packaging texts come from the sales service for language "IT"; if the call fails
            // the combo stays empty and the user can still type free text, since its style is
            // DropDown.
            cbVerpackungsart.Items.Clear();
            string[] liVerpackungsart = null;
            var sr = Pocket.RALNONO.Radix.VerkaufProxy.Try(q => q.GetVerpackungsarttextListe("IT", ref liVerpackungsart));
            if (sr.ResultOK)
                foreach (string v in liVerpackungsart.ToList())
                    cbVerpackungsart.Items.Add(v.Trim());

            edAnzahlKolli.Text = oLadeliste.Kolli.ToString("g");
            edGewicht.Text = "";
            // The weight is shown only when it rounds above zero at three decimals, so 0.0004
            // leaves the box blank instead of showing a value that would not be saved.
            if (Math.Round(oLadeliste.Gewicht, 3) > 0)
                edGewicht.Text = oLadeliste.Gewicht.ToString("g");

            // EPAL starts at "0" while the light pallet box stays empty; both read as zero when
            // parsed.
            edAnzahlPaletteEPAL.Text = "0";
        }

        /// <summary>
        /// Adds one to the package count; an empty, zero or negative entry counts as 0, so "-3"
        /// becomes "1". A non-numeric text makes Convert.ToInt32 throw.
        /// </summary>
        private void btColli_Click(object sender, System.EventArgs e)
        {
            int iAnzahl = 0;

            if (!string.IsNullOrEmpty(edAnzahlKolli.Text))
                if (Convert.ToInt32(edAnzahlKolli.Text) > 0)
                    iAnzahl = Convert.ToInt32(edAnzahlKolli.Text);

            iAnzahl++;
            edAnzahlKolli.Text = iAnzahl.ToString("g");
        }

        /// <summary>
        /// Saves without printing; nothing happens when no loading list is set, and the form stays
        /// open with the error in laInfo if either save step fails.
        /// </summary>
        private void btClose_Click(object sender, System.EventArgs e)
        {
            if(oLadeliste != null)
            {
                if (!SetGewichtEtikettenKolliPalette())
                    return;

                if (SetVerpackung())
                    Close();
            }
        }

        /// <summary>
        /// Order matters: weight and pallet data are saved first, then the label job is requested,
        /// then the packaging text. A failed print job returns before SetVerpackung, but the weight
        /// data already written stays saved.
        /// </summary>
        private void btDrucken_Click(object sender, System.EventArgs e)
        {
            if (oLadeliste != null)
            {
                if (SetGewichtEtikettenKolliPalette())
                {
                    int iAnzahlKolli = 0;

                    if (!string.IsNullOrEmpty(edAnzahlKolli.Text))
                        if (Convert.ToInt32(edAnzahlKolli.Text) > 0)
                            iAnzahlKolli = Convert.ToInt32(edAnzahlKolli.Text);

                    // With zero packages no label job is created, yet the packaging text is still
                    // saved and the form closes.
                    if (iAnzahlKolli > 0)
                    {
                        var user = PocketRalbeToTechnik.GetUserContextBenutzer();
                        // Logs document id, label count and the configured printer number before
                        // the print request, so the entry exists even if the request fails.
                        Pocket.RALNONO.Radix.BenutzerProxy.Try(q => q.CreateProtokollEintrag(user, "PDAKommissionierung", "CreateJobexecparameterForPrintingAdressetiketteWithDruckerNrFromLadeliste", string.Format("dokid:{0} - anzahl:{1} - druckernummer:{2}", oLadeliste.DokID, iAnzahlKolli, PocketRalbeToTechnik.Settings.Druckernummer)));

                        var sr = Pocket.RALNONO.Radix.VerkaufProxy.Try(q => q.CreateJobexecparameterForPrintingAdressetiketteWithDruckerNrFromLadeliste(oLadeliste.DokID, iAnzahlKolli, true, PocketRalbeToTechnik.Settings.Druckernummer, true));
                        if (!sr.ResultOK)
                        {
                            // Shows the service error in the user's language and keeps the form
                            // open for another try.
                            laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(sr, PocketRalbeToTechnik.getSprache());
                            return;
                        }
                    }
                }
                else
                    return;

                if (SetVerpackung())
                    Close();
            }
            else
                laInfo.Text = "Packinglist non trovata";
        }

        /// <summary>
        /// Returns false and writes laInfo on an invalid weight or a failed service call; returns
        /// true without calling any service when both package count and weight are zero.
        /// </summary>
        private bool SetGewichtEtikettenKolliPalette()
        {
            var erg = true;

            int iAnzahlKolli = 0;
            if (!string.IsNullOrEmpty(edAnzahlKolli.Text))
                if (Convert.ToInt32(edAnzahlKolli.Text) > 0)
                    iAnzahlKolli = Convert.ToInt32(edAnzahlKolli.Text);

            int iAnzahlpaletteEPAL = 0;
            int iAnzahlpaletteEinweg = 0;
            // Stays zero unless no pallets are entered, in which case every package counts as a
            // single unit.
            int iAnzahlpaletteEinzeln = 0;

            if (!string.IsNullOrEmpty(edAnzahlPaletteEPAL.Text))
                if (Convert.ToInt32(edAnzahlPaletteEPAL.Text) > 0)
                    iAnzahlpaletteEPAL = Convert.ToInt32(edAnzahlPaletteEPAL.Text);

            if (!string.IsNullOrEmpty(edAnzahlPaletteEinweg.Text))
                if (Convert.ToInt32(edAnzahlPaletteEinweg.Text) > 0)
                    iAnzahlpaletteEinweg = Convert.ToInt32(edAnzahlPaletteEinweg.Text);

            // Example: 2 EPAL and 1 light pallet give 3 pallets and no single units; 0 and 0 with
            // 5 packages give 0 pallets and 5 single units.
            int iAnzahlpalette = iAnzahlpaletteEPAL + iAnzahlpaletteEinweg;
            if (iAnzahlpalette == 0)
            {
                iAnzahlpaletteEinzeln = iAnzahlKolli;
            }

            decimal eGewicht = 0;
            if (!string.IsNullOrEmpty(edGewicht.Text))
            {
                // Only the weight parse is guarded; the count boxes above use Convert.ToInt32
                // outside any try block.
                try
                {
                    var sGewicht = edGewicht.Text;
                    // Positive weights are kept rounded to five decimals, so 12.3456789 becomes
                    // 12.34568; zero or negative input leaves eGewicht at 0.
                    if (Convert.ToDecimal(sGewicht) > 0)
                        eGewicht = Math.Round(Convert.ToDecimal(sGewicht), 5);
                }
                catch (Exception ex)
                {
                    edGewicht.Text = "";
                    laInfo.Text = "Inserire peso valido. " + ex.Message;
                    return false;
                }
            }

            if ((iAnzahlKolli > 0) || (eGewicht > 0))
            {
                var user = PocketRalbeToTechnik.GetUserContextBenutzer();
                // Pallet data is sent only when at least one of the three counts is positive,
                // which includes the single-unit fallback, so 5 packages with no pallets still
                // sends (0, 0, 5).
                if (iAnzahlpaletteEPAL > 0 || iAnzahlpaletteEinweg > 0 || iAnzahlpaletteEinzeln > 0)
                {
                    Pocket.RALNONO.Radix.BenutzerProxy.Try(q => q.CreateProtokollEintrag(user, "PDAKommissionierung", "SetLieferscheinPalettendaten", string.Format("vklfsid:{0} - kolli:{1} - EPAl:{2} - PAL.LEG.:{3} - SFUSI:{4}", oLadeliste.VklfsID, iAnzahlKolli, iAnzahlpaletteEPAL, iAnzahlpaletteEinweg, iAnzahlpaletteEinzeln)));
                    // A failure here returns before weight and packages are written, so the
                    // delivery note keeps its old values.
                    var srVelravo = RalbetoProxy.Try(q => q.SetLieferscheinPalettendaten(oLadeliste.VklfsID, iAnzahlpaletteEPAL, true, iAnzahlpaletteEinweg, true, iAnzahlpaletteEinzeln, true));
                    if (!srVelravo.ResultOK)
                    {
                        laInfo.Text = Pocket.RALNONO.Radix.RalbeTo.GetErrorFromServiceResult(srVelravo, PocketRalbeToTechnik.getSprache());
                        return false;
                    }
                }

                // The package count is logged and sent twice, once as packages and once as labels,
                // together with the weight and the EPAL plus light pallet total.
                Pocket.RALNONO.Radix.BenutzerProxy.Try(q => q.CreateProtokollEintrag(user, "PDAKommissionierung", "SetLieferscheineGewichtKolli", string.Format("vklfsid:{0} - kolli:{1} - etiketten:{2} - gewicht:{3} - paletten:{4}", oLadeliste.VklfsID, iAnzahlKolli, iAnzahlKolli, eGewicht, iAnzahlpalette)));
                var sr = Pocket.RALNONO.Radix.VerkaufProxy.Try(q => q.SetLieferscheineGewichtKolli(oLadeliste.VklfsID, iAnzahlKolli, true, iAnzahlKolli, true, eGewicht, true, iAnzahlpalette, true));
                if (sr.ResultOK)
                    erg = true;
                else
                {
                    laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(sr, PocketRalbeToTechnik.getSprache());
                    erg = false;
                }
            }

            return erg;
        }

        /// <summary>
        /// Stores the packaging text on the loading list; text typed or chosen in the combo box
        /// wins, otherwise a text is built from the counts.
        /// </summary>
        private bool SetVerpackung()
        {
            string verpackung = cbVerpackungsart.Text;

            if (string.IsNullOrEmpty(verpackung))
            {
                int iAnzahlKolli = 0;
                if (!string.IsNullOrEmpty(edAnzahlKolli.Text))
                    if (Convert.ToInt32(edAnzahlKolli.Text) > 0)
                        iAnzahlKolli = Convert.ToInt32(edAnzahlKolli.Text);

                int iAnzahlpaletteEPAL = 0;
                if (!string.IsNullOrEmpty(edAnzahlPaletteEPAL.Text))
                    if (Convert.ToInt32(edAnzahlPaletteEPAL.Text) > 0)
                        iAnzahlpaletteEPAL = Convert.ToInt32(edAnzahlPaletteEPAL.Text);

                int iAnzahlpaletteEinweg = 0;
                if (!string.IsNullOrEmpty(edAnzahlPaletteEinweg.Text))
                    if (Convert.ToInt32(edAnzahlPaletteEinweg.Text) > 0)
                        iAnzahlpaletteEinweg = Convert.ToInt32(edAnzahlPaletteEinweg.Text);

                // Example: 12 packages and no pallets give "12 COLLI"; 12 packages with 2 EPAL and
                // 1 light pallet give " 2 EPAL 1 PAL (12 COLLI)", whose leading space is removed
                // by the Trim below.
                if ((iAnzahlpaletteEPAL == 0) && (iAnzahlpaletteEinweg == 0))
                    verpackung = iAnzahlKolli.ToString() + " COLLI";
                else
                {
                    if (iAnzahlpaletteEPAL > 0)
                        verpackung = verpackung + " " + iAnzahlpaletteEPAL.ToString() + " EPAL";
                    if (iAnzahlpaletteEinweg > 0)
                        verpackung = verpackung + " " + iAnzahlpaletteEinweg.ToString() + " PAL";

                    verpackung = verpackung + " (" + iAnzahlKolli.ToString() + " COLLI)";
                }
            }

            if (!string.IsNullOrEmpty(verpackung))
            {
                var user = PocketRalbeToTechnik.GetUserContextBenutzer();
                Pocket.RALNONO.Radix.BenutzerProxy.Try(q => q.CreateProtokollEintrag(user, "PDAKommissionierung", "SetLadelisteVerpackung", string.Format("dokid:{0} - Verpackungsart:{1}", oLadeliste.DokID, verpackung.Trim())));

                // Sends the trimmed text with the user's sales context; on failure the error is
                // shown and the caller keeps the form open.
                var sr = Pocket.RALNONO.Radix.VerkaufProxy.Try(q => q.SetLadelisteVerpackung(oLadeliste.DokID, verpackung.Trim(), PocketRalbeToTechnik.GetUserContextVerkauf()));
                if (!sr.ResultOK)
                {
                    laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(sr, PocketRalbeToTechnik.getSprache());
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Treats the numeric keypad Decimal key with no modifiers as a separator; for any other
        /// key it casts the key code to a char and compares it with the current UI culture's
        /// decimal separator, throwing for any separator other than "." or ",".
        /// </summary>
        bool IsDecimalSeparator(Keys keyCode, Keys modifiers)
        {
            var keysToMatch = keyCode | modifiers;
            if (keysToMatch.Equals(Keys.Decimal))
            {
                return true;
            }
            else
            {
                var keyChar = ((char)keyCode).ToString();
                var sep = System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator;
                if (sep.Equals("."))
                    return keyChar == ".";
                else if (sep.Equals(","))
                    return keyChar == ",";
                else
                    throw new ApplicationException(string.Format("Unknown separator found {0}", sep));
            }
        }

        /// <summary>
        /// Each flag is set by its box's KeyDown and read by the KeyPress that follows for the same
        /// keystroke, so it must be reset on every KeyDown.
        /// </summary>
        bool nonNumberEnteredEpal = false;
        bool nonNumberEnteredEinweg = false;
        bool nonNumberEnteredKolli = false;
        bool nonNumberEnteredGewicht = false;

        /// <summary>
        /// Enter always passes so AcceptsReturn still works; any other character is swallowed when
        /// KeyDown flagged it.
        /// </summary>
        private void edGewicht_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check for the flag being set in the KeyDown event.
            if (e.KeyChar != '\r' && nonNumberEnteredGewicht == true)
                e.Handled = true;
        }

        /// <summary>
        /// Only clears the flag and never sets it, so no key is suppressed in the weight box; its
        /// input is checked on save by Convert.ToDecimal.
        /// </summary>
        private void edGewicht_KeyDown(object sender, KeyEventArgs e)
        {
            // Initialize the flag to false.
            nonNumberEnteredGewicht = false;
        }

        private void edAnzahlPaletteEPAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check for the flag being set in the KeyDown event.
            if (e.KeyChar != '\r' && nonNumberEnteredEpal == true)
                e.Handled = true;
        }

        /// <summary>
        /// Top-row digits, numpad digits and Backspace are allowed; every other key, and Shift with
        /// any key, sets the flag so KeyPress drops the character.
        /// </summary>
        private void edAnzahlPaletteEPAL_KeyDown(object sender, KeyEventArgs e)
        {
            // Initialize the flag to false.
            nonNumberEnteredEpal = false;

            // Determine whether the keystroke is a number.
            if (e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9)
                if (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9)
                    if (e.KeyCode != Keys.Back)
                        nonNumberEnteredEpal = true;

            // A digit key with shift enters a symbol, not a number.
            if (e.Shift)
                nonNumberEnteredEpal = true;
        }

        private void edAnzahlKolli_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check for the flag being set in the KeyDown event.
            if (e.KeyChar != '\r' && nonNumberEnteredKolli == true)
                e.Handled = true;
        }

        /// <summary>
        /// Same digit filter as the EPAL box, using its own flag so keystrokes in different boxes
        /// do not affect each other.
        /// </summary>
        private void edAnzahlKolli_KeyDown(object sender, KeyEventArgs e)
        {
            // Initialize the flag to false.
            nonNumberEnteredKolli = false;

            // Determine whether the keystroke is a number.
            if (e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9)
                if (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9)
                    if (e.KeyCode != Keys.Back)
                        nonNumberEnteredKolli = true;

            // A digit key with shift enters a symbol, not a number.
            if (e.Shift)
                nonNumberEnteredKolli = true;
        }

        /// <summary>
        /// Places the cursor in the package count box so the user can type at once.
        /// </summary>
        private void fAdressetikettedruckenHotel_Load(object sender, System.EventArgs e)
        {
            edAnzahlKolli.Focus();
        }

        /// <summary>
        /// Adds one to the light pallet count, treating an empty, zero or negative value as 0, so
        /// an empty box becomes "1".
        /// </summary>
        private void btAnzahlPaletteEinweg_Click(object sender, EventArgs e)
        {
            int iAnzahl = 0;

            if (!string.IsNullOrEmpty(edAnzahlPaletteEinweg.Text))
                if (Convert.ToInt32(edAnzahlPaletteEinweg.Text) > 0)
                    iAnzahl = Convert.ToInt32(edAnzahlPaletteEinweg.Text);

            iAnzahl++;
            edAnzahlPaletteEinweg.Text = iAnzahl.ToString("g");
        }

        /// <summary>
        /// Same increment for the EPAL count; from the initial "0" one click gives "1".
        /// </summary>
        private void btPaletteEPAL_Click(object sender, EventArgs e)
        {
            int iAnzahl = 0;

            if (!string.IsNullOrEmpty(edAnzahlPaletteEPAL.Text))
                if (Convert.ToInt32(edAnzahlPaletteEPAL.Text) > 0)
                    iAnzahl = Convert.ToInt32(edAnzahlPaletteEPAL.Text);

            iAnzahl++;
            edAnzahlPaletteEPAL.Text = iAnzahl.ToString("g");
        }

        private void edAnzahlPaletteEinweg_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check for the flag being set in the KeyDown event.
            if (e.KeyChar != '\r' && nonNumberEnteredEinweg == true)
                e.Handled = true;
        }

        /// <summary>
        /// Same digit filter for the light pallet box, with its own flag.
        /// </summary>
        private void edAnzahlPaletteEinweg_KeyDown(object sender, KeyEventArgs e)
        {
            // Initialize the flag to false.
            nonNumberEnteredEinweg = false;

            // Determine whether the keystroke is a number.
            if (e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9)
                if (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9)
                    if (e.KeyCode != Keys.Back)
                        nonNumberEnteredEinweg = true;

            // A digit key with shift enters a symbol, not a number.
            if (e.Shift)
                nonNumberEnteredEinweg = true;
        }
    }
}
