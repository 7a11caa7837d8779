/*
 * Edits the device settings shared through PocketRalbeToTechnik.Settings. The constructor loads
 * those settings if none are loaded yet, initializes the text tables when they are still empty,
 * and fills the controls. Saving validates the input, writes the settings, reloads them, carries
 * the current login over and rebuilds the texts in the chosen language. The caller learns the
 * outcome only from DialogResult: OK after a save, Cancel on close. Input errors appear in the
 * read-only laInfo box, and the focus moves to the field at fault.
 */
using System;
using System.Windows.Forms;

using Pocket.RALNONO.Radix;

namespace PocketRalbeToPDA
{
    public class fConfig : Form
    {
        private Label laWebService;
        private TextBox edWebService;
        private Label laTimeout;
        private TextBox edTimeout;
        private Label laWSUsername;
        private TextBox edWSUsername;
        private Label laWSPassword;
        private TextBox edWSPassword;
        private Label laUser;
        private TextBox edUser;
        private Label laLanguage;
        private ComboBox cbLanguage;
        private Label laDruckernummer;
        private TextBox edDruckernummer;
        private Label laArtikelscan;
        private ComboBox cbArtikelscan;
        private CheckBox chkAnzeigenSollmenge;
        private Button btSave;
        private Button btClose;
        private TextBox laInfo;
        private System.ComponentModel.IContainer components = null;

        public fConfig()
        {
            InitializeComponent();
            if (PocketRalbeToTechnik.Settings == null)
                PocketRalbeToTechnik.Settings = Common.LoadSettings<PocketRalbeToTechnikSettings>("PocketRalbeToTechnik");
            // An empty ACSText.Close means the text tables are not filled yet. They must be
            // initialized before the captions below are assigned, or the labels would get empty
            // texts.
            if (string.IsNullOrEmpty(ACSText.Close)) new PocketRalbeToTechnikText().Initialization(GetSprache());

            Text = ACSText.Configuration;
            laUser.Text = ACSText.User;
            laLanguage.Text = ACSText.Language;
            laDruckernummer.Text = PocketRalbeToTechnikText.Drucker;
            laArtikelscan.Text = PocketRalbeToTechnikText.ScanArtDesArtikels;
            chkAnzeigenSollmenge.Text = PocketRalbeToTechnikText.AnzeigenInventarSollmenge;
            btSave.Text = PocketRalbeToTechnikText.Save;
            btClose.Text = ACSText.Close;

            // The item position is cast to and from Artikelscanart, so the order Standard,
            // customer code, article code only must match the enum values 0, 1 and 2.
            cbArtikelscan.Items.Clear();
            cbArtikelscan.Items.Add("Standard");
            cbArtikelscan.Items.Add(PocketRalbeToTechnikText.KundenArtkodeVar);
            cbArtikelscan.Items.Add(PocketRalbeToTechnikText.NurArtkode);

            PocketRalbeToTechnikSettings oSettings = PocketRalbeToTechnik.Settings;
            edWebService.Text = oSettings.WebService;
            // A stored timeout of zero or less is shown as 100000, so the field never offers a
            // value that Save would reject.
            edTimeout.Text = (oSettings.Timeout > 0 ? oSettings.Timeout : 100000).ToString();
            edWSUsername.Text = oSettings.WSUsername;
            edWSPassword.Text = oSettings.WSPassword;
            edUser.Text = oSettings.User;
            cbLanguage.SelectedIndex = PocketRalbeToTechnikText.SetLanguageIndex(oSettings.Language);
            edDruckernummer.Text = oSettings.Druckernummer.ToString();
            cbArtikelscan.SelectedIndex = (int)oSettings.artArtikelscan;
            chkAnzeigenSollmenge.Checked = oSettings.anzeigenSollmenge;
            laInfo.Text = "";
            ActiveControl = edWebService;
        }

