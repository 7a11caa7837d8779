/*
 * Tests start-up and shared plumbing: saving the configuration form and reading it back through
 * Common.LoadSettings and ACS.Config, the first-start sequence of fMain, login success and
 * failure, and proxy calls with no server. They also cover how an error text is chosen from a
 * ServiceResult and the three scan modes of GetArtikelFromScan. Tests that use Umgebung(null) then
 * log in through an fACSLogin driven by Dialoge, or build a login form directly. In the
 * first-start test, the Formular handlers answer forms in the order fMain opens them.
 */
using System.Windows.Forms;
using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.StammdatenNS;
using Xunit;

namespace PocketRalbeToPDA.Tests
{
    /// <summary>Start, configuration, login, error texts and the article scan modes.</summary>
    public class GrundTests
    {
        [Fact]
        public void Konfiguration_wird_gespeichert_und_beim_naechsten_Start_gelesen()
        {
            using (Umgebung oUmgebung = new Umgebung(null))
            {
                fConfig oForm = Umgebung.Oeffnen(new fConfig());
                Umgebung.Feld<TextBox>(oForm, "edWebService").Text = oUmgebung.sWebService;
                Umgebung.Feld<TextBox>(oForm, "edTimeout").Text = "5000";
                Umgebung.Feld<TextBox>(oForm, "edWSUsername").Text = "ws";
                Umgebung.Feld<TextBox>(oForm, "edWSPassword").Text = "geheim";
                Umgebung.Feld<TextBox>(oForm, "edUser").Text = "rossi";
                // Index 1 of the language box is saved as DE (checked below). Right after saving,
                // the shared close text is already German.
                Umgebung.Feld<ComboBox>(oForm, "cbLanguage").SelectedIndex = 1;
                Umgebung.Feld<TextBox>(oForm, "edDruckernummer").Text = "3";
                // Index 2 of the scan mode box maps to nur_artikelkode.
                Umgebung.Feld<ComboBox>(oForm, "cbArtikelscan").SelectedIndex = 2;
                Umgebung.Feld<CheckBox>(oForm, "chkAnzeigenSollmenge").Checked = false;
                Umgebung.Klicken(oForm, "btSave");
                Assert.Equal(DialogResult.OK, oForm.DialogResult);
                Assert.Equal("Abbrechen", ACSText.Close);

                PocketRalbeToTechnikSettings oSettings = Common.LoadSettings<PocketRalbeToTechnikSettings>("PocketRalbeToTechnik");
                Assert.Equal(oUmgebung.sWebService, oSettings.WebService);
                Assert.Equal(5000, oSettings.Timeout);
                Assert.Equal("ws", oSettings.WSUsername);
                Assert.Equal("geheim", oSettings.WSPassword);
                Assert.Equal("rossi", oSettings.User);
                Assert.Equal("DE", oSettings.Language);
                Assert.Equal(3, oSettings.Druckernummer);
                Assert.Equal(PocketRalbeToTechnikSettings.Artikelscanart.nur_artikelkode, oSettings.artArtikelscan);
                Assert.False(oSettings.anzeigenSollmenge);
                // Saving also sets both proxy URLs by appending the service file name to the web
                // service base address.
                Assert.Equal(oUmgebung.sWebService + "/LagerService.svc", LagerProxy._LagerService.Url);
                Assert.Equal(oUmgebung.sWebService + "/RalbeToService.svc", RalbetoProxy._RalbeToService.Url);
            }
        }

        [Fact]
        public void Erster_Start_fragt_die_Konfiguration_ab_und_der_Config_Knopf_aendert_sie()
        {
            // Three handlers in opening order: the configuration asked for on first start, the
            // login, and the configuration reopened by btnConfig.
            using (Umgebung oUmgebung = new Umgebung(null))
            using (new Dialoge(
                Dialoge.Formular<fConfig>(f =>
                {
                    Umgebung.Feld<TextBox>(f, "edWebService").Text = oUmgebung.sWebService;
                    Umgebung.Klicken(f, "btSave");
                }),
                Dialoge.Formular<fACSLogin>(f =>
                {
                    Umgebung.Feld<TextBox>(f, "edBenutzer").Text = "mueller";
                    // Scanning the password submits the login without a click on OK.
                    Umgebung.Scannen(f, "edPasswort", "lager");
                }),
                Dialoge.Formular<fConfig>(f =>
                {
                    Umgebung.Feld<ComboBox>(f, "cbLanguage").SelectedIndex = 2;
                    Umgebung.Klicken(f, "btSave");
                })))
            {
                // Deleting the config file forces fMain into the first-start path, which asks for
                // the configuration before the login.
                System.IO.File.Delete(ACS.Config.FileName);
                fMain oForm = Umgebung.Oeffnen(new fMain());
                // The info line ends with the logged-in user's display name.
                Assert.EndsWith(" - Hans Müller", Umgebung.Text(oForm, "laInfo"));
                Assert.Equal("Abbrechen", Umgebung.Text(oForm, "btClose"));
                Assert.Equal(oUmgebung.sWebService, ACS.Config.ReadConfig("Server", "WebService"));

                // Changing the language to index 2 (IT) through btnConfig refreshes the button
                // texts while the same user stays logged in.
                Umgebung.Klicken(oForm, "btnConfig");
                Assert.Equal("Chiudi", Umgebung.Text(oForm, "btClose"));
                Assert.EndsWith(" - Hans Müller", Umgebung.Text(oForm, "laInfo"));
                Assert.Equal("IT", ACS.Config.ReadConfig("Server", "Language"));
            }
        }

