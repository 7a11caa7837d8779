/*
 * Runs a handheld screen that moves a quantity of one article, with a serial number if needed,
 * from a source storage position to a target position. Each entry field is confirmed with Enter,
 * and its handler resolves the input through StammdatenProxy or LagerProxy into one of four object
 * fields, then calls SetButtonState. The transfer button checks the quantity, books the move with
 * CreateLagerbuchungInterneUmbuchung and resets the form. When the instance is an
 * fUmbuchenFixerStellplatz, one '$'-separated barcode in the article field fills article, serial,
 * source and target in a single step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.StammdatenNS;
using Pocket.RALNONO.Radix.LagerNS;
using StammdatenNS = Pocket.RALNONO.Radix.StammdatenNS;
using LagerNS = Pocket.RALNONO.Radix.LagerNS;

namespace PocketRalbeToPDA
{
	public class fUmbuchenStellplatz : System.Windows.Forms.Form
	{
		#region Variablendeklaration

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
		private System.Windows.Forms.TextBox edSN;
		private System.Windows.Forms.Label label7;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The resolved scan results; null means that step is not done yet. InitForm clears all
		/// four, and the KeyPress handlers fill them in article, serial, source, target order.
		/// </summary>
		private Artikel oArtikel;
		private Seriennummer oSeriennummer;
		private Stellplatz oStellplatz_Ziel;
		private Stellplatz oStellplatz_Quelle;

		#endregion Variablendeklaration

		#region constructor

		public fUmbuchenStellplatz()
		{
			
			InitializeComponent();

			// Replaces the fixed Italian texts set in InitializeComponent with the texts from
			// PocketRalbeToTechnikText and ACSText.
			Text = PocketRalbeToTechnikText.TransferStoringPos;
			label1.Text = PocketRalbeToTechnikText.Article;
			label7.Text = PocketRalbeToTechnikText.SerialNumber;
			label2.Text = PocketRalbeToTechnikText.BeginStoringPos;
			label3.Text = PocketRalbeToTechnikText.EndStoringPos;
			label5.Text = PocketRalbeToTechnikText.Quantity;
			btBuchung.Text = PocketRalbeToTechnikText.Transfer1;
			btBeenden.Text = ACSText.Close;
		}
		#endregion constructor

		#region Main

		private void fUmbuchenStellplatz_Load(object sender, System.EventArgs e)
		{
			// Reset first, so the button state is computed from the cleared fields.
			InitForm();
			SetButtonState();
		}

		#endregion Main

		#region Methods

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
			// The quantity starts at zero. btBuchung_Click returns without a message for zero, so
			// the user must enter a quantity or have it prefilled by a stock lookup.
			this.edMenge.Text = 0.ToString("g");

			// A runtime type check, so the fUmbuchenFixerStellplatz subclass gets its own title
			// and prompt from this shared method.
			if (this is fUmbuchenFixerStellplatz)
			{
				this.Text = PocketRalbeToTechnikText.TransferStoringPosAutom;
				this.laInfo.Text = PocketRalbeToTechnikText.ScanBarcode;
			}
			else
				this.laInfo.Text = PocketRalbeToTechnikText.ScanArticle;
		}

		private void SetButtonState()
		{
			if (this.oArtikel != null)
			{
				// Artseriennummer 1 marks an article that needs a serial number, and only then is
				// the serial field editable. With no article, the field keeps whatever state it
				// last had.
				this.edSN.Enabled = this.oArtikel.Artseriennummer == 1;

				if (this.edSN.Enabled)
					this.edSN.BackColor = Color.White;
				else
					this.edSN.BackColor = Color.LightGray;
			}
			// Booking needs article, source and target. The serial number and quantity are checked
			// only when the button is clicked.
			this.btBuchung.Enabled = ((this.oArtikel != null && this.oStellplatz_Quelle != null && this.oStellplatz_Ziel != null) ? true : false);
		}

		#endregion Methods

		#region GUI_Event

		private void btBuchung_Click(object sender, System.EventArgs e)
		{
			// Repeats the enable condition, so a click cannot book with a missing part.
			if (this.oArtikel == null || this.oStellplatz_Quelle == null || this.oStellplatz_Ziel == null)
				return;

			if (this.oArtikel != null)
			{
				if (oArtikel.Artseriennummer == 1 && this.oSeriennummer == null)
				{
					laInfo.Text = PocketRalbeToTechnikText.InsertSN;
					return;
				}
			}

			decimal eMenge;
			// Parsing uses the current culture's decimal separator. Text that cannot be parsed
			// shows an error and keeps all entries.
			if (!decimal.TryParse(this.edMenge.Text, out eMenge))
			{
				laInfo.Text = PocketRalbeToTechnikText.QuantityConvertError;
				return;
			}
			// Math.Round uses banker's rounding: 1.005 becomes 1.00, and 0.004 becomes 0, which
			// then ends the click silently below.
			eMenge = Math.Round(eMenge, 2);

			if (eMenge == 0)
				return;

			// An article without a serial number is booked with an empty serial id.
			string sSNID = "";

			if (this.oSeriennummer != null)
				sSNID = this.oSeriennummer.Snid;

			//--- Hier die Buchung vornehmen ----
			Lagerbewegung oLagerbewegungCreated;
			// Passes the article id, serial id, rounded quantity, and the depot id and position id
			// of both source and target. The created movement is returned in oLagerbewegungCreated
			// but not used further.
			LagerNS.ServiceResult oServiceResult = LagerProxy.Try(q => q.CreateLagerbuchungInterneUmbuchung(this.oArtikel.Artid, "", sSNID, eMenge, true, this.oStellplatz_Quelle.Depotid, this.oStellplatz_Quelle.Stplid, this.oStellplatz_Ziel.Depotid, this.oStellplatz_Ziel.Stplid, KontrolleVerfuegbarkeit.NurAnsicht, true, PocketRalbeToTechnik.GetUserContextLager(), out oLagerbewegungCreated));

			if (oServiceResult.ResultOK)
			{
				MessageBox.Show(PocketRalbeToTechnikText.SaveTransfer, PocketRalbeToTechnikText.TransferStoringPos, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
				// After a successful booking, every field is cleared so the next transfer starts
				// again from the article.
				InitForm();
				SetButtonState();
			}
			else
				laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(oServiceResult, PocketRalbeToTechnik.getSprache());
		}

		private void btBeenden_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void edArtikel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if (this is fUmbuchenFixerStellplatz)
				{
					string sArtCd = "";

					string sSeriennummerKode = "";
					string sStellplatzKode = "";

					IServiceResult nResult;
					StammdatenNS.ServiceResult nResultStammdaten;
					LagerNS.ServiceResult nResultLager, nResultLager2;

					// Only parts 0, 2 and 3 are used; part 1 is skipped. Missing parts leave their
					// variable empty; for example "IU$a$S1$P1" gives article code "IU", serial
					// "S1" and position "P1".
					var sArray = this.edArtikel.Text.Split('$');
					int iCount = 0;
					foreach (var sItem in sArray)
					{
						if (iCount == 0)
							sArtCd = sItem;
						else if (iCount == 2)
							sSeriennummerKode = sItem;
						else if (iCount == 3)
							sStellplatzKode = sItem;
						iCount++;
					}

					// Barcodes whose first part is not exactly "IU" resolve nothing; only
					// SetButtonState runs afterwards.
					if (sArtCd == "IU")
					{
						// The whole barcode text goes to GetArtikelFromScan. A result with a
						// warning is treated like a failure and clears the article.
						nResult = PocketRalbeToTechnik.GetArtikelFromScan(this.edArtikel.Text, out this.oArtikel, out this.oSeriennummer);

						if (!nResult.ResultOK || nResult.ResultWithWarning)
						{
							this.laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(nResult, PocketRalbeToTechnik.getSprache());
							this.edArtikel.Text = "";
							this.oArtikel = null;
						}
						else
							this.edArtikel.Text = this.oArtikel.Artkode;

						// Seriennummer
						if (this.oArtikel != null)
						{
							// The serial from the scan is dropped and looked up again from part 2
							// for this article. If that fails, the article stays set but the
							// serial is cleared.
							this.oSeriennummer = null;
							nResultStammdaten = StammdatenProxy.Try(q => q.GetSeriennummer(sSeriennummerKode, this.oArtikel.Artid, out this.oSeriennummer));

							if (!nResultStammdaten.ResultOK)
							{
								this.laInfo.Text = PocketRalbeToTechnikText.LotNotFound;
								this.edSN.Text = "";
								this.oSeriennummer = null;
							}
							else
								this.edSN.Text = this.oSeriennummer.Snseriennummer;
							
						}

						// zuerst will ich sehen ob es einen Bestand an diesem Stellplatz gibt
						if (this.oArtikel != null && (this.oSeriennummer != null || oArtikel.Artseriennummer == 0))
						{
							// The source is looked up only when the serial is resolved or the
							// article is not serial-managed (Artseriennummer 0).
							nResultLager = LagerProxy.Try(q => q.GetStellplatz(sStellplatzKode, "", out this.oStellplatz_Quelle));

							if (!nResultLager.ResultOK)
							{
								this.laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(nResultLager, PocketRalbeToTechnik.getSprache());
								this.edQuellstellplatz.Text = "";
								this.oStellplatz_Quelle = null;
							}
							else
							{
								Stellplatzsumme oSumme = null;
								string sSNID = "";
								bool bFoundBestand = false;

								if (this.oSeriennummer != null)
									sSNID = this.oSeriennummer.Snid;

								// Asks for the stock of this article, and this serial if set, at
								// the source. Only a positive quantity accepts the source.
								nResultLager2 = LagerProxy.Try(q => q.GetStellplatzsumme(this.oStellplatz_Quelle.Stplid, oArtikel.Artid, sSNID, out oSumme));

								if (nResultLager2.ResultOK)
									if (oSumme.Menge > 0)
									{
										this.edQuellstellplatz.Text = this.oStellplatz_Quelle.Stplkode;

										// The target is looked up from the article id alone, not
										// from the scan. If that fails, the source stays set but
										// the button stays disabled.
										nResultLager = LagerProxy.Try(q => q.GetStellplatzVonArtikelDepot(this.oArtikel.Artid, "", out this.oStellplatz_Ziel));

										if (!nResultLager.ResultOK)
										{
											this.laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(nResultLager, PocketRalbeToTechnik.getSprache());
											this.edZielstellplatz.Text = "";
											this.oStellplatz_Ziel = null;
										}
										else
											this.edZielstellplatz.Text = this.oStellplatz_Ziel.Stplkode;

										// wenn es keinen passenden gefunden habe, dann wird kein Ziel preventiv geladen.
										if (this.oStellplatz_Ziel != null)
										{
											// Prefills the quantity with the whole stock found at
											// the source.
											this.edMenge.Text = oSumme.Menge.ToString("g");
											this.edMenge.Focus();

											this.laInfo.Text = PocketRalbeToTechnikText.InsertQuantity;
										}


										bFoundBestand = true;
									}
								// Reached both when the stock query fails and when its quantity is
								// zero or less. The source is cleared so the user can enter it by
								// hand.
								if (!bFoundBestand)
								{
									this.laInfo.Text = PocketRalbeToTechnikText.ArticleNotFound;
									this.oStellplatz_Quelle = null;
									this.edQuellstellplatz.Text = "";
									this.edQuellstellplatz.Focus();
								}
							}
						}
					}
				}
				else
				{
					// Clears any earlier serial, so a serial from a previous scan cannot stay
					// attached to a new article.
					this.oSeriennummer = null;
					this.edSN.Text = "";

					var result = PocketRalbeToTechnik.GetArtikelFromScan(this.edArtikel.Text, out this.oArtikel, out this.oSeriennummer);

					if (!result.ResultOK || result.ResultWithWarning)
					{
						this.laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(result, PocketRalbeToTechnik.getSprache());
						this.edArtikel.Text = "";
						this.oArtikel = null;
						this.edSN.Text = "";
					}
					else
					{
						this.edArtikel.Text = string.Format("{0} {1}", this.oArtikel.Artkode, this.oArtikel.Artsuchtext);

						if (this.oSeriennummer != null)
							this.edSN.Text = this.oSeriennummer.Snseriennummer;

						// A serial-managed article scanned without a serial sends focus to the
						// serial field; otherwise the workflow moves on to the source.
						if (this.oArtikel.Artseriennummer == 1 && this.oSeriennummer == null)
						{
							this.laInfo.Text = PocketRalbeToTechnikText.InsertSN;
							this.edSN.Focus();
						}
						else
						{
							this.laInfo.Text = PocketRalbeToTechnikText.InsertBeginStoringPos;
							this.edQuellstellplatz.Focus();
						}
					}
				}
				this.SetButtonState();
			}
		}

		private void edQuellstellplatz_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// The stock check below needs the article id, so the source cannot be entered
				// first.
				if (this.oArtikel == null)
				{
					this.edArtikel.Focus();
					this.laInfo.Text = PocketRalbeToTechnikText.MissingArticle;
					this.edQuellstellplatz.Text = "";
					return;
				}

				LagerNS.ServiceResult oServiceResult = LagerProxy.Try(q => q.GetStellplatz(this.edQuellstellplatz.Text, "", out this.oStellplatz_Quelle));
				
				if (!oServiceResult.ResultOK)
				{
					this.laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(oServiceResult, PocketRalbeToTechnik.getSprache());
					this.edQuellstellplatz.Text = "";
					this.oStellplatz_Quelle = null;
				}
				else
				{
					Stellplatzsumme oSumme = null;
					string sSNID = "";
					bool bFoundBestand = false;

					if (this.oSeriennummer != null)
						sSNID = this.oSeriennummer.Snid;


					// Same stock check as the barcode path. On success the quantity is prefilled
					// with the full stock, and focus moves to the target.
					LagerNS.ServiceResult serviceResult = LagerProxy.Try(q => q.GetStellplatzsumme(this.oStellplatz_Quelle.Stplid, oArtikel.Artid, sSNID, out oSumme));

					if (serviceResult.ResultOK)
						if (oSumme.Menge > 0)
						{
							this.edQuellstellplatz.Text = this.oStellplatz_Quelle.Stplkode;
							this.edMenge.Text = oSumme.Menge.ToString("g");

							bFoundBestand = true;

							this.laInfo.Text = PocketRalbeToTechnikText.InsertEndStoringPos;
							this.edZielstellplatz.Focus();
						}

					if (!bFoundBestand)
					{
						this.laInfo.Text = PocketRalbeToTechnikText.ArticleNotFound;
						this.oStellplatz_Quelle = null;
						this.edQuellstellplatz.Text = "";
						this.edQuellstellplatz.Focus();
					}
				}
				this.SetButtonState();
			}
		}

		private void edZielstellplatz_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if (this.oArtikel == null)
				{
					this.edArtikel.Focus();
					this.laInfo.Text = PocketRalbeToTechnikText.MissingArticle;
					return;
				}
				// The target lookup below uses the source's depot id, so the source must be
				// resolved first.
				if (this.oStellplatz_Quelle == null)
				{
					this.laInfo.Text = PocketRalbeToTechnikText.MissingBeginStoringPos;
					this.edQuellstellplatz.Focus();
				}
				else
				{
					// Resolves the typed target code using the article id and the source's depot
					// id. A failure clears the target.
					LagerNS.ServiceResult oServiceResult = LagerProxy.Try(q => q.GetStellplatzLeerenOderMitDiesenArtikel(this.oArtikel.Artid, this.edZielstellplatz.Text, this.oStellplatz_Quelle.Depotid, out this.oStellplatz_Ziel));
				
					if (!oServiceResult.ResultOK)
					{
						this.laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(oServiceResult, PocketRalbeToTechnik.getSprache());
						this.edZielstellplatz.Text = "";
						this.oStellplatz_Ziel = null;
					}
					else
					{
						this.edZielstellplatz.Text = this.oStellplatz_Ziel.Stplkode;
						this.laInfo.Text = PocketRalbeToTechnikText.InsertQuantityAndSave;
						this.edMenge.Focus();
					}
				}

				this.SetButtonState();
			}
		}

		private void edSN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.laInfo.Text = "";
				string msg = "";
				string dmsg = "";
				// Upper-cases the serial before the lookup and leaves it that way in the field.
				this.edSN.Text = edSN.Text.ToUpper();
				try
				{
					string sArtID = "";

					// With no article yet, the serial is looked up with an empty article id, and
					// its own article can fill the article field.
					if (this.oArtikel != null)
						sArtID = this.oArtikel.Artid;

					StammdatenNS.ServiceResult oServiceResult = StammdatenProxy.Try(q => q.GetSeriennummer(this.edSN.Text, sArtID, out this.oSeriennummer));
				
					if (!oServiceResult.ResultOK)
					{
						this.laInfo.Text = Pocket.RALNONO.Radix.Common.GetErrorFromServiceResult(oServiceResult, PocketRalbeToTechnik.getSprache());
						this.edSN.Text = "";
						this.oSeriennummer = null;
					}
					else
					{
						this.edSN.Text = this.oSeriennummer.Snseriennummer;

						// An article that is already set is never replaced by the serial's
						// article.
						if (this.oArtikel == null)
							if (this.oSeriennummer.Artikel != null)
							{
								this.oArtikel = this.oSeriennummer.Artikel;
								this.edArtikel.Text = this.oSeriennummer.Artikel.Artkode.TrimEnd() + " - " + this.oSeriennummer.Artikel.Artsuchtext;
							}
						this.laInfo.Text = PocketRalbeToTechnikText.InsertBeginDepot;
						this.edQuellstellplatz.Focus();
					}
				}
				catch (Exception err)
				{
					msg = PocketRalbeToTechnikText.InternalError;
					dmsg = err.Message;
				}
				// Any exception during the serial lookup shows fError and then ends the whole
				// application, not only this form.
				if (msg != "")
				{
					fError fErrorLocal = new fError(msg + " - " + dmsg);
					fErrorLocal.ShowDialog();
					Application.Exit();
				}
				else
					this.SetButtonState();
			}
		}

		#endregion GUI_Event

		#region INITCODE
		#region Dispose

		// Überschreibt die Dispose-Methode, damit die Komponentenliste bereinigt wird.
		protected override void Dispose(bool disposing)
		{
			// Only managed disposal releases the designer component container; the base class runs
			// in both cases.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion Dispose

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
            this.edSN = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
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
            this.laInfo.Size = new System.Drawing.Size(618, 23);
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
            this.edZielstellplatz.Size = new System.Drawing.Size(552, 23);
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
            this.edArtikel.Size = new System.Drawing.Size(552, 23);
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
            this.btBeenden.Size = new System.Drawing.Size(498, 46);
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
            this.edQuellstellplatz.Size = new System.Drawing.Size(552, 23);
            this.edQuellstellplatz.TabIndex = 1;
            this.edQuellstellplatz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edQuellstellplatz_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 18);
            this.label2.Text = "Ubic.part.";
            // 
            // edSN
            // 
            this.edSN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edSN.Location = new System.Drawing.Point(71, 32);
            this.edSN.Name = "edSN";
            this.edSN.Size = new System.Drawing.Size(552, 23);
            this.edSN.TabIndex = 38;
            this.edSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edSN_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(5, 35);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 18);
            this.label7.Text = "SN";
            // 
            // fUmbuchenStellplatz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.edSN);
            this.Controls.Add(this.label7);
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
            this.Name = "fUmbuchenStellplatz";
            this.Text = "Trasferimento ubicazione";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fUmbuchenStellplatz_Load);
            this.ResumeLayout(false);
        }
		#endregion Windows Form Designer generated code

		#endregion INITCODE
	}
}