        /// <summary>
        /// The language is chosen in this order: the saved setting first, then the logged-in user's
        /// SprID with spaces trimmed, and "IT" when neither is set.
        /// </summary>
        private static string GetSprache()
        {
            if (PocketRalbeToTechnik.Settings != null && !string.IsNullOrEmpty(PocketRalbeToTechnik.Settings.Language))
                return PocketRalbeToTechnik.Settings.Language;
            if (fMain.oBenutzer != null && !string.IsNullOrEmpty(fMain.oBenutzer.SprID))
                return fMain.oBenutzer.SprID.Trim();
            return "IT";
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            int iTimeout;
            short iDruckernummer;
            // Trailing slashes are stripped, so an address typed with or without a final "/" is
            // stored the same way. Input of only spaces or slashes ends up empty and is rejected
            // below.
            string sWebService = edWebService.Text.Trim().TrimEnd('/');
            if (sWebService == "")
            {
                laInfo.Text = PocketRalbeToTechnikText.CompleteAllFields + ": WebService";
                edWebService.Focus();
                return;
            }
            // The timeout must parse as a positive int. Inputs such as "0", "-5" or "abc" stop the
            // save here.
            if (!int.TryParse(edTimeout.Text.Trim(), out iTimeout) || iTimeout <= 0)
            {
                laInfo.Text = ACSText.ErrorMessage + ": " + laTimeout.Text;
                edTimeout.Focus();
                return;
            }
            // An empty printer field is stored as 0. Any other input must fit a short, -32768 to
            // 32767, so "40000" is rejected.
            if (edDruckernummer.Text.Trim() == "") iDruckernummer = 0;
            else if (!short.TryParse(edDruckernummer.Text.Trim(), out iDruckernummer))
            {
                laInfo.Text = ACSText.ErrorMessage + ": " + laDruckernummer.Text;
                edDruckernummer.Focus();
                return;
            }

            PocketRalbeToTechnikSettings oSettings = PocketRalbeToTechnik.Settings
                ?? Common.LoadSettings<PocketRalbeToTechnikSettings>("PocketRalbeToTechnik");
            oSettings.WebService = sWebService;
            oSettings.Timeout = iTimeout;
            oSettings.WSUsername = edWSUsername.Text.Trim();
            // The password is not trimmed, so leading and trailing spaces remain part of it.
            oSettings.WSPassword = edWSPassword.Text;
            oSettings.User = edUser.Text.Trim();
            // A SelectedIndex of -1, meaning nothing is chosen, is mapped to index 0.
            oSettings.Language = PocketRalbeToTechnikText.SetLanguageConfig(cbLanguage.SelectedIndex < 0 ? 0 : cbLanguage.SelectedIndex);
            oSettings.Druckernummer = iDruckernummer;
            // Math.Max turns an unselected combo box (-1) into the first scan mode, 0.
            oSettings.artArtikelscan = (PocketRalbeToTechnikSettings.Artikelscanart)Math.Max(0, cbArtikelscan.SelectedIndex);
            oSettings.anzeigenSollmenge = chkAnzeigenSollmenge.Checked;
            oSettings.SaveSettings();

            // read back what was written; the login of this run stays valid
            Pocket.RALNONO.Radix.BenutzerNS.UserContext oUserContext = oSettings.oUserContext;
            PocketRalbeToTechnik.Settings = Common.LoadSettings<PocketRalbeToTechnikSettings>("PocketRalbeToTechnik");
            PocketRalbeToTechnik.Settings.oUserContext = oUserContext;

            // The texts are rebuilt after the reload, so GetSprache reads the newly saved language
            // and forms opened later use it.
            new PocketRalbeToTechnikText().Initialization(GetSprache());
            // Setting DialogResult closes the dialog shown with ShowDialog. The caller sees OK
            // only after a save that passed validation.
            DialogResult = DialogResult.OK;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.laWebService = new Label();
            this.edWebService = new TextBox();
            this.laTimeout = new Label();
            this.edTimeout = new TextBox();
            this.laWSUsername = new Label();
            this.edWSUsername = new TextBox();
            this.laWSPassword = new Label();
            this.edWSPassword = new TextBox();
            this.laUser = new Label();
            this.edUser = new TextBox();
            this.laLanguage = new Label();
            this.cbLanguage = new ComboBox();
            this.laDruckernummer = new Label();
            this.edDruckernummer = new TextBox();
            this.laArtikelscan = new Label();
            this.cbArtikelscan = new ComboBox();
            this.chkAnzeigenSollmenge = new CheckBox();
            this.btSave = new Button();
            this.btClose = new Button();
            this.laInfo = new TextBox();
            this.SuspendLayout();
            // 
            // laWebService
            // 
            this.laWebService.Location = new System.Drawing.Point(5, 6);
            this.laWebService.Name = "laWebService";
            this.laWebService.Size = new System.Drawing.Size(150, 18);
            this.laWebService.Text = "WebService";
            // 
            // edWebService
            // 
            this.edWebService.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edWebService.Location = new System.Drawing.Point(160, 3);
            this.edWebService.Name = "edWebService";
            this.edWebService.Size = new System.Drawing.Size(475, 23);
            this.edWebService.TabIndex = 0;
            // 
            // laTimeout
            // 
            this.laTimeout.Location = new System.Drawing.Point(5, 35);
            this.laTimeout.Name = "laTimeout";
            this.laTimeout.Size = new System.Drawing.Size(150, 18);
            this.laTimeout.Text = "Timeout (ms)";
            // 
            // edTimeout
            // 
            this.edTimeout.Location = new System.Drawing.Point(160, 32);
            this.edTimeout.Name = "edTimeout";
            this.edTimeout.Size = new System.Drawing.Size(120, 23);
            this.edTimeout.TabIndex = 1;
            // 
            // laWSUsername
            // 
            this.laWSUsername.Location = new System.Drawing.Point(5, 64);
            this.laWSUsername.Name = "laWSUsername";
            this.laWSUsername.Size = new System.Drawing.Size(150, 18);
            this.laWSUsername.Text = "WS Username";
            // 
            // edWSUsername
            // 
            this.edWSUsername.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edWSUsername.Location = new System.Drawing.Point(160, 61);
            this.edWSUsername.Name = "edWSUsername";
            this.edWSUsername.Size = new System.Drawing.Size(475, 23);
            this.edWSUsername.TabIndex = 2;
            // 
            // laWSPassword
            // 
            this.laWSPassword.Location = new System.Drawing.Point(5, 93);
            this.laWSPassword.Name = "laWSPassword";
            this.laWSPassword.Size = new System.Drawing.Size(150, 18);
            this.laWSPassword.Text = "WS Password";
            // 
            // edWSPassword
            // 
            this.edWSPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edWSPassword.Location = new System.Drawing.Point(160, 90);
            this.edWSPassword.Name = "edWSPassword";
            this.edWSPassword.PasswordChar = '*';
            this.edWSPassword.Size = new System.Drawing.Size(475, 23);
            this.edWSPassword.TabIndex = 3;
            // 
            // laUser
            // 
            this.laUser.Location = new System.Drawing.Point(5, 122);
            this.laUser.Name = "laUser";
            this.laUser.Size = new System.Drawing.Size(150, 18);
            this.laUser.Text = "Utente";
            // 
            // edUser
            // 
            this.edUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edUser.Location = new System.Drawing.Point(160, 119);
            this.edUser.Name = "edUser";
            this.edUser.Size = new System.Drawing.Size(475, 23);
            this.edUser.TabIndex = 4;
            // 
            // laLanguage
            // 
            this.laLanguage.Location = new System.Drawing.Point(5, 151);
            this.laLanguage.Name = "laLanguage";
            this.laLanguage.Size = new System.Drawing.Size(150, 18);
            this.laLanguage.Text = "Lingua";
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLanguage.Items.AddRange(new object[] { "", "DE", "IT" });
            this.cbLanguage.Location = new System.Drawing.Point(160, 148);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(120, 23);
            this.cbLanguage.TabIndex = 5;
            // 
            // laDruckernummer
            // 
            this.laDruckernummer.Location = new System.Drawing.Point(5, 180);
            this.laDruckernummer.Name = "laDruckernummer";
            this.laDruckernummer.Size = new System.Drawing.Size(150, 18);
            this.laDruckernummer.Text = "Stampante";
            // 
            // edDruckernummer
            // 
            this.edDruckernummer.Location = new System.Drawing.Point(160, 177);
            this.edDruckernummer.Name = "edDruckernummer";
            this.edDruckernummer.Size = new System.Drawing.Size(120, 23);
            this.edDruckernummer.TabIndex = 6;
            // 
            // laArtikelscan
            // 
            this.laArtikelscan.Location = new System.Drawing.Point(5, 209);
            this.laArtikelscan.Name = "laArtikelscan";
            this.laArtikelscan.Size = new System.Drawing.Size(150, 18);
            this.laArtikelscan.Text = "Modalità scan articolo";
            // 
            // cbArtikelscan
            // 
            this.cbArtikelscan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbArtikelscan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbArtikelscan.Location = new System.Drawing.Point(160, 206);
            this.cbArtikelscan.Name = "cbArtikelscan";
            this.cbArtikelscan.Size = new System.Drawing.Size(475, 23);
            this.cbArtikelscan.TabIndex = 7;
            // 
            // chkAnzeigenSollmenge
            // 
            this.chkAnzeigenSollmenge.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.chkAnzeigenSollmenge.Location = new System.Drawing.Point(160, 235);
            this.chkAnzeigenSollmenge.Name = "chkAnzeigenSollmenge";
            this.chkAnzeigenSollmenge.Size = new System.Drawing.Size(475, 23);
            this.chkAnzeigenSollmenge.TabIndex = 8;
            this.chkAnzeigenSollmenge.Text = "Inventario: mostra quan.";
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(5, 264);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(200, 46);
            this.btSave.TabIndex = 9;
            this.btSave.Text = "Salva";
            this.btSave.Click += new EventHandler(this.btSave_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btClose.Location = new System.Drawing.Point(211, 264);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(424, 46);
            this.btClose.TabIndex = 10;
            this.btClose.Text = "Chiudi";
            this.btClose.Click += new EventHandler(this.btClose_Click);
            // 
            // laInfo
            // 
            this.laInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.laInfo.BackColor = System.Drawing.SystemColors.Info;
            this.laInfo.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.laInfo.Location = new System.Drawing.Point(5, 316);
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new System.Drawing.Size(630, 23);
            this.laInfo.TabIndex = 11;
            this.laInfo.TabStop = false;
            // 
            // fConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.chkAnzeigenSollmenge);
            this.Controls.Add(this.cbArtikelscan);
            this.Controls.Add(this.laArtikelscan);
            this.Controls.Add(this.edDruckernummer);
            this.Controls.Add(this.laDruckernummer);
            this.Controls.Add(this.cbLanguage);
            this.Controls.Add(this.laLanguage);
            this.Controls.Add(this.edUser);
            this.Controls.Add(this.laUser);
            this.Controls.Add(this.edWSPassword);
            this.Controls.Add(this.laWSPassword);
            this.Controls.Add(this.edWSUsername);
            this.Controls.Add(this.laWSUsername);
            this.Controls.Add(this.edTimeout);
            this.Controls.Add(this.laTimeout);
            this.Controls.Add(this.edWebService);
            this.Controls.Add(this.laWebService);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fConfig";
            this.Text = "Configurazione";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
