/*
 * Records stock-count entries for an inventory on a Windows Forms screen. The user scans an
 * inventory code, then an article, then a serial number and a storage position where they are
 * required, and finally a quantity; each Enter moves focus to the next missing field. The fields
 * oLagerinventar, oArtikel and oStellplatz and the flags bMitStellplatz and bOhneSeriennummer
 * carry the state between handlers. SetButtonState rebuilds from them which fields are editable
 * and whether saving is allowed. Buchen checks and rounds the quantity, then posts the movement
 * and resets either the whole article or only the serial number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PocketRalbeToPDA
{
  public class fInventar : Form
  {
    private TextBox laInfo;
    private Button btSpeichern;
    private TextBox edMenge;
    private Label label5;
    private Label label3;
    private TextBox edArtikel;
    private Label label1;
    private Button btBeenden;
    private TextBox edStellplatz;
    private TextBox edMengeSoll;
    private TextBox edInventarkode;
    private Label label2;
    private Label label4;
    private DateTimePicker edDatum;
    private TextBox edMengeRest;
    private Label label6;
    private TextBox edSeriennummer;
    private Label label7;
    private TextBox edTotale;
    private Label label8;
    private Button btnSpeichernSN;
    private TextBox edMasseinheit;
    private TextBox edArtikelBeschreibung;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Null until edInventarkode_KeyPress resolves a code without Error; the article and position
    /// handlers send the user back to the code field while it is null.
    /// </summary>
    private Pocket.RALNONO.Radix.InventurNS.IvLagerinventar oLagerinventar;
    private Pocket.RALNONO.Radix.StammdatenNS.Artikel oArtikel;
    private Pocket.RALNONO.Radix.LagerNS.Stellplatz oStellplatz;
    /// <summary>
    /// Set only when an inventory is scanned: true if its depot has Depotsummejestellplatz == 1,
    /// false if there is no depot or the lookup fails.
    /// </summary>
    private bool bMitStellplatz;
    /// <summary>
    /// True when the scanned article's Artseriennummer is anything but 1. Every reset sets it back
    /// to false, so a serial number is required by default.
    /// </summary>
    private bool bOhneSeriennummer;
    /// <summary>
    /// Counts successful saves since the last article scan and is shown in edTotale. It also counts
    /// saves made without a serial number.
    /// </summary>
    private int TotaleSeriennummern = 0;

    public fInventar()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.laInfo = new TextBox();
      this.btSpeichern = new Button();
      this.edMenge = new TextBox();
      this.label5 = new Label();
      this.label3 = new Label();
      this.edArtikel = new TextBox();
      this.label1 = new Label();
      this.btBeenden = new Button();
      this.edStellplatz = new TextBox();
      this.edMengeSoll = new TextBox();
      this.edInventarkode = new TextBox();
      this.label2 = new Label();
      this.label4 = new Label();
      this.edDatum = new DateTimePicker();
      this.edMengeRest = new TextBox();
      this.label6 = new Label();
      this.edSeriennummer = new TextBox();
      this.label7 = new Label();
      this.edTotale = new TextBox();
      this.label8 = new Label();
      this.btnSpeichernSN = new Button();
      this.edMasseinheit = new TextBox();
      this.edArtikelBeschreibung = new TextBox();
      this.SuspendLayout();
      //
      // laInfo
      //
      this.laInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.laInfo.BackColor = SystemColors.Info;
      this.laInfo.ForeColor = Color.FromArgb(192, 0, 0);
      this.laInfo.Location = new Point(2, 252);
      this.laInfo.Name = "laInfo";
      this.laInfo.ReadOnly = true;
      this.laInfo.Size = new Size(633, 23);
      this.laInfo.TabIndex = 8;
      this.laInfo.TabStop = false;
      //
      // btSpeichern
      //
      this.btSpeichern.Location = new Point(2, 224);
      this.btSpeichern.Name = "btSpeichern";
      this.btSpeichern.Size = new Size(131, 24);
      this.btSpeichern.TabIndex = 5;
      this.btSpeichern.Text = "Salvare";
      this.btSpeichern.Click += new EventHandler(this.btSpeichern_Click);
      //
      // edMenge
      //
      this.edMenge.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edMenge.Font = new Font("Tahoma", 9F, FontStyle.Regular);
      this.edMenge.Location = new Point(121, 145);
      this.edMenge.Name = "edMenge";
      this.edMenge.Size = new Size(514, 21);
      this.edMenge.TabIndex = 4;
      this.edMenge.KeyPress += new KeyPressEventHandler(this.edMenge_KeyPress);
      //
      // label5
      //
      this.label5.Location = new Point(3, 146);
      this.label5.Name = "label5";
      this.label5.Size = new Size(60, 18);
      this.label5.Text = "Quantità";
      //
      // label3
      //
      this.label3.Location = new Point(2, 123);
      this.label3.Name = "label3";
      this.label3.Size = new Size(76, 18);
      this.label3.Text = "Ubicazione";
      //
      // edArtikel
      //
      this.edArtikel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edArtikel.Font = new Font("Tahoma", 9F, FontStyle.Regular);
      this.edArtikel.Location = new Point(73, 51);
      this.edArtikel.Name = "edArtikel";
      this.edArtikel.Size = new Size(562, 21);
      this.edArtikel.TabIndex = 2;
      this.edArtikel.KeyPress += new KeyPressEventHandler(this.edArtikel_KeyPress);
      //
      // label1
      //
      this.label1.Location = new Point(2, 54);
      this.label1.Name = "label1";
      this.label1.Size = new Size(76, 18);
      this.label1.Text = "Articolo";
      //
      // btBeenden
      //
      this.btBeenden.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.btBeenden.Location = new Point(139, 224);
      this.btBeenden.Name = "btBeenden";
      this.btBeenden.Size = new Size(496, 24);
      this.btBeenden.TabIndex = 6;
      this.btBeenden.Text = "Annulla";
      this.btBeenden.Click += new EventHandler(this.btBeenden_Click);
      //
      // edStellplatz
      //
      this.edStellplatz.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edStellplatz.Font = new Font("Tahoma", 9F, FontStyle.Regular);
      this.edStellplatz.Location = new Point(73, 120);
      this.edStellplatz.Name = "edStellplatz";
      this.edStellplatz.Size = new Size(562, 21);
      this.edStellplatz.TabIndex = 3;
      this.edStellplatz.KeyPress += new KeyPressEventHandler(this.edStellplatz_KeyPress);
      //
      // edMengeSoll
      //
      this.edMengeSoll.BackColor = SystemColors.InactiveBorder;
      this.edMengeSoll.Font = new Font("Tahoma", 9F, FontStyle.Regular);
      this.edMengeSoll.Location = new Point(73, 145);
      this.edMengeSoll.Name = "edMengeSoll";
      this.edMengeSoll.ReadOnly = true;
      this.edMengeSoll.Size = new Size(42, 21);
      this.edMengeSoll.TabIndex = 7;
      this.edMengeSoll.TabStop = false;
      this.edMengeSoll.Visible = false;
      //
      // edInventarkode
      //
      this.edInventarkode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edInventarkode.Font = new Font("Tahoma", 9F, FontStyle.Regular);
      this.edInventarkode.Location = new Point(73, 3);
      this.edInventarkode.Name = "edInventarkode";
      this.edInventarkode.Size = new Size(562, 21);
      this.edInventarkode.TabIndex = 0;
      this.edInventarkode.KeyPress += new KeyPressEventHandler(this.edInventarkode_KeyPress);
      //
      // label2
      //
      this.label2.Location = new Point(2, 6);
      this.label2.Name = "label2";
      this.label2.Size = new Size(76, 29);
      this.label2.Text = "Cod.invent.";
      //
      // label4
      //
      this.label4.Location = new Point(2, 29);
      this.label4.Name = "label4";
      this.label4.Size = new Size(76, 18);
      this.label4.Text = "Data";
      //
      // edDatum
      //
      this.edDatum.Font = new Font("Tahoma", 9F, FontStyle.Regular);
      this.edDatum.Format = DateTimePickerFormat.Short;
      this.edDatum.Location = new Point(73, 26);
      this.edDatum.Name = "edDatum";
      this.edDatum.Size = new Size(108, 22);
      this.edDatum.TabIndex = 1;
      //
      // edMengeRest
      //
      this.edMengeRest.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edMengeRest.BackColor = SystemColors.InactiveBorder;
      this.edMengeRest.Font = new Font("Tahoma", 9F, FontStyle.Regular);
      this.edMengeRest.Location = new Point(73, 170);
      this.edMengeRest.Name = "edMengeRest";
      this.edMengeRest.ReadOnly = true;
      this.edMengeRest.Size = new Size(500, 21);
      this.edMengeRest.TabIndex = 12;
      this.edMengeRest.TabStop = false;
      //
      // label6
      //
      this.label6.Location = new Point(3, 171);
      this.label6.Name = "label6";
      this.label6.Size = new Size(64, 18);
      this.label6.Text = "Rim.deposito";
      //
      // edSeriennummer
      //
      this.edSeriennummer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edSeriennummer.Font = new Font("Tahoma", 9F, FontStyle.Regular);
      this.edSeriennummer.Location = new Point(73, 96);
      this.edSeriennummer.Name = "edSeriennummer";
      this.edSeriennummer.Size = new Size(562, 21);
      this.edSeriennummer.TabIndex = 19;
      this.edSeriennummer.KeyPress += new KeyPressEventHandler(this.edSeriennummer_KeyPress);
      //
      // label7
      //
      this.label7.Location = new Point(2, 99);
      this.label7.Name = "label7";
      this.label7.Size = new Size(76, 18);
      this.label7.Text = "SN";
      //
      // edTotale
      //
      this.edTotale.Font = new Font("Tahoma", 9F, FontStyle.Regular);
      this.edTotale.ForeColor = Color.Red;
      this.edTotale.Location = new Point(73, 197);
      this.edTotale.Name = "edTotale";
      this.edTotale.ReadOnly = true;
      this.edTotale.Size = new Size(60, 21);
      this.edTotale.TabIndex = 48;
      this.edTotale.TabStop = false;
      //
      // label8
      //
      this.label8.Location = new Point(3, 198);
      this.label8.Name = "label8";
      this.label8.Size = new Size(60, 18);
      this.label8.Text = "Tot. SN";
      //
      // btnSpeichernSN
      //
      this.btnSpeichernSN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.btnSpeichernSN.Location = new Point(139, 194);
      this.btnSpeichernSN.Name = "btnSpeichernSN";
      this.btnSpeichernSN.Size = new Size(496, 26);
      this.btnSpeichernSN.TabIndex = 57;
      this.btnSpeichernSN.Text = "Salvare SN";
      this.btnSpeichernSN.Click += new EventHandler(this.btnSpeichernSN_Click);
      //
      // edMasseinheit
      //
      this.edMasseinheit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.edMasseinheit.BackColor = SystemColors.InactiveBorder;
      this.edMasseinheit.Font = new Font("Tahoma", 9F, FontStyle.Regular);
      this.edMasseinheit.Location = new Point(579, 170);
      this.edMasseinheit.Name = "edMasseinheit";
      this.edMasseinheit.ReadOnly = true;
      this.edMasseinheit.Size = new Size(56, 21);
      this.edMasseinheit.TabIndex = 66;
      this.edMasseinheit.TabStop = false;
      //
      // edArtikelBeschreibung
      //
      this.edArtikelBeschreibung.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edArtikelBeschreibung.BackColor = SystemColors.InactiveBorder;
      this.edArtikelBeschreibung.Font = new Font("Tahoma", 9F, FontStyle.Regular);
      this.edArtikelBeschreibung.Location = new Point(3, 73);
      this.edArtikelBeschreibung.Name = "edArtikelBeschreibung";
      this.edArtikelBeschreibung.ReadOnly = true;
      this.edArtikelBeschreibung.Size = new Size(632, 21);
      this.edArtikelBeschreibung.TabIndex = 75;
      this.edArtikelBeschreibung.TabStop = false;
      //
      // fInventar
      //
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new Size(638, 455);
      this.Controls.Add(this.edArtikelBeschreibung);
      this.Controls.Add(this.edMasseinheit);
      this.Controls.Add(this.btnSpeichernSN);
      this.Controls.Add(this.edTotale);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.edSeriennummer);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.edMengeRest);
      this.Controls.Add(this.edDatum);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.edInventarkode);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.edMengeSoll);
      this.Controls.Add(this.edStellplatz);
      this.Controls.Add(this.laInfo);
      this.Controls.Add(this.btSpeichern);
      this.Controls.Add(this.edMenge);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.edArtikel);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btBeenden);
      this.Name = "fInventar";
      this.Text = "Inventario";
      this.WindowState = FormWindowState.Maximized;
      this.Load += new EventHandler(this.fInventar_Load);
      this.ResumeLayout(false);
    }

    private void fInventar_Load(object sender, EventArgs e)
    {
      // InitForm clears the state before SetButtonState derives the editable fields from it. The
      // localized texts then replace the designer captions.
      InitForm();
      SetButtonState();
      Text = PocketRalbeToTechnikText.Inventory;
      this.label2.Text = PocketRalbeToTechnikText.InventoryCode;
      this.label4.Text = PocketRalbeToTechnikText.Date;
      this.label1.Text = PocketRalbeToTechnikText.Article;
      this.label3.Text = PocketRalbeToTechnikText.StoringPosition;
      this.label7.Text = PocketRalbeToTechnikText.SerialNumber;
      this.label5.Text = PocketRalbeToTechnikText.Quantity;
      this.label6.Text = PocketRalbeToTechnikText.RemainingQuantity;
      this.label8.Text = PocketRalbeToTechnikText.SerialNumberSums;
      this.btSpeichern.Text = PocketRalbeToTechnikText.Save;
      this.btnSpeichernSN.Text = PocketRalbeToTechnikText.SaveSN;
      this.btBeenden.Text = PocketRalbeToTechnikText.Cancel;
    }

    private void InitForm()
    {
      oLagerinventar = null;
      edDatum.Text = DateTime.Today.ToShortDateString();
      oArtikel = null;
      oStellplatz = null;
      edArtikel.Text = "";
      edArtikelBeschreibung.Text = "";
      edMasseinheit.Text = "";
      edSeriennummer.Text = "";
      edStellplatz.Text = "";
      // Formatting decimal zero with "g" gives "0".
      edMengeSoll.Text = Convert.ToDecimal(0).ToString("g");
      edMenge.Text = "";
      edMengeRest.Text = Convert.ToDecimal(0).ToString("g");
      bOhneSeriennummer = false;
      laInfo.Text = PocketRalbeToTechnikText.InsertInventoryCode;
      edInventarkode.Focus();

      edMengeSoll.Visible = PocketRalbeToTechnik.Settings.anzeigenSollmenge;
      // When the target quantity is hidden, edMenge takes its slot and grows by the same amount,
      // so its right edge stays put. For example, Left 121 − 73 gives 48; edMenge moves to 73 and
      // its width goes from 514 to 562.
      if (!PocketRalbeToTechnik.Settings.anzeigenSollmenge) {
        int nMover = edMenge.Left - edMengeSoll.Left;
        edMenge.Left = edMengeSoll.Left;
        edMenge.Width += nMover;
      }
    }

    private void SetButtonState()
    {
      // Saving needs an inventory and an article. It also needs a position when the depot demands
      // one and a non-empty serial number when the article has one. Each later check runs only
      // while saving is still enabled.
      btSpeichern.Enabled = (oArtikel != null && oLagerinventar != null);
      if (btSpeichern.Enabled && bMitStellplatz) btSpeichern.Enabled = (oStellplatz != null);
      if (btSpeichern.Enabled && !bOhneSeriennummer) btSpeichern.Enabled = !string.IsNullOrEmpty(edSeriennummer.Text);
      edSeriennummer.ReadOnly = bOhneSeriennummer;
      // Clearing the text of a locked serial field keeps a leftover serial number from being
      // posted.
      if (edSeriennummer.ReadOnly) edSeriennummer.Text = "";

      edStellplatz.ReadOnly = (!bMitStellplatz);
      // A position that is not required is dropped along with its text.
      if (edStellplatz.ReadOnly) {
        edStellplatz.Text = "";
        oStellplatz = null;
      }
    }

    private void edArtikel_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Only Enter starts the lookup; other keys are typed normally.
      if (e.KeyChar != '\r') return;
      if (oLagerinventar == null) {
        edInventarkode.Focus();
        laInfo.Text = PocketRalbeToTechnikText.InsertInventoryCode;
        SetButtonState();
        return;
      }
      Pocket.RALNONO.Radix.StammdatenNS.Seriennummer oSeriennummer;
      // The scan can also yield a serial number, which then prefills edSeriennummer.
      Pocket.RALNONO.Radix.IServiceResult oResult = PocketRalbeToTechnik.GetArtikelFromScan(edArtikel.Text, out oArtikel, out oSeriennummer);
      // A result with a warning is handled like a failure: the article is dropped and its fields
      // are cleared.
      if (!oResult.ResultOK || oResult.ResultWithWarning) {
        laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(oResult, PocketRalbeToTechnik.getSprache());
        edArtikel.Text = "";
        edArtikelBeschreibung.Text = "";
        edMengeSoll.Text = "0";
        edMengeRest.Text = "0";
        edMasseinheit.Text = "";
        oArtikel = null;
        bOhneSeriennummer = false;
      } else {
        edArtikel.Text = oArtikel.Artkode;
        edArtikelBeschreibung.Text = oArtikel.Artsuchtext;
        edMasseinheit.Text = oArtikel.Masskode;
        bOhneSeriennummer = (oArtikel.Artseriennummer != 1);
        if (oSeriennummer != null) edSeriennummer.Text = oSeriennummer.Snseriennummer.Trim();
        else edSeriennummer.Text = "";

        double eBestand = 0;
        bool bBestand = false;
        string sDepotID;
        // Without a depot, an empty depot id is passed to the stock query.
        if (oLagerinventar.Depot != null) sDepotID = oLagerinventar.Depot.Depotid;
        else sDepotID = "";
        // eBestand is filled by ref; if the call fails, the target quantity shows 0.
        var serviceResult = Pocket.RALNONO.Radix.InventurProxy.Try(q => q.GetArtikelBestand(oArtikel.Artid, sDepotID, "", ref eBestand, ref bBestand));
        if (serviceResult.ResultOK) edMengeSoll.Text = eBestand.ToString();
        else edMengeSoll.Text = "0";
        edMengeRest.Text = Pocket.RALNONO.Radix.InventurProxy.TryGeneric(q => q.GetLagerinventarMengeErfasst(oLagerinventar, oArtikel.Artid, ""));
        // A new article always needs its position scanned again.
        oStellplatz = null;
        edStellplatz.Text = "";

        TotaleSeriennummern = 0;
        edTotale.Text = TotaleSeriennummern.ToString();

        // Focus goes to the first field still missing, in this order: serial number, then
        // position, then quantity.
        if (!bOhneSeriennummer && string.IsNullOrEmpty(edSeriennummer.Text)) {
          laInfo.Text = PocketRalbeToTechnikText.InsertSN;
          edSeriennummer.Focus();
        }
        else if (bMitStellplatz) {
          laInfo.Text = PocketRalbeToTechnikText.InsertStoringPosition;
          edStellplatz.Focus();
        }
        else {
          laInfo.Text = PocketRalbeToTechnikText.InsertQuantity;
          edMenge.Text = "";
          edMenge.Focus();
        }
      }
      SetButtonState();
    }

    private void btSpeichern_Click(object sender, EventArgs e)
    {
      // Saving from the button resets the whole article afterwards, because inBuchenSN is false.
      Buchen(false);
    }

    /// <summary>
    /// inBuchenSN chooses what is reset after a successful post. True keeps the article and
    /// position for the next serial number; false clears the article.
    /// </summary>
    private void Buchen(bool inBuchenSN)
    {
      // These guards repeat the SetButtonState rules, because Enter in the quantity field reaches
      // this method even while the button is disabled. They return without a message.
      if (oArtikel == null || oLagerinventar == null) return;
      if (bMitStellplatz && oStellplatz == null) return;
      if (!bOhneSeriennummer && edSeriennummer.Text == "") return;
      if (string.IsNullOrEmpty(edMenge.Text)) return;

      decimal eMenge = 0;
      try {
        // eMengeKomma is rounded to the GetMaxdezimalstellen result and eMenge to the article's
        // own decimals. If they differ, the user must accept the rounding. Decimal Math.Round
        // rounds halves to even, so with 0 decimals 2.5 becomes 2.
        decimal eMengeKomma = Math.Round(Convert.ToDecimal(edMenge.Text), Pocket.RALNONO.Radix.Common.GetMaxdezimalstellen(oArtikel.Massdezimalstellen, 2));
        eMenge = Math.Round(Convert.ToDecimal(edMenge.Text), oArtikel.Massdezimalstellen);
        // The field shows the rounded value even if the user then declines.
        edMenge.Text = eMenge.ToString();
        if (!decimal.Equals(eMengeKomma, eMenge)) {
          if (System.Windows.Forms.MessageBox.Show(string.Format(PocketRalbeToTechnikText.QuantityRoundedNext, eMengeKomma.ToString(), eMenge.ToString()), PocketRalbeToTechnikText.Inventory, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;
        }
      }
      catch {
        // Reached when conversion or rounding throws; the entry is cleared and the user is asked
        // again.
        edMenge.Text = "";
        edMenge.Focus();
        laInfo.Text = PocketRalbeToTechnikText.QuantityConvertError;
        return;
      }

      string sInfo = "";
      string sStellplatzID = "";
      bool bOk = true;
      if (bMitStellplatz) {
        // oStellplatz is not null here because of the guard above. Depot is set as well, since
        // bMitStellplatz can only be true with a depot.
        sStellplatzID = oStellplatz.Stplid;
        sInfo = Pocket.RALNONO.Radix.InventurProxy.TryGeneric(q => q.CheckStellplatzOkForInventar(oLagerinventar.Depot.Depotid, sStellplatzID, oArtikel.Artid));
        // A non-empty reply is a question the user may override; answering No discards the current
        // article entry.
        if (!string.IsNullOrEmpty(sInfo)) {
          bOk = false;
          if (System.Windows.Forms.MessageBox.Show(sInfo, PocketRalbeToTechnikText.Inventory, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) bOk = true;
          else InitNewArtikel();
        }
      }

      if (bOk) {
        // The date is parsed back from the picker text and the serial number is upper-cased. When
        // no position is used, the position id is empty.
        var serviceResult = Pocket.RALNONO.Radix.InventurProxy.TryGeneric(q => q.CreateLagerinventarbewegungWithUserContext(oLagerinventar.Lagerinvid, Convert.ToDateTime(edDatum.Text), true, oArtikel.Artid, "", edSeriennummer.Text.ToUpper(), sStellplatzID, eMenge, true, PocketRalbeToTechnik.GetUserContextInventur()));
        if (serviceResult.ResultOK) {
          sInfo = PocketRalbeToTechnikText.DataSaved;
          TotaleSeriennummern++;
          edTotale.Text = TotaleSeriennummern.ToString();
          if (inBuchenSN) InitNewSeriennummer();
          else InitNewArtikel();
          laInfo.Text = sInfo;
        }
        else {
          // After a failed post only the serial number is cleared, so the quantity and article
          // stay ready for a rescan.
          edSeriennummer.Text = "";
          edSeriennummer.Focus();
          laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(serviceResult, PocketRalbeToTechnik.getSprache());
        }
      }
    }

    /// <summary>
    /// Keeps the inventory and bMitStellplatz so the next article can be scanned at once.
    /// </summary>
    private void InitNewArtikel()
    {
      oArtikel = null;
      oStellplatz = null;
      edArtikel.Text = "";
      edArtikelBeschreibung.Text = "";
      edStellplatz.Text = "";
      edSeriennummer.Text = "";
      edMenge.Text = "";
      edMengeRest.Text = Convert.ToDecimal(0).ToString("g");
      edArtikel.Focus();
      bOhneSeriennummer = false;
      SetButtonState();
    }

    private void btBeenden_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void edStellplatz_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar != '\r') return;
      string sDepotID;
      // A position can only be resolved after both the inventory and the article.
      if (oLagerinventar == null) {
        edInventarkode.Focus();
        laInfo.Text = PocketRalbeToTechnikText.InsertInventoryCode;
        SetButtonState();
        return;
      }
      if (oArtikel == null) {
        edArtikel.Focus();
        laInfo.Text = PocketRalbeToTechnikText.MissingArticle;
        SetButtonState();
        return;
      }

      if (oLagerinventar.Depot != null) sDepotID = oLagerinventar.Depot.Depotid;
      else sDepotID = "";
      // GetStellplatz fills oStellplatz through the out parameter.
      var serviceResult = Pocket.RALNONO.Radix.LagerProxy.Try(q => q.GetStellplatz(edStellplatz.Text, sDepotID, out oStellplatz));
      if (!serviceResult.ResultOK) {
        laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(serviceResult, PocketRalbeToTechnik.getSprache());
        edStellplatz.Text = "";
        oStellplatz = null;
        // When the lookup fails, the target falls back to the stock of the whole depot, queried
        // with an empty position id.
        edMengeSoll.Text = "0";

        double eBestand = 0;
        bool bBestand = false;
        var bestandResult = Pocket.RALNONO.Radix.InventurProxy.Try(q => q.GetArtikelBestand(oArtikel.Artid, sDepotID, "", ref eBestand, ref bBestand));
        if (bestandResult.ResultOK) edMengeSoll.Text = eBestand.ToString();
      }
      else {
        edStellplatz.Text = oStellplatz.Stplkode;
        laInfo.Text = PocketRalbeToTechnikText.InsertQuantity;

        edMengeSoll.Text = "0";
        double eBestand = 0;
        bool bBestand = false;
        // When the lookup succeeds, the target is the stock at this position.
        var bestandResult = Pocket.RALNONO.Radix.InventurProxy.Try(q => q.GetArtikelBestand(oArtikel.Artid, sDepotID, oStellplatz.Stplid, ref eBestand, ref bBestand));
        if (bestandResult.ResultOK) edMengeSoll.Text = eBestand.ToString();

        edMenge.Text = "";
        edMenge.Focus();
      }
      SetButtonState();
    }

    private void edInventarkode_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar != '\r') return;
      // Reset before the lookup, so a failed scan leaves no position requirement behind.
      bMitStellplatz = false;
      oLagerinventar = Pocket.RALNONO.Radix.InventurProxy.TryGeneric(q => q.GetLagerinventarFromScan(edInventarkode.Text.ToUpper()));
      if (oLagerinventar != null) {
        // A non-empty Error marks a failed lookup; the object is then discarded. A null result
        // just leaves the state unchanged.
        if (!string.IsNullOrEmpty(oLagerinventar.Error)) {
          laInfo.Text = oLagerinventar.Error;
          edInventarkode.Text = "";
          oLagerinventar = null;
        }
        else {
          edInventarkode.Text = oLagerinventar.Lagerinvkode + " " + oLagerinventar.Lagerinvbezeichnung1;
          if (oLagerinventar.Depot != null) bMitStellplatz = (oLagerinventar.Depot.Depotsummejestellplatz == 1);
          laInfo.Text = PocketRalbeToTechnikText.InsertArticle;
          edArtikel.Text = "";
          edArtikelBeschreibung.Text = "";
          edArtikel.Focus();
        }
      }
      SetButtonState();
    }

    private void edMenge_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar != '\r') return;
      // With a serial number entered, a successful post keeps the article for the next unit;
      // without one, the article is reset.
      Buchen(edSeriennummer.Text != "");
    }

    /// <summary>
    /// Clears only the per-unit fields. The article, position and edTotale counter stay, so the
    /// next serial number can be counted straight away.
    /// </summary>
    private void InitNewSeriennummer()
    {
      edSeriennummer.Text = "";
      edMengeSoll.Text = Convert.ToDecimal(0).ToString("g");
      edMenge.Text = "";
      edMengeRest.Text = Convert.ToDecimal(0).ToString("g");
      edSeriennummer.Focus();
      SetButtonState();
    }

    private void edSeriennummer_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar != '\r') return;

      // Empty input only repeats the prompt; focus stays here.
      if (string.IsNullOrEmpty(edSeriennummer.Text)) {
        laInfo.Text = PocketRalbeToTechnikText.InsertSN;
        edSeriennummer.Text = "";
      }
      else {
        if (bMitStellplatz) {
          laInfo.Text = PocketRalbeToTechnikText.InsertStoringPosition;
          edStellplatz.Focus();
        }
        else {
          laInfo.Text = PocketRalbeToTechnikText.InsertQuantity;
          edMenge.Text = "";
          edMenge.Focus();
        }
      }
      SetButtonState();
    }

    private void btnSpeichernSN_Click(object sender, EventArgs e)
    {
      // Does nothing without a serial number; otherwise it posts and keeps the article.
      if (edSeriennummer.Text != "") Buchen(edSeriennummer.Text != "");
    }
  }
}
