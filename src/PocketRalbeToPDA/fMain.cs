/*
 * Runs the main menu form. On load it sets the web request certificate policy and loads the
 * settings. It forces the config dialog if no web service is set, then shows the login dialog.
 * Next it fetches the logged-in user's record into the shared oBenutzer and retries through the
 * config dialog until that succeeds. Finally it chooses the language and relabels the buttons.
 * Each menu button opens its sub-form modally. The config button reapplies the static texts
 * afterwards, because they may have changed while that dialog was open.
 */
using System;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Data.SqlTypes;

using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.LagerNS;
using Pocket.RALNONO.Radix.StammdatenNS;
using Pocket.RALNONO.Radix.VerkaufNS;
using Pocket.RALNONO.Radix.BenutzerNS;

namespace PocketRalbeToPDA
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Static and shared with the sub-forms. It is null until GetBenutzer succeeds during load,
        /// and the commissioning button hands it to its form.
        /// </summary>
        public static Benutzer oBenutzer = null;

        public fMain()
        {
            InitializeComponent();
        }

        private void fMain_Load(object sender, EventArgs e)
        {
            // Installed before any service call, so certificate checks on web requests in this
            // process go through TrustAllCertificatePolicy.
            ServicePointManager.CertificatePolicy = new TrustAllCertificatePolicy();
            oBenutzer = null;
            // The settings are loaded under the "PocketRalbeToTechnik" key before anything reads
            // WebService, User or Language from them.
            PocketRalbeToTechnik.Settings = Common.LoadSettings<PocketRalbeToTechnikSettings>("PocketRalbeToTechnik");
            // With no service address the server can't be reached. The config dialog must be
            // confirmed with OK, and cancelling ends the application.
            if (string.IsNullOrEmpty(PocketRalbeToTechnik.Settings.WebService)) {
                fConfig oFormConfig = new fConfig();
                if (oFormConfig.ShowDialog() != DialogResult.OK)
                {
                    Application.Exit();
                    return;
                }
            }
            
            string Error = "";
            string ErrorDetails = "";
            string sVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // The login dialog gets its own fConfig instance. The app exits if the dialog isn't
            // confirmed, and also if no user context exists afterwards even when OK was returned.
            fACSLogin oform = new fACSLogin(new fConfig(), sVersion, false);
            if (oform.ShowDialog() != DialogResult.OK) { Application.Exit(); return; }
            if(PocketRalbeToTechnik.Settings.oUserContext == null) { Application.Exit(); return; }

            laInfo.Text = "V: " + sVersion;

            Error = "";
            ErrorDetails = "";
            oBenutzer = null;
            try
            {
                // GetBenutzer fills oBenutzer through its out parameter. On failure the loop shows
                // the server's error, opens the config dialog and retries, so wrong server
                // settings can be corrected without a restart. Only cancelling the dialog leaves
                // the loop, by exiting.
                Pocket.RALNONO.Radix.BenutzerNS.ServiceResult svrGB = BenutzerProxy.Try(q => q.GetBenutzer(PocketRalbeToTechnik.Settings.User, out oBenutzer));
                while (!svrGB.ResultOK)
                {
                    MessageBox.Show(Common.GetErrorFromServiceResult(svrGB, PocketRalbeToTechnik.getSprache()));
                    fConfig oFormConfig = new fConfig();
                    if (oFormConfig.ShowDialog() != DialogResult.OK)
                    {
                        Application.Exit();
                        return;
                    }
                    svrGB = BenutzerProxy.Try(q => q.GetBenutzer(PocketRalbeToTechnik.Settings.User, out oBenutzer));
                }
                laInfo.Text = string.Format("{0} - {1}", laInfo.Text, oBenutzer.Name);
            }
            catch (Exception ex)
            {
                Error = PocketRalbeToTechnikText.InternalError;
                ErrorDetails = ex.Message;
            }

            if (Error != "")
            {
                fError oForm = new fError(Error, ErrorDetails, ACSText.ErrorMessage);
                oForm.ShowDialog();
                Application.Exit();
            }
            else
            {
                PocketRalbeToTechnikText oText = new PocketRalbeToTechnikText();
                // A saved language wins. If none is saved, the user's SprID is trimmed, used and
                // kept in the in-memory settings, so an SprID of "IT " selects the Italian texts.
                if (string.IsNullOrEmpty(PocketRalbeToTechnik.Settings.Language))
                {
                    oText.Initialization(oBenutzer.SprID.Trim());
                    PocketRalbeToTechnik.Settings.Language = oBenutzer.SprID.Trim();
                }
                else oText.Initialization(PocketRalbeToTechnik.Settings.Language);
                
                // The labels are assigned only after Initialization, because they read the static
                // text fields it fills.
                this.Text = ACSText.Menu;
                btZuordnungPaletteArtikel.Text = PocketRalbeToTechnikText.AssignmentPalletArticle;
                btUmbuchenWareneingang.Text = PocketRalbeToTechnikText.TransferIncomingMerchandisePallet;
                btUmbuchenWareneingangArtikel.Text = PocketRalbeToTechnikText.TransferIncomingMerchandiseArticle;
                btKommissionierung.Text = PocketRalbeToTechnikText.Consignment;
                btUmbuchen.Text = PocketRalbeToTechnikText.Transfer;
                btWeitereFunktionen.Text = PocketRalbeToTechnikText.AdditionalPrograms;
                btClose.Text = ACSText.Close;
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        public class TrustAllCertificatePolicy : ICertificatePolicy
        {
            /// <summary>
            /// A certificate is accepted only when the problem code passed in is zero. Any non-zero
            /// code rejects it.
            /// </summary>
            public bool CheckValidationResult(ServicePoint sp, X509Certificate cert, WebRequest req, int problem)
            {
                return problem == 0;
            }
        }

        private void btZuordnungPaletteArtikel_Click(object sender, EventArgs e)
        {
            fZuordnungArtikelPalette oForm = new fZuordnungArtikelPalette();
            oForm.ShowDialog();
        }

        private void btUmbuchenWareneingang_Click(object sender, EventArgs e)
        {
            fUmbuchungWareneingangPalette oForm = new fUmbuchungWareneingangPalette(1);
            oForm.ShowDialog();
        }

        private void btKommissionierung_Click(object sender, EventArgs e)
        {
            fKommissionierung oForm = new fKommissionierung();
            // Passes the shared user record fetched during load.
            oForm.oBenutzer = oBenutzer;
            oForm.ShowDialog();
        }
        
        private void btUmbuchen_Click(object sender, EventArgs e)
        {
            fMainUmbuchen oForm = new fMainUmbuchen();
            oForm.ShowDialog();
        }

        private void btWeitereFunktionen_Click(object sender, EventArgs e)
        {
            fMainFunktionen oForm = new fMainFunktionen();
            oForm.ShowDialog();
        }

        private void btUmbuchenWareneingangArtikel_Click(object sender, EventArgs e)
        {
            fUmbuchenWareneingangArtikel oForm = new fUmbuchenWareneingangArtikel();
            oForm.ShowDialog();
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            fConfig oFormConfig = new fConfig();
            // The dialog result is ignored. The labels below are always re-read from the static
            // text fields, so texts changed while the dialog was open show up here.
            oFormConfig.ShowDialog();

            // The label falls back to the version alone when no user record is loaded.
            if (oBenutzer != null)
                laInfo.Text = string.Format("V: {0} - {1}", Assembly.GetExecutingAssembly().GetName().Version.ToString(), oBenutzer.Name);
            else laInfo.Text = "V: " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = ACSText.Menu;

            btZuordnungPaletteArtikel.Text = PocketRalbeToTechnikText.AssignmentPalletArticle;
            btUmbuchenWareneingang.Text = PocketRalbeToTechnikText.TransferIncomingMerchandisePallet;
            btUmbuchenWareneingangArtikel.Text = PocketRalbeToTechnikText.TransferIncomingMerchandiseArticle;
            btKommissionierung.Text = PocketRalbeToTechnikText.Consignment;
            btUmbuchen.Text = PocketRalbeToTechnikText.Transfer;
            btWeitereFunktionen.Text = PocketRalbeToTechnikText.AdditionalPrograms;
            btClose.Text = ACSText.Close;
        }
    }
}
