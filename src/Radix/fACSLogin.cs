/*
 * Shows a login dialog with user name, password and, optionally, a language choice, and signs the
 * user in through the user service. InitForm fills the captions from ACSText and the fields from
 * Common.Settings, both when the form opens and again after the configuration form closes.
 * Anmelden runs the login. On success it writes the user, the returned user context and, if
 * enabled, the language back to Common.Settings, saves them, and closes the dialog with OK. The
 * Exit button closes it with Cancel.
 */
using System;
using System.Windows.Forms;
using PocketRalbeToPDA;

namespace Pocket.RALNONO.Radix
{
    public class fACSLogin : Form
    {
        /// <summary>
        /// Optional form for settings: when it is null the configuration button is disabled and its
        /// handler does nothing.
        /// </summary>
        private Form oConfigForm;
        /// <summary>
        /// Controls whether the language row is visible and whether a successful login overwrites
        /// the stored language.
        /// </summary>
        private bool bShowLanguage;

        private Label laVersion;
        private Label laBenutzer;
        private TextBox edBenutzer;
        private Label laPasswort;
        private TextBox edPasswort;
        private Label laSprache;
        private ComboBox cbSprache;
        private Button btOK;
        private Button btConfig;
        private Button btClose;
        private TextBox laInfo;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because it creates every control that the following
        /// lines and InitForm set.
        /// </summary>
        public fACSLogin(Form inConfigForm, string inVersion, bool inShowLanguage)
        {
            InitializeComponent();
            oConfigForm = inConfigForm;
            bShowLanguage = inShowLanguage;
            laVersion.Text = "V: " + inVersion;
            laSprache.Visible = bShowLanguage;
            cbSprache.Visible = bShowLanguage;
            btConfig.Enabled = oConfigForm != null;
            InitForm();
        }

        /// <summary>
        /// Falls back to "IT" when there are no settings or the stored language is empty; for
        /// example, a Language of "" gives "IT".
        /// </summary>
        private string GetSprache()
        {
            if (Common.Settings == null || string.IsNullOrEmpty(Common.Settings.Language)) return "IT";
            return Common.Settings.Language;
        }

        private void InitForm()
        {
            // Initialization is called only while ACSText.User is empty; once it holds text, the
            // captions already loaded are reused.
            if (string.IsNullOrEmpty(ACSText.User)) new ACSText().Initialization(GetSprache());
            Text = "Login";
            laBenutzer.Text = ACSText.User;
            laPasswort.Text = "Password";
            laSprache.Text = ACSText.Language;
            btOK.Text = ACSText.Confirm;
            btConfig.Text = ACSText.Configuration;
            btClose.Text = ACSText.Exit;
            if (Common.Settings != null)
            {
                edBenutzer.Text = Common.Settings.User;
                // IndexOf gives -1 for a language that is not in the list, and Math.Max turns that
                // into 0, the empty entry: "DE" selects 1, an unknown code selects 0.
                cbSprache.SelectedIndex = Math.Max(0, cbSprache.Items.IndexOf(Common.Settings.Language ?? ""));
            }
            edPasswort.Text = "";
            laInfo.Text = "";
            // Focus goes to the user box when it is empty, otherwise straight to the password.
            if (string.IsNullOrEmpty(edBenutzer.Text)) ActiveControl = edBenutzer;
            else ActiveControl = edPasswort;
        }