        [Fact]
        public void Anmeldung_aus_fMain_zeigt_Version_Benutzer_und_Texte_in_seiner_Sprache()
        {
            // The user logged in here works in Italian, so the language setting follows the user:
            // IT and Italian texts after login.
            using (Umgebung oUmgebung = new Umgebung(null))
            using (new Dialoge(Dialoge.Formular<fACSLogin>(f =>
            {
                Umgebung.Feld<TextBox>(f, "edBenutzer").Text = "rossi";
                Umgebung.Feld<TextBox>(f, "edPasswort").Text = "magazzino";
                Umgebung.Klicken(f, "btOK");
            })))
            {
                fMain oForm = Umgebung.Oeffnen(new fMain());
                Assert.StartsWith("V: ", Umgebung.Text(oForm, "laInfo"));
                Assert.EndsWith(" - Marco Rossi", Umgebung.Text(oForm, "laInfo"));
                Assert.Equal("Chiudi", Umgebung.Text(oForm, "btClose"));
                Assert.Equal("IT", PocketRalbeToTechnik.Settings.Language);
            }
        }

        [Fact]
        public void Anmeldung_mit_falschem_Passwort_zeigt_die_Meldung_im_Dialog()
        {
            using (new Umgebung(null))
            {
                // A wrong password must leave the dialog without OK, show a non-empty message in
                // its label and set no user context.
                fACSLogin oForm = Umgebung.Oeffnen(new fACSLogin(new fConfig(), "1.0", false));
                Umgebung.Feld<TextBox>(oForm, "edBenutzer").Text = "mueller";
                Umgebung.Scannen(oForm, "edPasswort", "falsch");
                Assert.NotEqual(DialogResult.OK, oForm.DialogResult);
                Assert.NotEqual("", Umgebung.Text(oForm, "laInfo"));
                Assert.Null(PocketRalbeToTechnik.Settings.oUserContext);
            }
        }

        [Fact]
        public void Proxy_ohne_Server_gibt_ein_fehlgeschlagenes_Ergebnis_mit_dem_Ausnahmetext()
        {
            // The Umgebung is disposed at once, so no server answers. Try must turn the failed
            // call into a result, not an exception, whose error text starts with "Exception: ".
            Umgebung oUmgebung = new Umgebung(null);
            oUmgebung.Dispose();
            Pocket.RALNONO.Radix.LagerNS.Stellplatz oStellplatz = null;
            IServiceResult oResult = LagerProxy.Try(q => q.GetStellplatz("A0101", "", out oStellplatz));
            Assert.False(oResult.ResultOK);
            Assert.StartsWith("Exception: ", Common.GetErrorFromServiceResult(oResult, "DE"));
        }

