/*
 * Shows a dialog for one loading list where the user enters label count, package count, weight and
 * packaging type, and picks an invoicing template from a grid. The constructor fetches the
 * template list and packaging type texts from the sales service. Both save buttons first store
 * count and weight values through SetGewichtEtikettenKolliPalette. Print-and-save then queues
 * address-label printing, and both try CreateDocument, falling back to SetVerpackung when no
 * document is created. Every write call is preceded by a protocol entry through BenutzerProxy, and
 * any service error is shown in laInfo while the form stays open.
 */
namespace PocketRalbeToPDA
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Linq;

	using Pocket.RALNONO.Radix;
	using Pocket.RALNONO.Radix.BenutzerNS;
	using Pocket.RALNONO.Radix.VerkaufNS;
	using ServiceResult = Pocket.RALNONO.Radix.VerkaufNS.ServiceResult;


	public class fAdressetikettedrucken : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btDrucken;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.TextBox edAnzahlEtiketten;
		private System.Windows.Forms.Label laAnzahlEtiketten;
		private System.Windows.Forms.Button btUp;
		private System.Windows.Forms.TextBox laInfo;
		private System.Windows.Forms.TextBox edAnzahlKolli;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox edGewicht;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btColli;
		private System.Windows.Forms.DataGrid Grid;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn cFakschabkode;
		private System.Windows.Forms.DataGridTextBoxColumn cFakschabbeschr;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cbVerpackungsart;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Set from the constructor argument by an as-cast, so it is null for any other type; both
		/// button handlers check it for null before doing anything.
		/// </summary>
		private VkLadeliste oLadeliste;
		/// <summary>
		/// Filled by reference in the constructor and bound to Grid; CreateDocument indexes it by
		/// Grid.CurrentRowIndex, so grid rows must stay in array order.
		/// </summary>
		private Fakturierschablone[] liFakturierschablonen;

		public Benutzer oBenutzer = null;
		
		/// <summary>
		/// Konstruktor des fAdressetikettedrucken.
		/// Initialisierung der Komponente.
		/// </summary>
		public fAdressetikettedrucken(object inLadeliste)
		{				
			// Must run before the texts below are assigned, because it is what creates the labels
			// and buttons.
			InitializeComponent();
			
			oLadeliste = inLadeliste as VkLadeliste;

			laAnzahlEtiketten.Text = PocketRalbeToTechnikText.LabelNo;
			label2.Text = PocketRalbeToTechnikText.PackNo;
			label3.Text = PocketRalbeToTechnikText.Weight;
			label4.Text = PocketRalbeToTechnikText.PackageType;
			btDrucken.Text = PocketRalbeToTechnikText.SavePrint;
			btClose.Text = PocketRalbeToTechnikText.Save;
			this.Text = PocketRalbeToTechnikText.PrintLabelsAndDocCreation;

			// The grid is bound whether or not the call succeeded; on failure only the error text
			// is shown.
			ServiceResult oResultFakturierschablone = VerkaufProxy.Try(tmpVerkauf => tmpVerkauf.GetFakturierschabloneAlternativenListeLadeliste(oLadeliste.VklfsID, ref liFakturierschablonen));
			Grid.DataSource = liFakturierschablonen; 
			if (!oResultFakturierschablone.ResultOK)
				laInfo.Text = Common.GetErrorFromServiceResult(oResultFakturierschablone, PocketRalbeToTechnik.getSprache());

			cbVerpackungsart.Items.Clear();
			string[] liVerpackungsart = null;
			// Requests packaging type texts for "IT"; the combo box is filled only on success,
			// otherwise it stays empty and SetVerpackung will skip its call.
			ServiceResult oResult = VerkaufProxy.Try(q => q.GetVerpackungsarttextListe("IT", ref liVerpackungsart));
			if (oResult.ResultOK)
			{
				foreach (string verpackungsart in liVerpackungsart.ToList())
					cbVerpackungsart.Items.Add(verpackungsart.Trim());
			}
				
			// Defaults: one label, the package count from the loading list, and weight only when
			// it rounds to a positive value at three decimals, so 0.0004 leaves the field empty.
			edAnzahlEtiketten.Text = "1";
			edAnzahlKolli.Text = oLadeliste.Kolli.ToString("g");   
			edGewicht.Text = "";	
			if ( Math.Round(oLadeliste.Gewicht,3) > 0 ) edGewicht.Text = oLadeliste.Gewicht.ToString("g");
		}

		private void btUp_Click(object sender, System.EventArgs e)
		{
			// A missing or non-positive value counts as 1 before incrementing, so an empty field
			// or "0" becomes 2, and "3" becomes 4.
			int iAnzahletiketten = 1;
			if ( !string.IsNullOrEmpty(edAnzahlEtiketten.Text) )
				if ( Convert.ToInt32(edAnzahlEtiketten.Text) > 0 ) iAnzahletiketten = Convert.ToInt32(edAnzahlEtiketten.Text);
			
			iAnzahletiketten += 1;
			edAnzahlEtiketten.Text = iAnzahletiketten.ToString("g");
		}

		private void btColli_Click(object sender, System.EventArgs e)
		{
			// Unlike the label counter, a missing or non-positive value counts as 0, so pressing
			// "+" on an empty field gives 1.
			int iAnzahlKolli = 0;
			if ( !string.IsNullOrEmpty(edAnzahlKolli.Text) )
				if ( Convert.ToInt32(edAnzahlKolli.Text) > 0 ) iAnzahlKolli = Convert.ToInt32(edAnzahlKolli.Text);
			
			iAnzahlKolli += 1;
			edAnzahlKolli.Text = iAnzahlKolli.ToString("g");
		}

		/// <summary>
		/// Saves without printing. If the counts and weight cannot be stored it returns at once; if
		/// a document is created the form closes. Otherwise only the packaging type is stored, and
		/// the form closes if that succeeds.
		/// </summary>
		private void btClose_Click(object sender, System.EventArgs e)
		{
			if (oLadeliste != null)
			{
				// Only shows a hint; the flow continues and CreateDocument repeats the check.
				if (Grid.CurrentRowIndex == -1 && Grid.VisibleRowCount > 0)
						laInfo.Text = "Scegliere Registro";

				if ( SetGewichtEtikettenKolliPalette() )
				{
					if ( CreateDocument() ) 
					{
						this.Close();
						return;
					}
				}
				else return;

				if ( SetVerpackung() ) this.Close();
			}
		}

		/// <summary>
		/// Same flow as btClose_Click, with a label print job queued between storing the values and
		/// creating the document.
		/// </summary>
		private void btDrucken_Click(object sender, System.EventArgs e)
		{
			if (oLadeliste != null)
			{
				if (Grid.CurrentRowIndex == -1 && Grid.VisibleRowCount > 0)
						laInfo.Text = "Scegliere Registro";

				if ( SetGewichtEtikettenKolliPalette() )
				{
					int iAnzahlKolli = 0;
					if ( !string.IsNullOrEmpty(edAnzahlKolli.Text) )
						if ( Convert.ToInt32(edAnzahlKolli.Text) > 0 ) iAnzahlKolli = Convert.ToInt32(edAnzahlKolli.Text);

					int iAnzahletiketten = 0;
					if ( !string.IsNullOrEmpty(edAnzahlEtiketten.Text) )
						if ( Convert.ToInt32(edAnzahlEtiketten.Text) > 0 ) iAnzahletiketten = Convert.ToInt32(edAnzahlEtiketten.Text);

					// A label count of 0 skips printing entirely; a failed print job returns
					// before any document is created.
					if ( iAnzahletiketten > 0 )
					{
						var user = PocketRalbeToTechnik.GetUserContextBenutzer();
						BenutzerProxy.Try(q => q.CreateProtokollEintrag(user, "PDAKommissionierung", "CreateJobexecparameterForPrintingAdressetiketteWithDruckerNrFromLadeliste", 
							string.Format("dokid:{0} - anzahletiketten:{1} - druckernummer:{2}", oLadeliste.DokID, iAnzahletiketten, PocketRalbeToTechnik.Settings.Druckernummer)));

						ServiceResult oResult = VerkaufProxy.Try(q => q.CreateJobexecparameterForPrintingAdressetiketteWithDruckerNrFromLadeliste(oLadeliste.DokID, iAnzahletiketten, true, PocketRalbeToTechnik.Settings.Druckernummer, true));
						if (!oResult.ResultOK)
						{
							laInfo.Text = Common.GetErrorFromServiceResult(oResult, PocketRalbeToTechnik.getSprache());
							return;
						}
					}
						
					if ( CreateDocument() )
					{
						this.Close();
						return;
					}
				}
				else return;

				if ( SetVerpackung() ) this.Close();
			}
			else laInfo.Text = "Packinglist non trovata";
		}

		/// <summary>
		/// Parses the fields, treating empty or non-positive numbers as 0, and stores them on the
		/// loading list. Returns true without calling the service when all three values are 0.
		/// Returns false on invalid weight text (the field is cleared) or on a service error.
		/// </summary>
		private bool SetGewichtEtikettenKolliPalette()
		{
			bool bResult = true;

			int iAnzahlKolli = 0;
			if ( !string.IsNullOrEmpty(edAnzahlKolli.Text) )
				if ( Convert.ToInt32(edAnzahlKolli.Text) > 0 ) iAnzahlKolli = Convert.ToInt32(edAnzahlKolli.Text);

			int iAnzahletiketten = 0;
			if ( !string.IsNullOrEmpty(edAnzahlEtiketten.Text) )
				if ( Convert.ToInt32(edAnzahlEtiketten.Text) > 0 ) iAnzahletiketten = Convert.ToInt32(edAnzahlEtiketten.Text);

			decimal eGewicht = 0;

			if ( !string.IsNullOrEmpty(edGewicht.Text) )
			{
				try
				{
					string val = edGewicht.Text;
					// Weight is rounded to five decimals, e.g. 12.345678 becomes 12.34568; a
					// non-positive value stays 0.
					if (Convert.ToDecimal(val) > 0 )
						eGewicht = Math.Round(Convert.ToDecimal(val), 5);
				}
				catch(System.Exception ex)
				{
					edGewicht.Text = "";
					laInfo.Text = "Inserire peso valido. " + ex.Message;
					return false;
				}
			}			
			
			if ( (iAnzahlKolli > 0 || iAnzahletiketten > 0 || eGewicht > 0 ) )
			{
				var user = PocketRalbeToTechnik.GetUserContextBenutzer();
				BenutzerProxy.Try(q => q.CreateProtokollEintrag(user, "PDAKommissionierung", "SetLieferscheineGewichtKolli", 
					string.Format("vklfsid:{0} - kolli:{1} - etiketten:{2} - gewicht:{3} - paletten:{4}",  oLadeliste.VklfsID, iAnzahlKolli, iAnzahletiketten, eGewicht, 0)));

				// The pallet count is always sent as 0; each value is paired with a true flag.
				ServiceResult oResult = VerkaufProxy.Try(q => q.SetLieferscheineGewichtKolli(
					oLadeliste.VklfsID, 
					iAnzahlKolli, true, 
					iAnzahletiketten, true, 
					eGewicht, true, 
					0, true));
				
				if (oResult.ResultOK) return true;
				else
				{				
					laInfo.Text = Common.GetErrorFromServiceResult(oResult, PocketRalbeToTechnik.getSprache());
					return false;
				}
			}

			return bResult;
		}

		/// <summary>
		/// Returns false without a message when the grid is empty, and with a message when no row
		/// is selected. A false result makes the callers fall back to SetVerpackung.
		/// </summary>
		private bool CreateDocument()
		{
			if ( Grid.VisibleRowCount == 0 ) return false;
			else if (Grid.CurrentRowIndex == -1)
			{
				laInfo.Text = "Scegliere Registro";
				return false;
			}

			// Uses the selected template together with the current combo text and the configured
			// printer number.
			Fakturierschablone oFakturierschablone = liFakturierschablonen[Grid.CurrentRowIndex];

			if (oFakturierschablone != null)
			{
				var user = PocketRalbeToTechnik.GetUserContextBenutzer();
				BenutzerProxy.Try(q => q.CreateProtokollEintrag(user, "PDAKommissionierung", "CreateVKDocumentFromLadelisteWithDruckernummer", 
					string.Format("vklfsid:{0} - Fakschabid:{1} - Verpackungsart:{2} - Druckernummer:{3}", oLadeliste.VklfsID, oFakturierschablone.Fakschabid, cbVerpackungsart.Text, PocketRalbeToTechnik.Settings.Druckernummer)));
				
				ServiceResult oResult = VerkaufProxy.Try(q => q.CreateVKDocumentFromLadelisteWithDruckernummer(oLadeliste.VklfsID, oFakturierschablone.Fakschabid, cbVerpackungsart.Text, PocketRalbeToTechnik.Settings.Druckernummer, true, PocketRalbeToTechnik.GetUserContextVerkauf()));
				if (!oResult.ResultOK)
				{
					laInfo.Text = Common.GetErrorFromServiceResult(oResult, PocketRalbeToTechnik.getSprache());
					return false;
				}
				else return true;
			}

			return false;
		}

		/// <summary>
		/// With no packaging type chosen it makes no call and returns true, so the caller closes
		/// the form.
		/// </summary>
		private bool SetVerpackung()
		{
 			if (!string.IsNullOrEmpty(cbVerpackungsart.Text))
			{
				var user = PocketRalbeToTechnik.GetUserContextBenutzer();
				BenutzerProxy.Try(q => q.CreateProtokollEintrag(user, "PDAKommissionierung", "SetLadelisteVerpackung", 
					string.Format("dokid:{0} - Verpackungsart:{1}", oLadeliste.DokID, cbVerpackungsart.Text)));

				ServiceResult oResult =  VerkaufProxy.Try(q => q.SetLadelisteVerpackung(oLadeliste.DokID, cbVerpackungsart.Text, PocketRalbeToTechnik.GetUserContextVerkauf()));
				if (!oResult.ResultOK)
				{
					laInfo.Text = Common.GetErrorFromServiceResult(oResult, PocketRalbeToTechnik.getSprache());
					return false;
				}
			}
			
			return true;
		}

		private bool IsDecimalSeparator(Keys keyCode, Keys modifiers)
		{
			Keys k = keyCode | modifiers;

			if (k.Equals(Keys.Decimal)) return true;

			string ks = ((char)keyCode).ToString();

			string decSep = System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator;

			if (decSep.Equals("."))
			{
				return ks == ".";
			}
			else if (decSep.Equals(","))
			{
				return ks == ",";
			}
			else
				throw new System.ApplicationException(
					String.Format("Unknown separator found {0}",
					decSep));
		}

		/// <summary>
		/// Each flag is set in the field's KeyDown and read in the KeyPress of the same keystroke,
		/// because only KeyPress can suppress the typed character through Handled.
		/// </summary>
		private bool nonNumberEnteredEtiketten = false;
		private bool nonNumberEnteredKolli = false;
		private bool nonNumberEnteredGewicht = false;
		
		private void edGewicht_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Return is never blocked; any other character is blocked only when the preceding
			// KeyDown set the flag.
			if (e.KeyChar != (char)Keys.Return)
				if (nonNumberEnteredGewicht)
				{
					// Stop the character from being entered into the control since it is non-numerical.
					e.Handled = true;        
				}

			
		}

		private void edGewicht_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
							
			nonNumberEnteredGewicht = false;
		}

		private void edAnzahlEtiketten_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar != (char)Keys.Return)
				if (nonNumberEnteredEtiketten)
				{
					// Stop the character from being entered into the control since it is non-numerical.
					e.Handled = true;        
				}
		}

		/// <summary>
		/// Allows top-row digits, keypad digits and Backspace; any other key, or any key with Shift
		/// held, sets the flag so KeyPress drops the character.
		/// </summary>
		private void edAnzahlEtiketten_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			nonNumberEnteredEtiketten = false;

			// Determine whether the keystroke is a number from the top of the keyboard.
			if (e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9)
			{
				// Determine whether the keystroke is a number from the keypad.
				if (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9)
				{
					// Determine whether the keystroke is a backspace.
					if (e.KeyCode != Keys.Back)
					{
						nonNumberEnteredEtiketten = true;
					}
				}
			}

			// A digit key with shift enters a symbol, not a number.
			if (e.Shift) nonNumberEnteredEtiketten = true;
		}

		private void edAnzahlKolli_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar != (char)Keys.Return)
				if (nonNumberEnteredKolli)
				{
					// Stop the character from being entered into the control since it is non-numerical.
					e.Handled = true;        
				}
		}

		/// <summary>
		/// Uses the same filtering rules as the label count field.
		/// </summary>
		private void edAnzahlKolli_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			nonNumberEnteredKolli = false;

			// Determine whether the keystroke is a number from the top of the keyboard.
			if (e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9)
			{
				// Determine whether the keystroke is a number from the keypad.
				if (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9)
				{
					// Determine whether the keystroke is a backspace.
					if (e.KeyCode != Keys.Back)
					{
						nonNumberEnteredKolli = true;
					}
				}
			}

			// A digit key with shift enters a symbol, not a number.
			if (e.Shift) nonNumberEnteredKolli = true;
		}

		/// <summary>
		/// Puts the cursor in the label count field, the first value the user usually changes.
		/// </summary>
		private void fAdressetikettedrucken_Load(object sender, System.EventArgs e)
		{
			edAnzahlEtiketten.Focus();
		}

		/// <summary>
		/// Befreit die von der Komponente gehaltenen Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit dispose, not when finalizing.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();		
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.btDrucken = new System.Windows.Forms.Button();
			this.btClose = new System.Windows.Forms.Button();
			this.edAnzahlEtiketten = new System.Windows.Forms.TextBox();
			this.laAnzahlEtiketten = new System.Windows.Forms.Label();
			this.btUp = new System.Windows.Forms.Button();
			this.laInfo = new System.Windows.Forms.TextBox();
			this.edAnzahlKolli = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.edGewicht = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btColli = new System.Windows.Forms.Button();
			this.Grid = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.cFakschabkode = new System.Windows.Forms.DataGridTextBoxColumn();
			this.cFakschabbeschr = new System.Windows.Forms.DataGridTextBoxColumn();
			this.label4 = new System.Windows.Forms.Label();
			this.cbVerpackungsart = new System.Windows.Forms.ComboBox();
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
			this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btClose.Location = new System.Drawing.Point(118, 384);
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(517, 39);
			this.btClose.TabIndex = 19;
			this.btClose.Text = "Salva";
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// edAnzahlEtiketten
			// 
			this.edAnzahlEtiketten.AcceptsReturn = true;
			this.edAnzahlEtiketten.Location = new System.Drawing.Point(132, 3);
			this.edAnzahlEtiketten.Name = "edAnzahlEtiketten";
			this.edAnzahlEtiketten.Size = new System.Drawing.Size(48, 23);
			this.edAnzahlEtiketten.TabIndex = 0;
			this.edAnzahlEtiketten.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edAnzahlEtiketten_KeyDown);
			this.edAnzahlEtiketten.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edAnzahlEtiketten_KeyPress);
			// 
			// laAnzahlEtiketten
			// 
			this.laAnzahlEtiketten.Location = new System.Drawing.Point(5, 6);
			this.laAnzahlEtiketten.Name = "laAnzahlEtiketten";
			this.laAnzahlEtiketten.Size = new System.Drawing.Size(121, 18);
			this.laAnzahlEtiketten.Text = "Numero etichette";
			// 
			// btUp
			// 
			this.btUp.Location = new System.Drawing.Point(184, 3);
			this.btUp.Name = "btUp";
			this.btUp.Size = new System.Drawing.Size(51, 23);
			this.btUp.TabIndex = 24;
			this.btUp.Text = "+";
			this.btUp.Click += new System.EventHandler(this.btUp_Click);
			// 
			// laInfo
			// 
			this.laInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.laInfo.BackColor = System.Drawing.SystemColors.Info;
			this.laInfo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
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
			this.edAnzahlKolli.Location = new System.Drawing.Point(132, 29);
			this.edAnzahlKolli.Name = "edAnzahlKolli";
			this.edAnzahlKolli.Size = new System.Drawing.Size(48, 23);
			this.edAnzahlKolli.TabIndex = 1;
			this.edAnzahlKolli.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edAnzahlKolli_KeyDown);
			this.edAnzahlKolli.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edAnzahlKolli_KeyPress);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(5, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(121, 18);
			this.label2.Text = "Numero colli";
			// 
			// edGewicht
			// 
			this.edGewicht.AcceptsReturn = true;
			this.edGewicht.Location = new System.Drawing.Point(132, 56);
			this.edGewicht.Name = "edGewicht";
			this.edGewicht.Size = new System.Drawing.Size(103, 23);
			this.edGewicht.TabIndex = 2;
			this.edGewicht.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edGewicht_KeyDown);
			this.edGewicht.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edGewicht_KeyPress);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(5, 59);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(121, 18);
			this.label3.Text = "Peso";
			// 
			// btColli
			// 
			this.btColli.Location = new System.Drawing.Point(184, 29);
			this.btColli.Name = "btColli";
			this.btColli.Size = new System.Drawing.Size(51, 23);
			this.btColli.TabIndex = 76;
			this.btColli.Text = "+";
			this.btColli.Click += new System.EventHandler(this.btColli_Click);
			// 
			// Grid
			// 
			this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.Grid.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.Grid.Location = new System.Drawing.Point(5, 85);
			this.Grid.Name = "Grid";
			this.Grid.Size = new System.Drawing.Size(630, 264);
			this.Grid.TabIndex = 80;
			this.Grid.TableStyles.Add(this.dataGridTableStyle1);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.GridColumnStyles.Add(this.cFakschabkode);
			this.dataGridTableStyle1.GridColumnStyles.Add(this.cFakschabbeschr);
			this.dataGridTableStyle1.MappingName = "Fakturierschablone[]";
			// 
			// cFakschabkode
			// 
			this.cFakschabkode.Format = "";
			this.cFakschabkode.FormatInfo = null;
			this.cFakschabkode.HeaderText = "Codice";
			this.cFakschabkode.MappingName = "Fakschabkode";
			// 
			// cFakschabbeschr
			// 
			this.cFakschabbeschr.Format = "";
			this.cFakschabbeschr.FormatInfo = null;
			this.cFakschabbeschr.HeaderText = "Registro nuovo documento";
			this.cFakschabbeschr.MappingName = "Fakschabbeschreibung_it";
			this.cFakschabbeschr.Width = 200;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.Location = new System.Drawing.Point(5, 358);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(84, 18);
			this.label4.Text = "Tipo imb.";
			// 
			// cbVerpackungsart
			// 
			this.cbVerpackungsart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbVerpackungsart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVerpackungsart.Location = new System.Drawing.Point(73, 356);
			this.cbVerpackungsart.Name = "cbVerpackungsart";
			this.cbVerpackungsart.Size = new System.Drawing.Size(562, 23);
			this.cbVerpackungsart.TabIndex = 87;
			// 
			// fAdressetikettedrucken
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.cbVerpackungsart);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.btColli);
			this.Controls.Add(this.edGewicht);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.edAnzahlKolli);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.laInfo);
			this.Controls.Add(this.btUp);
			this.Controls.Add(this.edAnzahlEtiketten);
			this.Controls.Add(this.laAnzahlEtiketten);
			this.Controls.Add(this.btDrucken);
			this.Controls.Add(this.btClose);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fAdressetikettedrucken";
			this.Text = "Stampa etichette e creare doc.";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.fAdressetikettedrucken_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