        private void edBenutzer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Marking Enter as handled keeps the text box from processing the key itself.
                e.Handled = true;
                edPasswort.Focus();
            }
        }

        private void edPasswort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                Anmelden();
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            Anmelden();
        }

        private void Anmelden()
        {
            if (Common.Settings == null)
            {
                // Without settings there is nowhere to store the login, so only a hint is shown.
                laInfo.Text = ACSText.Configuration;
                return;
            }
            // A user name made only of spaces counts as empty; the trimmed name is what gets sent
            // and stored, while the password is sent as typed.
            if (string.IsNullOrEmpty(edBenutzer.Text.Trim()))
            {
                laInfo.Text = ACSText.User;
                edBenutzer.Focus();
                return;
            }

            string sBenutzer = edBenutzer.Text.Trim();
            string sPasswort = edPasswort.Text;
            BenutzerNS.UserContext oUserContext = null;
            Cursor.Current = Cursors.WaitCursor;
            // The out parameter is assigned inside the lambda to the captured local, so both the
            // result flag and a non-null context are checked afterwards.
            BenutzerNS.ServiceResult oResult = BenutzerProxy.Try(q => q.Login(sBenutzer, sPasswort, out oUserContext));
            Cursor.Current = Cursors.Default;
            if (!oResult.ResultOK || oUserContext == null)
            {
                laInfo.Text = Common.GetErrorFromServiceResult(oResult, GetSprache());
                edPasswort.Text = "";
                edPasswort.Focus();
                return;
            }

            Common.Settings.User = sBenutzer;
            Common.Settings.oUserContext = oUserContext;
            // Index 0 is the empty entry and is stored as "", so GetSprache later falls back to
            // "IT".
            if (bShowLanguage) Common.Settings.Language = cbSprache.SelectedIndex > 0 ? cbSprache.Text : "";
            Common.Settings.SaveSettings();
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        private void btConfig_Click(object sender, EventArgs e)
        {
            if (oConfigForm == null) return;
            oConfigForm.ShowDialog();
            // Reloads the captions and fields, since the configuration form may have changed the
            // settings; this also clears the password.
            InitForm();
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

        /// <summary>
        /// The language items are "", "DE" and "IT" in that order, and InitForm and Anmelden rely
        /// on index 0 being the empty entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.laVersion = new Label();
            this.laBenutzer = new Label();
            this.edBenutzer = new TextBox();
            this.laPasswort = new Label();
            this.edPasswort = new TextBox();
            this.laSprache = new Label();
            this.cbSprache = new ComboBox();
            this.btOK = new Button();
            this.btConfig = new Button();
            this.btClose = new Button();
            this.laInfo = new TextBox();
            this.SuspendLayout();
            // 
            // laBenutzer
            // 
            this.laBenutzer.Location = new System.Drawing.Point(9, 6);
            this.laBenutzer.Name = "laBenutzer";
            this.laBenutzer.Size = new System.Drawing.Size(90, 18);
            this.laBenutzer.Text = "Utente";
            // 
            // edBenutzer
            // 
            this.edBenutzer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edBenutzer.Location = new System.Drawing.Point(105, 3);
            this.edBenutzer.Name = "edBenutzer";
            this.edBenutzer.Size = new System.Drawing.Size(530, 23);
            this.edBenutzer.TabIndex = 0;
            this.edBenutzer.KeyPress += new KeyPressEventHandler(this.edBenutzer_KeyPress);
            // 
            // laPasswort
            // 
            this.laPasswort.Location = new System.Drawing.Point(9, 35);
            this.laPasswort.Name = "laPasswort";
            this.laPasswort.Size = new System.Drawing.Size(90, 18);
            this.laPasswort.Text = "Password";
            // 
            // edPasswort
            // 
            this.edPasswort.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edPasswort.Location = new System.Drawing.Point(105, 32);
            this.edPasswort.Name = "edPasswort";
            this.edPasswort.PasswordChar = '*';
            this.edPasswort.Size = new System.Drawing.Size(530, 23);
            this.edPasswort.TabIndex = 1;
            this.edPasswort.KeyPress += new KeyPressEventHandler(this.edPasswort_KeyPress);
            // 
            // laSprache
            // 
            this.laSprache.Location = new System.Drawing.Point(9, 64);
            this.laSprache.Name = "laSprache";
            this.laSprache.Size = new System.Drawing.Size(90, 18);
            this.laSprache.Text = "Lingua";
            // 
            // cbSprache
            // 
            this.cbSprache.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSprache.Items.AddRange(new object[] { "", "DE", "IT" });
            this.cbSprache.Location = new System.Drawing.Point(105, 61);
            this.cbSprache.Name = "cbSprache";
            this.cbSprache.Size = new System.Drawing.Size(100, 23);
            this.cbSprache.TabIndex = 2;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(9, 93);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(200, 46);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "Conferma";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            // 
            // btConfig
            // 
            this.btConfig.Location = new System.Drawing.Point(215, 93);
            this.btConfig.Name = "btConfig";
            this.btConfig.Size = new System.Drawing.Size(200, 46);
            this.btConfig.TabIndex = 4;
            this.btConfig.Text = "Configurazione";
            this.btConfig.Click += new EventHandler(this.btConfig_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btClose.Location = new System.Drawing.Point(421, 93);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(214, 46);
            this.btClose.TabIndex = 5;
            this.btClose.Text = "Esci";
            this.btClose.Click += new EventHandler(this.btClose_Click);
            // 
            // laInfo
            // 
            this.laInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.laInfo.BackColor = System.Drawing.SystemColors.Info;
            this.laInfo.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.laInfo.Location = new System.Drawing.Point(9, 145);
            this.laInfo.Multiline = true;
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new System.Drawing.Size(626, 60);
            this.laInfo.TabIndex = 6;
            this.laInfo.TabStop = false;
            // 
            // laVersion
            // 
            this.laVersion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.laVersion.Location = new System.Drawing.Point(9, 211);
            this.laVersion.Name = "laVersion";
            this.laVersion.Size = new System.Drawing.Size(626, 18);
            // 
            // fACSLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.laVersion);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btConfig);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.cbSprache);
            this.Controls.Add(this.laSprache);
            this.Controls.Add(this.edPasswort);
            this.Controls.Add(this.laPasswort);
            this.Controls.Add(this.edBenutzer);
            this.Controls.Add(this.laBenutzer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fACSLogin";
            this.Text = "Login";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
