/*
 * Drives the picking form fKommissionierung with scripted scans, typed values and button clicks
 * against the simulated server in Umgebung, then reads the server's load lists, stock, print jobs
 * and call protocol to check what was saved. Oeffnen opens the form for a load list.
 * Kommissionieren books one pick and insists on the saved message. Ladeliste fetches a load-list
 * record by its code. Dialoge scopes queue the answers for message boxes and the handlers for the
 * differences and label forms that open during delivery, in the order each test expects them.
 * Taste and BleibtOffen check how the label forms filter keys and that they refuse to close on bad
 * input.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.VerkaufNS;
using Xunit;

namespace PocketRalbeToPDA.Tests
{
    /// <summary>Picking, differences, delivery and the label forms, opened as fMain's btKommissionierung does.</summary>
    public class KommissionierungTests
    {
        private static fKommissionierung Oeffnen(string sLadeliste)
        {
            // Hands the form the user held statically on fMain, then enters the load-list code
            // through the scan helper, so the form loads the list before any article is scanned.
            fKommissionierung oForm = Umgebung.Oeffnen(new fKommissionierung { oBenutzer = fMain.oBenutzer });
            Umgebung.Scannen(oForm, "edLadeliste", sLadeliste);
            return oForm;
        }

        /// <summary>Scans an article (or serial number), takes the position's location, enters the quantity and saves.</summary>
        private static void Kommissionieren(fKommissionierung oForm, string sArtikel, string sMenge)
        {
            // The article is scanned first so the form can fill in the position's location and
            // quantity; the quantity typed next overwrites that suggestion.
            Umgebung.Scannen(oForm, "edArtikel", sArtikel);
            Umgebung.Feld<TextBox>(oForm, "edMenge").Text = sMenge;
            Umgebung.Klicken(oForm, "btUebernehmen");
            // A pick that did not save fails the test here, at its own step, not at a later
            // delivery assertion.
            Assert.Equal(PocketRalbeToTechnikText.TransactionSaved2, Umgebung.Text(oForm, "laInfo"));
        }

        private static RadixServer.Ladeliste Ladeliste(Umgebung oUmgebung, string sKode)
        {
            // First throws when no load list has the code, so a mistyped code fails at once.
            return oUmgebung.oServer.Daten.Ladelisten.First(q => q.Vklfskey == sKode);
        }

        /// <summary>
        /// Covers both pick paths on LL2001: a plain article scanned by EAN, whose scanned location
        /// must match the position's, and a serial-numbered article, whose serial number is scanned
        /// after the article.
        /// </summary>
        [Fact]
        public void Kommissionierung_Artikel_und_Seriennummer_mit_Stellplatzpruefung_werden_gespeichert()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fKommissionierung oForm = Oeffnen("LL2001");
                Assert.Equal(PocketRalbeToTechnikText.ScanArticle, Umgebung.Text(oForm, "laInfo"));

                Umgebung.Scannen(oForm, "edArtikel", "8001234500017");
                // Scanning the EAN fills the quantity 10 and the location A0101.
                Assert.Equal("10", Umgebung.Text(oForm, "edMenge"));
                Assert.Equal("A0101", Umgebung.Text(oForm, "edStellplatz"));
                // The single queued Yes answers the error that the wrong location A0102 raises;
                // the field is expected empty afterwards, so the right location has to be scanned
                // again.
                using (Dialoge oDialoge = new Dialoge(Dialoge.Meldung(DialogResult.Yes)))
                {
                    Umgebung.Scannen(oForm, "edStellplatz", "A0102");
                    Assert.Equal(new[] { PocketRalbeToTechnikText.StoringPositionError }, oDialoge.liMeldungen);
                }
                Assert.Equal("", Umgebung.Text(oForm, "edStellplatz"));
                Umgebung.Scannen(oForm, "edStellplatz", "A0101");
                Assert.Equal(PocketRalbeToTechnikText.InsertQuantityAndSave, Umgebung.Text(oForm, "laInfo"));
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "10";
                Umgebung.Klicken(oForm, "btUebernehmen");

                Umgebung.Scannen(oForm, "edArtikel", "S200");
                // S200 is serial-numbered, so the prompt now asks for the article's serial number.
                Assert.Equal(PocketRalbeToTechnikText.ScanArticleSN, Umgebung.Text(oForm, "laInfo"));
                Umgebung.Scannen(oForm, "edSeriennummer", "ks0001");
                // The lower-case scan is stored upper-case, and the location B0101 comes filled
                // in.
                Assert.Equal("KS0001", Umgebung.Text(oForm, "edSeriennummer"));
                Assert.Equal("B0101", Umgebung.Text(oForm, "edStellplatz"));
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "1";
                Umgebung.Klicken(oForm, "btUebernehmen");
                Assert.Equal(PocketRalbeToTechnikText.TransactionSaved2, Umgebung.Text(oForm, "laInfo"));

                // Single expects exactly one withdrawal per position: the plain article's carries
                // an empty serial id and 10.0, the serial article's carries SN-KS1 and 1.0,
                // compared as doubles.
                var liPositionen = Ladeliste(oUmgebung, "LL2001").Positionen;
                var oA100 = liPositionen.First(q => q.Artid == "ART-A100").Entnahmen.Single();
                Assert.Equal(new object[] { "STP-A0101", "", 10.0 }, new object[] { oA100.Stplid, oA100.Snid, oA100.Menge });
                var oS200 = liPositionen.First(q => q.Artid == "ART-S200").Entnahmen.Single();
                Assert.Equal(new object[] { "STP-B0101", "SN-KS1", 1.0 }, new object[] { oS200.Stplid, oS200.Snid, oS200.Menge });
            }
        }

        /// <summary>
        /// A100 is picked in full (10) before the second scan, so scanning it again raises the
        /// already-picked question.
        /// </summary>
        [Fact]
        public void Schon_kommissionierter_Artikel_wird_erst_nach_der_Frage_neu_erfasst()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fKommissionierung oForm = Oeffnen("LL2001");
                Kommissionieren(oForm, "A100", "10");

                // Two answers queued: after the first, Yes, the scan is dropped, the field emptied
                // and saving disabled; after the second, No, the article is taken up again with
                // its quantity 10.
                using (Dialoge oDialoge = new Dialoge(Dialoge.Meldung(DialogResult.Yes), Dialoge.Meldung(DialogResult.No)))
                {
                    Umgebung.Scannen(oForm, "edArtikel", "A100");
                    Assert.Equal(new[] { PocketRalbeToTechnikText.ArticleAlreadyConsignment }, oDialoge.liMeldungen);
                    Assert.Equal("", Umgebung.Text(oForm, "edArtikel"));
                    Assert.False(Umgebung.Feld<Button>(oForm, "btUebernehmen").Enabled);

                    Umgebung.Scannen(oForm, "edArtikel", "A100");
                    // A count of 2 shows the question comes on every repeated scan, not only the
                    // first.
                    Assert.Equal(2, oDialoge.liMeldungen.Count);
                }
                Assert.Equal("10", Umgebung.Text(oForm, "edMenge"));
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "8";
                Umgebung.Klicken(oForm, "btUebernehmen");

                // The new pick replaces the earlier one: 10, then 8, leaves 8 and not 18.
                Assert.Equal(8.0, Ladeliste(oUmgebung, "LL2001").Positionen.First(q => q.Artid == "ART-A100").Mengekommissioniert);
            }
        }

        [Fact]
        public void Ausliefern_mit_Differenzen_dann_Etiketten_drucken_und_Dokument_erstellen()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                // Settings is static, so the printer number set here is the one both print jobs
                // checked below carry.
                PocketRalbeToTechnik.Settings.Druckernummer = 4;
                fKommissionierung oForm = Oeffnen("LL2001");
                Kommissionieren(oForm, "A100", "7");
                var oLadeliste = Ladeliste(oUmgebung, "LL2001");

                // Closing the differences form with btClose cancels the delivery, and the load
                // list stays undelivered.
                using (Dialoge oDialoge = new Dialoge(Dialoge.Formular<fLadelisteDifferenzen>(f => Umgebung.Klicken(f, "btClose"))))
                    Umgebung.Klicken(oForm, "btAusliefern");
                Assert.False(oLadeliste.Ausgeliefert);

                string sInfo = null;
                // Second attempt: btWeiter on the differences form goes on to the address-label
                // form, which opens with the weight 12.5 already filled in.
                using (new Dialoge(
                    Dialoge.Formular<fLadelisteDifferenzen>(f =>
                    {
                        // After the short pick of 7 of 10, the grid is expected to list two rows.
                        Assert.Equal(2, Umgebung.Feld<DataGrid>(f, "Grid").VisibleRowCount);
                        Umgebung.Klicken(f, "btWeiter");
                    }),
                    Dialoge.Formular<fAdressetikettedrucken>(f =>
                    {
                        // Weights are formatted with "g" both when compared and when typed, so the
                        // decimal separator follows the current culture on both sides.
                        Assert.Equal((12.5).ToString("g"), Umgebung.Text(f, "edGewicht"));
                        Umgebung.Feld<DataGrid>(f, "Grid").CurrentRowIndex = 1;
                        Umgebung.Feld<ComboBox>(f, "cbVerpackungsart").SelectedIndex = 0;
                        Umgebung.Klicken(f, "btUp");
                        Umgebung.Feld<TextBox>(f, "edAnzahlKolli").Text = "3";
                        Umgebung.Feld<TextBox>(f, "edGewicht").Text = (20.5).ToString("g");
                        Umgebung.Klicken(f, "btDrucken");
                        // laInfo is read inside the handler, while the form is still open, so the
                        // check after the scope can confirm that printing left no message.
                        sInfo = Umgebung.Text(f, "laInfo");
                    })))
                    Umgebung.Klicken(oForm, "btAusliefern");

                Assert.Equal("", sInfo);
                Assert.True(oLadeliste.Ausgeliefert);
                // The 7 picked come off location A0101, taking the 500 the depot tests find there
                // down to 493.
                Assert.Equal(493.0, oUmgebung.oServer.Daten.Menge("DEP-01", "STP-A0101", "ART-A100", ""));
                // Parcels and weight are the typed 3 and 20.5; the record shows 2 labels and no
                // pallets.
                Assert.Equal(new object[] { 3, 2, 20.5, 0 }, new object[] { oLadeliste.Kolli, oLadeliste.Etiketten, oLadeliste.Gewicht, oLadeliste.Paletten });
                Assert.StartsWith("FAC/", oLadeliste.Dokument);
                Assert.Equal("CARTONE", oLadeliste.Verpackungsart);
                // Single demands exactly one address-label job: for document DOK-2001, with 2
                // copies, on printer 4.
                var oEtikett = oUmgebung.oServer.Daten.Druckauftraege.Single(q => q.Art == "Adressetikette");
                Assert.Equal(new object[] { "DOK-2001", 2, 4 }, new object[] { oEtikett.Dokid, oEtikett.Anzahl, oEtikett.Druckernummer });
                Assert.Equal(4, oUmgebung.oServer.Daten.Druckauftraege.Single(q => q.Art.StartsWith("Dokument")).Druckernummer);
                // The server protocol must hold exactly these three calls in this order: weight
                // and parcels first, then the label job, then the sales document.
                Assert.Equal(new[] { "SetLieferscheineGewichtKolli", "CreateJobexecparameterForPrintingAdressetiketteWithDruckerNrFromLadeliste", "CreateVKDocumentFromLadelisteWithDruckernummer" },
                    oUmgebung.oServer.Daten.Protokoll.Select(q => q.Funktion));
                // After delivery the picking form must be either disposed or hidden.
                Assert.True(oForm.IsDisposed || !oForm.Visible);
            }
        }

        /// <summary>
        /// LL2002 is picked in full, so no differences form is queued, and the label form is closed
        /// without printing.
        /// </summary>
        [Fact]
        public void Ausliefern_ohne_Stellplatz_dann_Speichern_ohne_Etikettendruck()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fKommissionierung oForm = Oeffnen("LL2002");
                Umgebung.Scannen(oForm, "edArtikel", "A200");
                // An empty location scan is accepted for this position and moves straight on to
                // quantity entry.
                Umgebung.Scannen(oForm, "edStellplatz", "");
                Assert.Equal(PocketRalbeToTechnikText.InsertQuantityAndSave, Umgebung.Text(oForm, "laInfo"));
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "30";
                Umgebung.Klicken(oForm, "btUebernehmen");

                using (new Dialoge(Dialoge.Formular<fAdressetikettedrucken>(f =>
                {
                    Umgebung.Feld<TextBox>(f, "edAnzahlKolli").Text = "2";
                    Umgebung.Klicken(f, "btClose");
                })))
                    Umgebung.Klicken(oForm, "btAusliefern");

                var oLadeliste = Ladeliste(oUmgebung, "LL2002");
                Assert.True(oLadeliste.Ausgeliefert);
                // The 30 picked come off depot 02's stock, which is kept under an empty location,
                // leaving 170.
                Assert.Equal(170.0, oUmgebung.oServer.Daten.Menge("DEP-02", "", "ART-A200", ""));
                // Closing still saves the typed 2 parcels, with labels at 1. The document gets a
                // DDT/ number where the printed run got FAC/, and no label job is created.
                Assert.Equal(new object[] { 2, 1 }, new object[] { oLadeliste.Kolli, oLadeliste.Etiketten });
                Assert.StartsWith("DDT/", oLadeliste.Dokument);
                Assert.DoesNotContain(oUmgebung.oServer.Daten.Druckauftraege, q => q.Art == "Adressetikette");
            }
        }

        [Fact]
        public void Hotel_Etiketten_senden_Paletten_und_bilden_die_Verpackung_aus_den_Anzahlen()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                PocketRalbeToTechnik.Settings.Druckernummer = 2;
                // LL1001 opens the hotel variant of the label form, and its three picks include
                // the serial unit KM0001.
                fKommissionierung oForm = Oeffnen("LL1001");
                Kommissionieren(oForm, "A100", "20");
                Kommissionieren(oForm, "KM0001", "1");
                // The fractional 5.5 is formatted in the current culture so the form can parse it.
                Kommissionieren(oForm, "A200", (5.5).ToString("g"));

                using (new Dialoge(Dialoge.Formular<fAdressetikettedruckenHotel>(f =>
                {
                    // The form opens with 2 parcels. After btColli the saved record holds 3.
                    Assert.Equal("2", Umgebung.Text(f, "edAnzahlKolli"));
                    Umgebung.Klicken(f, "btColli");
                    Umgebung.Klicken(f, "btPaletteEPAL");
                    // Two clicks on the one-way pallet button count 2 such pallets, next to the 1
                    // EPAL from the click before.
                    Umgebung.Klicken(f, "btAnzahlPaletteEinweg");
                    Umgebung.Klicken(f, "btAnzahlPaletteEinweg");
                    Umgebung.Feld<TextBox>(f, "edGewicht").Text = "80";
                    Umgebung.Klicken(f, "btDrucken");
                })))
                    Umgebung.Klicken(oForm, "btAusliefern");

                var oLadeliste = Ladeliste(oUmgebung, "LL1001");
                Assert.True(oLadeliste.Ausgeliefert);
                // The serial unit SN-KM1 leaves location B0101, whose stock for it falls to 0.
                Assert.Equal(0.0, oUmgebung.oServer.Daten.Menge("DEP-01", "STP-B0101", "ART-S100", "SN-KM1"));
                Assert.Equal(new object[] { 1, 2, 0 }, new object[] { oLadeliste.PalettenEPAL, oLadeliste.PalettenEinweg, oLadeliste.PalettenEinzeln });
                // Paletten 3 is the sum of 1 EPAL and 2 one-way pallets; the 3 labels are also the
                // copy count sent to printer 2.
                Assert.Equal(new object[] { 3, 3, 80.0, 3 }, new object[] { oLadeliste.Kolli, oLadeliste.Etiketten, oLadeliste.Gewicht, oLadeliste.Paletten });
                // The packaging text is built from the counts: "1 EPAL" from the EPAL count, "2
                // PAL" from the one-way count, and the parcel count in brackets.
                Assert.Equal("1 EPAL 2 PAL (3 COLLI)", oLadeliste.Verpackungsart);
                // Single allows only one print job of any kind: no sales document is printed on
                // this path, and the protocol ends with SetLadelisteVerpackung instead.
                var oEtikett = oUmgebung.oServer.Daten.Druckauftraege.Single();
                Assert.Equal(new object[] { "DOK-1001", 3, 2 }, new object[] { oEtikett.Dokid, oEtikett.Anzahl, oEtikett.Druckernummer });
                Assert.Equal(new[] { "SetLieferscheinPalettendaten", "SetLieferscheineGewichtKolli", "CreateJobexecparameterForPrintingAdressetiketteWithDruckerNrFromLadeliste", "SetLadelisteVerpackung" },
                    oUmgebung.oServer.Daten.Protokoll.Select(q => q.Funktion));
            }
        }

        [Fact]
        public void Gesperrter_Artikel_und_Menge_null_oder_falsch_werden_nicht_kommissioniert()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fKommissionierung oForm = Oeffnen("LL2001");
                Umgebung.Scannen(oForm, "edArtikel", "G100");
                // A blocked article is refused with a message, and its scan is cleared.
                Assert.Equal(PocketRalbeToTechnikText.BlockedArticle, Umgebung.Text(oForm, "laInfo"));
                Assert.Equal("", Umgebung.Text(oForm, "edArtikel"));

                Umgebung.Scannen(oForm, "edArtikel", "A100");
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "0";
                Umgebung.Klicken(oForm, "btUebernehmen");
                // Zero and a non-number each fail before saving, with separate messages; in the
                // end no position has any withdrawal.
                Assert.Equal(PocketRalbeToTechnikText.ZeroQuantity2, Umgebung.Text(oForm, "laInfo"));
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "zehn";
                Umgebung.Klicken(oForm, "btUebernehmen");
                Assert.Equal(PocketRalbeToTechnikText.QuantityConvertError, Umgebung.Text(oForm, "laInfo"));
                Assert.All(Ladeliste(oUmgebung, "LL2001").Positionen, q => Assert.Empty(q.Entnahmen));
            }
        }

        /// <summary>Presses a key in a field as the keyboard does (KeyDown, then KeyPress); true when the field refuses the character.</summary>
        private static bool Taste(Form oForm, string sName, Keys eTaste, char cZeichen)
        {
            Control oControl = Umgebung.Feld<Control>(oForm, sName);
            // OnKeyDown and OnKeyPress are protected on Control, so reflection calls them
            // directly, KeyDown first as with a real key.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { new KeyEventArgs(eTaste) });
            KeyPressEventArgs e = new KeyPressEventArgs(cZeichen);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { e });
            // The form's KeyPress handler sets Handled to refuse a character, and the method
            // returns that flag.
            return e.Handled;
        }

        /// <summary>Presses a button of a label form and checks that the form stays open with the message.</summary>
        private static void BleibtOffen(Form oForm, string sKnopf, string sMeldung)
        {
            bool bGeschlossen = false;
            // Any FormClosing raised during the click sets the flag, so the check demands that the
            // form not even try to close.
            FormClosingEventHandler oSchliessen = (s, e) => bGeschlossen = true;
            oForm.FormClosing += oSchliessen;
            Umgebung.Klicken(oForm, sKnopf);
            // The handler is removed again so later closes of the same form leave this flag alone.
            oForm.FormClosing -= oSchliessen;
            // StartsWith leaves room for text after the message, such as exception details.
            Assert.StartsWith(sMeldung, Umgebung.Text(oForm, "laInfo"));
            Assert.False(bGeschlossen);
        }

        [Fact]
        public void Etikettenformulare_bleiben_bei_falschem_Gewicht_oder_Dienstfehler_offen_und_nehmen_keine_Zeichen_in_Anzahlen()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fKommissionierung oForm = Oeffnen("LL2001");
                Kommissionieren(oForm, "A100", "10");
                Kommissionieren(oForm, "KS0001", "1");
                var oLadeliste = Ladeliste(oUmgebung, "LL2001");
                using (new Dialoge(Dialoge.Formular<fAdressetikettedrucken>(f =>
                {
                    // A digit is accepted, while shifted symbol characters are refused in both the
                    // parcel and the label count.
                    Assert.False(Taste(f, "edAnzahlKolli", Keys.D2, '2'));
                    Assert.True(Taste(f, "edAnzahlKolli", Keys.D1 | Keys.Shift, '!'));
                    Assert.True(Taste(f, "edAnzahlEtiketten", Keys.D3 | Keys.Shift, '#'));
                    foreach (string sKnopf in new[] { "btDrucken", "btClose" })
                    {
                        // An unreadable weight keeps the form open on both buttons with the same
                        // weight message, and nothing is written: the weight stays 12.5, parcels
                        // 0, no document.
                        Umgebung.Feld<TextBox>(f, "edGewicht").Text = "zwölf";
                        BleibtOffen(f, sKnopf, "Inserire peso valido.");
                    }
                    Assert.Equal(new object[] { 12.5, 0, null }, new object[] { oLadeliste.Gewicht, oLadeliste.Kolli, oLadeliste.Dokument });
                    Umgebung.Klicken(f, "btClose");
                })))
                    Umgebung.Klicken(oForm, "btAusliefern");
                // Closing the label form still delivers, with a DDT/ document.
                Assert.StartsWith("DDT/", oLadeliste.Dokument);

                // The same environment is reused: on LL1001 only A100 is picked, so the
                // differences form comes before the hotel label form.
                oForm = Oeffnen("LL1001");
                Kommissionieren(oForm, "A100", "20");
                oLadeliste = Ladeliste(oUmgebung, "LL1001");
                using (new Dialoge(Dialoge.Formular<fLadelisteDifferenzen>(f => Umgebung.Klicken(f, "btWeiter")),
                    Dialoge.Formular<fAdressetikettedruckenHotel>(f =>
                    {
                        // The EPAL count refuses a shifted symbol as well.
                        Assert.True(Taste(f, "edAnzahlPaletteEPAL", Keys.D4 | Keys.Shift, '$'));
                        foreach (string sKnopf in new[] { "btDrucken", "btClose" })
                        {
                            Umgebung.Feld<TextBox>(f, "edGewicht").Text = "-";
                            BleibtOffen(f, sKnopf, "Inserire peso valido.");
                        }
                        Umgebung.Klicken(f, "btPaletteEPAL");
                        // The service URL is static on RalbetoProxy. Pointing it at a missing
                        // service makes btClose fail with an exception message while the form
                        // stays open and nothing is saved: weight 0.0, labels 0, no EPAL, no
                        // packaging text.
                        RalbetoProxy._RalbeToService.Url = oUmgebung.sWebService + "/FehltService.svc";
                        BleibtOffen(f, "btClose", "Exception: ");
                        Assert.Equal(new object[] { 0.0, 0, 0, null }, new object[] { oLadeliste.Gewicht, oLadeliste.Etiketten, oLadeliste.PalettenEPAL, oLadeliste.Verpackungsart });
                        // The URL is restored before the final close, which then saves the 1 EPAL
                        // from the earlier click, 2 labels and "1 EPAL (2 COLLI)".
                        RalbetoProxy._RalbeToService.Url = oUmgebung.sWebService + "/RalbeToService.svc";
                        Umgebung.Klicken(f, "btClose");
                    })))
                    Umgebung.Klicken(oForm, "btAusliefern");
                Assert.Equal(new object[] { 1, 2, "1 EPAL (2 COLLI)" }, new object[] { oLadeliste.PalettenEPAL, oLadeliste.Etiketten, oLadeliste.Verpackungsart });

                oForm = Oeffnen("LL2002");
                // With the sales proxy's static URL pointing at a missing service, building the
                // label form from the picking form's oLadeliste field is expected to show the
                // exception straight away, before any button is pressed.
                VerkaufProxy._VerkaufService.Url = oUmgebung.sWebService + "/FehltService.svc";
                using (fAdressetikettedrucken f = new fAdressetikettedrucken(Umgebung.Feld<VkLadeliste>(oForm, "oLadeliste")))
                    Assert.StartsWith("Exception: ", Umgebung.Text(f, "laInfo"));
            }
        }
    }
}