        [Fact]
        public void Fehlertext_aus_Ausnahme_Sprache_erster_Meldung_oder_intern()
        {
            // Rules for picking the text: an exception message wins over everything, prefixed
            // "Exception: ". Otherwise the message in the requested language is used, or the first
            // message when that language is missing (EN gives "Fehlt"). With nothing set the
            // result is "Internal error". Both ServiceResult types follow the same rules.
            Pocket.RALNONO.Radix.LagerNS.ServiceResult oLager = new Pocket.RALNONO.Radix.LagerNS.ServiceResult
            {
                Errormessage = new[] { new Pocket.RALNONO.Radix.LagerNS.Errormessage { Language = "DE", Message = "Fehlt" },
                                       new Pocket.RALNONO.Radix.LagerNS.Errormessage { Language = "IT", Message = "Manca" } }
            };
            Assert.Equal("Manca", Common.GetErrorFromServiceResult(oLager, "IT"));
            Assert.Equal("Fehlt", Common.GetErrorFromServiceResult(oLager, "EN"));
            oLager.Exceptionmessage = "Zeitüberschreitung";
            Assert.Equal("Exception: Zeitüberschreitung", Common.GetErrorFromServiceResult(oLager, "IT"));
            Assert.Equal("Internal error", Common.GetErrorFromServiceResult(new Pocket.RALNONO.Radix.LagerNS.ServiceResult(), "DE"));

            RalbeToNS.ServiceResult oRalbeTo = new RalbeToNS.ServiceResult
            {
                Errormessage = new[] { new RalbeToNS.Errormessage { Language = "DE", Message = "Fehlt" },
                                       new RalbeToNS.Errormessage { Language = "IT", Message = "Manca" } }
            };
            Assert.Equal("Manca", RalbeTo.GetErrorFromServiceResult(oRalbeTo, "IT"));
            Assert.Equal("Fehlt", RalbeTo.GetErrorFromServiceResult(oRalbeTo, "EN"));
            oRalbeTo.Exceptionmessage = "Zeitüberschreitung";
            Assert.Equal("Exception: Zeitüberschreitung", RalbeTo.GetErrorFromServiceResult(oRalbeTo, "IT"));
            Assert.Equal("Internal error", RalbeTo.GetErrorFromServiceResult(new RalbeToNS.ServiceResult(), "DE"));
        }

        [Fact]
        public void Artikelscan_normal_findet_Seriennummer_zuerst_und_warnt_bei_mehrdeutiger()
        {
            using (new Umgebung())
            {
                Artikel oArtikel;
                Seriennummer oSeriennummer;
                // In normal mode a serial number is tried first: KM0001 returns article S100
                // together with that serial.
                IServiceResult oResult = PocketRalbeToTechnik.GetArtikelFromScan("KM0001", out oArtikel, out oSeriennummer);
                Assert.True(oResult.ResultOK);
                Assert.Equal("S100", oArtikel.Artkode.Trim());
                Assert.Equal("KM0001", oSeriennummer.Snseriennummer);

                oResult = PocketRalbeToTechnik.GetArtikelFromScan("X1000", out oArtikel, out oSeriennummer);
                // X1000 matches more than one entry, so the result is a warning rather than a
                // failure.
                Assert.True(oResult.ResultWithWarning);

                // A barcode resolves to its article without a serial, leaving oSeriennummer null.
                oResult = PocketRalbeToTechnik.GetArtikelFromScan("8001234500017", out oArtikel, out oSeriennummer);
                Assert.True(oResult.ResultOK);
                Assert.Equal("A100", oArtikel.Artkode.Trim());
                Assert.Null(oSeriennummer);
            }
        }

        [Fact]
        public void Artikelscan_Kunde_Artikel_Variante_nimmt_den_mittleren_Teil_und_die_Seriennummer()
        {
            using (new Umgebung())
            {
                // In this mode the scan is split on hyphens and the middle part is the article
                // code, so "10001-A100-01" gives A100. For "4711-S300-01" the whole scan string is
                // also found as the serial number.
                PocketRalbeToTechnik.Settings.artArtikelscan = PocketRalbeToTechnikSettings.Artikelscanart.kundenr_artikelkode_variante;
                Artikel oArtikel;
                Seriennummer oSeriennummer;
                Assert.True(PocketRalbeToTechnik.GetArtikelFromScan("10001-A100-01", out oArtikel, out oSeriennummer).ResultOK);
                Assert.Equal("A100", oArtikel.Artkode.Trim());

                Assert.True(PocketRalbeToTechnik.GetArtikelFromScan("4711-S300-01", out oArtikel, out oSeriennummer).ResultOK);
                Assert.Equal("S300", oArtikel.Artkode.Trim());
                Assert.Equal("4711-S300-01", oSeriennummer.Snseriennummer);
            }
        }

        [Fact]
        public void Artikelscan_nur_Artikelkode_sucht_keine_Seriennummer()
        {
            using (new Umgebung())
            {
                // This mode looks up only article codes, so the serial number KM0001 finds nothing
                // and the result is not OK.
                PocketRalbeToTechnik.Settings.artArtikelscan = PocketRalbeToTechnikSettings.Artikelscanart.nur_artikelkode;
                Artikel oArtikel;
                Seriennummer oSeriennummer;
                Assert.True(PocketRalbeToTechnik.GetArtikelFromScan("A200", out oArtikel, out oSeriennummer).ResultOK);
                Assert.Equal("A200", oArtikel.Artkode.Trim());
                Assert.False(PocketRalbeToTechnik.GetArtikelFromScan("KM0001", out oArtikel, out oSeriennummer).ResultOK);
            }
        }
    }
}
