/*
 * Exercises the forms behind the fMainFunktionen menu against the test server held by Umgebung:
 * barcode assignment, order entry with its position dialog, inventory counting and article info.
 * Each test opens a form and drives it through the Umgebung scan, click and field helpers. Modal
 * forms and message boxes are answered by Dialoge scopes that are created before the click that
 * raises them and disposed after it. Nesting these scopes lets a position dialog answer its own
 * confirmation boxes while the order form waits. Assertions check both the texts the form shows
 * and the records left in oUmgebung.oServer.Daten, so a form that reports success without storing
 * anything still fails.
 */
using System.Linq;
using System.Windows.Forms;
using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.LagerNS;
using Xunit;

namespace PocketRalbeToPDA.Tests
{
    /// <summary>The additional programs of fMainFunktionen: barcode assignment, order entry, inventory, article info.</summary>
    public class FunktionenTests
    {
        /// <summary>Clicks a button of the menu and drives the form it opens modally.</summary>
        private static void Menue<T>(string sButton, System.Action<T> oAktion) where T : Form
        {
            // Stays false unless the handler registered for T actually ran, so the final assertion
            // catches a button that opened another form or none at all.
            bool bGeoeffnet = false;
            fMainFunktionen oMenue = Umgebung.Oeffnen(new fMainFunktionen());
            // The handler closes the form itself after the action so the modal call returns and
            // the click can complete inside the Dialoge scope.
            using (new Dialoge(Dialoge.Formular<T>(f => { bGeoeffnet = true; oAktion(f); f.Close(); })))
                Umgebung.Klicken(oMenue, sButton);
            // The menu is closed only after the scope ends, and the flag is checked last, so a
            // failed assertion inside oAktion surfaces before the "form never opened" check.
            oMenue.Close();
            Assert.True(bGeoeffnet);
        }

        /// <summary>
        /// Puts the focus on edKunde before scanning into it. Callers then check the customer
        /// label, the cleared field or the state of btAddPosition to see whether the number was
        /// accepted.
        /// </summary>
        private static void Kunde(fAuftrageingeben oForm, string sKunde)
        {
            Umgebung.Feld<TextBox>(oForm, "edKunde").Focus();
            Umgebung.Scannen(oForm, "edKunde", sKunde);
        }

        /// <summary>
        /// First throws if no inventory with that exact code exists, so a wrong code fails the test
        /// with an exception rather than an assertion.
        /// </summary>
        private static RadixServer.Lagerinventar Inventar(Umgebung oUmgebung, string sKode)
        {
            return oUmgebung.oServer.Daten.Inventare.First(q => q.Lagerinvkode == sKode);
        }

        [Fact]
        public void Barcode_wird_dem_Artikel_zugeordnet_und_danach_beim_Scannen_gefunden()
        {
            using (Umgebung oUmgebung = new Umgebung())
                Menue<fBarcodeToArtikel>("btZuordnungArtikelBarcode", oForm =>
                {
                    // An article scanned first leaves the info label asking for the barcode as the
                    // next step.
                    Umgebung.Scannen(oForm, "edArtikel", "A200");
                    Assert.Equal(PocketRalbeToTechnikText.InsertBarcode, Umgebung.Text(oForm, "laInfo"));
                    Umgebung.Scannen(oForm, "edBarcode", "4006381333931");
                    Umgebung.Klicken(oForm, "btZuordnen");
                    // The confirmation has the form "message: barcode -> article", and the
                    // server's A200 record must now list the barcode.
                    Assert.Equal(PocketRalbeToTechnikText.AssignmentMessage + ": 4006381333931 -> A200", Umgebung.Text(oForm, "laInfo"));
                    Assert.Contains("4006381333931", oUmgebung.oServer.Daten.Artikel.First(q => q.Artkode == "A200").Barcodes);

                    // The new barcode scanned into the article field must resolve back to A200,
                    // shown as the code followed by " - " and further text.
                    Umgebung.Scannen(oForm, "edArtikel", "4006381333931");
                    Assert.StartsWith("A200 - ", Umgebung.Text(oForm, "edArtikel"));

                    // In the second half the same barcode is offered to A100, typed rather than
                    // scanned. It must be refused with a message naming A200, its current owner,
                    // and A100 must not receive it.
                    Umgebung.Scannen(oForm, "edArtikel", "A100");
                    Umgebung.Feld<TextBox>(oForm, "edBarcode").Text = "4006381333931";
                    Umgebung.Klicken(oForm, "btZuordnen");
                    Assert.Contains("A200", Umgebung.Text(oForm, "laInfo"));
                    Assert.DoesNotContain("4006381333931", oUmgebung.oServer.Daten.Artikel.First(q => q.Artkode == "A100").Barcodes);
                });
        }

        [Fact]
        public void Auftrag_mit_Kundennummer_Stellplatz_und_geloeschter_Position_wird_gespeichert()
        {
            using (Umgebung oUmgebung = new Umgebung())
                Menue<fAuftrageingeben>("btAuftragseingabe", oForm =>
                {
                    // Exactly AB and AM, in that order. The test never selects one, so the saved
                    // order must carry AB, the first entry (checked below).
                    Assert.Equal(new object[] { "AB", "AM" }, Umgebung.Feld<ComboBox>(oForm, "cbRegister").Items.Cast<object>().ToArray());
                    Kunde(oForm, "10002");
                    // A valid customer number fills the customer label straight from the scan.
                    Assert.Equal("Ristorante Da Mario, Meran", Umgebung.Text(oForm, "laKundeBez"));
                    using (new Dialoge(Dialoge.Formular<fAuftragsbewegungeingeben>(f =>
                    {
                        // With the AB register the storage position field is enabled, so after the
                        // article the dialog asks for a position instead of a quantity.
                        Assert.True(Umgebung.Feld<TextBox>(f, "edStellplatz").Enabled);
                        Umgebung.Scannen(f, "edArtikel", "A100");
                        Assert.Equal(PocketRalbeToTechnikText.ScanStoringPosition, Umgebung.Text(f, "laInfo"));
                        Umgebung.Scannen(f, "edStellplatz", "A0101");
                        Umgebung.Scannen(f, "edMenge", "5");
                        // The second position is entered by barcode at A0201 with quantity 2, only
                        // to be deleted again.
                        Umgebung.Scannen(f, "edArtikel", "8001234500024");
                        Umgebung.Scannen(f, "edStellplatz", "A0201");
                        Umgebung.Scannen(f, "edMenge", "2");
                        // Row index 1 is the second position. Answering the confirmation with Yes
                        // deletes it, which leaves A100 at A0101 with 5.
                        Umgebung.Feld<DataGrid>(f, "Grid").CurrentRowIndex = 1;
                        using (new Dialoge(Dialoge.Meldung(DialogResult.Yes)))
                            Umgebung.Klicken(f, "btLoeschen");
                        Umgebung.Klicken(f, "btSpeichern");
                        // Saving must close the dialog with OK so the order form goes on to store
                        // the order.
                        Assert.Equal(DialogResult.OK, f.DialogResult);
                    })))
                        Umgebung.Klicken(oForm, "btAddPosition");

                    // Single demands exactly one order. The server keys show how the scanned codes
                    // map: customer 10002 to KUN-2, article A100 to ART-A100, position A0101 to
                    // STP-A0101.
                    RadixServer.Auftrag oAuftrag = oUmgebung.oServer.Daten.Auftraege.Single();
                    Assert.Equal("KUN-2", oAuftrag.Kunid);
                    Assert.Equal("AB", oAuftrag.Registerkode);
                    RadixServer.Auftragsposition oPosition = oAuftrag.Positionen.Single();
                    Assert.Equal("ART-A100", oPosition.Artid);
                    Assert.Equal("STP-A0101", oPosition.Stplid);
                    Assert.Equal(5, oPosition.Bewmenge);
                    // After saving, the customer field is emptied for the next order.
                    Assert.Equal("", Umgebung.Text(oForm, "edKunde"));
                });
        }

        [Fact]
        public void Auftrag_mit_Kundensuche_im_Register_ohne_Stellplatz()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                // Opened directly rather than through the menu, so the form stays open while the
                // test inspects it after each dialog.
                fAuftrageingeben oForm = Umgebung.Oeffnen(new fAuftrageingeben());
                // The search text "krone" and OK in the customer search must put customer number
                // 10003 into edKunde.
                using (new Dialoge(Dialoge.Formular<fKunden>(f =>
                {
                    Umgebung.Scannen(f, "edSuchtext", "krone");
                    Umgebung.Klicken(f, "btOK");
                })))
                    Umgebung.Klicken(oForm, "btSuchen");
                Assert.Equal("10003", Umgebung.Text(oForm, "edKunde"));
                // Index 1 selects AM. In this register the storage position field is disabled, so
                // the dialog goes from article straight to quantity.
                Umgebung.Feld<ComboBox>(oForm, "cbRegister").SelectedIndex = 1;
                using (new Dialoge(Dialoge.Formular<fAuftragsbewegungeingeben>(f =>
                {
                    Assert.False(Umgebung.Feld<TextBox>(f, "edStellplatz").Enabled);
                    Umgebung.Scannen(f, "edArtikel", "A200");
                    Assert.Equal(PocketRalbeToTechnikText.InsertQuantity, Umgebung.Text(f, "laInfo"));
                    // The decimal is formatted with the current culture, so the scanned text uses
                    // whatever decimal separator the form will parse. The stored quantity must
                    // keep its fraction, and the position is saved with an empty Stplid.
                    Umgebung.Scannen(f, "edMenge", (1.25m).ToString());
                    Umgebung.Klicken(f, "btSpeichern");
                })))
                    Umgebung.Klicken(oForm, "btAddPosition");

                RadixServer.Auftrag oAuftrag = oUmgebung.oServer.Daten.Auftraege.Single();
                Assert.Equal("KUN-3", oAuftrag.Kunid);
                Assert.Equal("AM", oAuftrag.Registerkode);
                Assert.Equal(1.25, oAuftrag.Positionen.Single().Bewmenge);
                Assert.Equal("", oAuftrag.Positionen.Single().Stplid);
            }
        }

        [Fact]
        public void Falsche_Kundennummer_wird_verworfen_und_ohne_Kunde_keine_Position()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fAuftrageingeben oForm = Umgebung.Oeffnen(new fAuftrageingeben());
                // A non-numeric number and an unknown number must both be rejected the same way:
                // field and label cleared and btAddPosition left disabled.
                foreach (string sKunde in new[] { "abc", "99999" })
                {
                    Kunde(oForm, sKunde);
                    Assert.Equal("", Umgebung.Text(oForm, "edKunde"));
                    Assert.Equal("", Umgebung.Text(oForm, "laKundeBez"));
                    Assert.False(Umgebung.Feld<Button>(oForm, "btAddPosition").Enabled);
                }
                // The test expects the click to produce exactly one InsertCustomer message box and
                // to create no order.
                using (Dialoge oDialoge = new Dialoge(Dialoge.Meldung(DialogResult.OK)))
                {
                    Umgebung.Klicken(oForm, "btAddPosition");
                    Assert.Equal(new[] { PocketRalbeToTechnikText.InsertCustomer }, oDialoge.liMeldungen);
                }
                Assert.Empty(oUmgebung.oServer.Daten.Auftraege);
            }
        }

        [Fact]
        public void Auftragsposition_mit_falscher_Menge_wird_nicht_angenommen()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fAuftrageingeben oForm = Umgebung.Oeffnen(new fAuftrageingeben());
                Kunde(oForm, "10001");
                Umgebung.Feld<ComboBox>(oForm, "cbRegister").SelectedIndex = 1;
                bool bGeoeffnet = false;
                using (new Dialoge(Dialoge.Formular<fAuftragsbewegungeingeben>(f =>
                {
                    bGeoeffnet = true;
                    Umgebung.Scannen(f, "edArtikel", "A100");
                    // A zero quantity is rejected at once with the ZeroQuantity2 prompt.
                    Umgebung.Scannen(f, "edMenge", "0");
                    Assert.Equal(PocketRalbeToTechnikText.ZeroQuantity2, Umgebung.Text(f, "laInfo"));
                    // A negative quantity is scanned, then saving must raise exactly one
                    // ErrorOrder message box. The label must then start with the German text that
                    // the quantity has to be greater than 0, German being the language in effect
                    // in this Umgebung.
                    Umgebung.Scannen(f, "edMenge", "-3");
                    using (Dialoge oDialoge = new Dialoge(Dialoge.Meldung(DialogResult.OK)))
                    {
                        Umgebung.Klicken(f, "btSpeichern");
                        Assert.Equal(new[] { PocketRalbeToTechnikText.ErrorOrder }, oDialoge.liMeldungen);
                    }
                    Assert.StartsWith("Die Menge muss größer als 0 sein", Umgebung.Text(f, "laInfo"));
                    // btBeenden leaves the dialog without saving. The outer assertions check that
                    // the dialog did open and that no order reached the server.
                    Umgebung.Klicken(f, "btBeenden");
                })))
                    Umgebung.Klicken(oForm, "btAddPosition");
                Assert.True(bGeoeffnet);
                Assert.Empty(oUmgebung.oServer.Daten.Auftraege);
            }
        }

        [Fact]
        public void Text_als_Auftragsmenge_wird_beim_Hinzufuegen_und_Speichern_gemeldet()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fAuftrageingeben oForm = Umgebung.Oeffnen(new fAuftrageingeben());
                Kunde(oForm, "10001");
                Umgebung.Feld<ComboBox>(oForm, "cbRegister").SelectedIndex = 1;
                using (new Dialoge(Dialoge.Formular<fAuftragsbewegungeingeben>(f =>
                {
                    Umgebung.Scannen(f, "edArtikel", "A100");
                    // Text that is not a number is reported with QuantityConvertError instead of
                    // being stored.
                    Umgebung.Scannen(f, "edMenge", "abc");
                    Assert.Equal(PocketRalbeToTechnikText.QuantityConvertError, Umgebung.Text(f, "laInfo"));
                    // "2" is accepted as a position. A later "x" typed into the field must block
                    // saving with the same error and store nothing.
                    Umgebung.Scannen(f, "edMenge", "2");
                    Umgebung.Feld<TextBox>(f, "edMenge").Text = "x";
                    Umgebung.Klicken(f, "btSpeichern");
                    Assert.Equal(PocketRalbeToTechnikText.QuantityConvertError, Umgebung.Text(f, "laInfo"));
                    Assert.Empty(oUmgebung.oServer.Daten.Auftraege);
                    // An empty quantity field counts as no pending entry, so saving succeeds and
                    // stores only the position with quantity 2 (asserted after the dialog).
                    Umgebung.Feld<TextBox>(f, "edMenge").Text = "";
                    Umgebung.Klicken(f, "btSpeichern");
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                })))
                    Umgebung.Klicken(oForm, "btAddPosition");
                Assert.Equal(2, oUmgebung.oServer.Daten.Auftraege.Single().Positionen.Single().Bewmenge);
            }
        }

        [Fact]
        public void Position_nach_geloeschter_Position_bekommt_eine_neue_Nummer()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fAuftrageingeben oForm = Umgebung.Oeffnen(new fAuftrageingeben());
                Kunde(oForm, "10001");
                Umgebung.Feld<ComboBox>(oForm, "cbRegister").SelectedIndex = 1;
                using (new Dialoge(Dialoge.Formular<fAuftragsbewegungeingeben>(f =>
                {
                    // Positions 1, 2 and 3 are added with quantities 1, 2 and 3. Before the
                    // fourth, the current row is deleted after a Yes. The expected "2:2", "3:3",
                    // "4:4" shows that position 1 was removed and that the new position gets
                    // number 4: it neither reuses the freed 1 nor takes count + 1 = 3, which would
                    // collide with the existing 3.
                    foreach (string sMenge in new[] { "1", "2", "3", "4" })
                    {
                        if (sMenge == "4")
                            using (new Dialoge(Dialoge.Meldung(DialogResult.Yes)))
                                Umgebung.Klicken(f, "btLoeschen");
                        Umgebung.Scannen(f, "edArtikel", "A100");
                        Umgebung.Scannen(f, "edMenge", sMenge);
                    }
                    Umgebung.Klicken(f, "btSpeichern");
                })))
                    Umgebung.Klicken(oForm, "btAddPosition");
                Assert.Equal(new[] { "2:2", "3:3", "4:4" },
                             oUmgebung.oServer.Daten.Auftraege.Single().Positionen.Select(q => q.Bewposition + ":" + q.Bewmenge));
            }
        }

        [Fact]
        public void Inventur_nimmt_ohne_gueltigen_Inventurkode_weder_Artikel_noch_Stellplatz_an()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fInventar oForm = Umgebung.Oeffnen(new fInventar());
                // An article scanned before any inventory code only produces the prompt for the
                // code.
                Umgebung.Scannen(oForm, "edArtikel", "A100");
                Assert.Equal(PocketRalbeToTechnikText.InsertInventoryCode, Umgebung.Text(oForm, "laInfo"));
                Umgebung.Scannen(oForm, "edInventarkode", "INV2025");
                Umgebung.Scannen(oForm, "edArtikel", "A100");
                // After the valid INV2025 the unknown XYZ must switch the form back to requiring a
                // code.
                Umgebung.Scannen(oForm, "edInventarkode", "XYZ");
                foreach (string[] liScan in new[] { new[] { "edArtikel", "A100" }, new[] { "edStellplatz", "A0101" } })
                {
                    // The label is cleared before each scan, so the assertion proves that every
                    // scan writes the prompt again rather than leaving the old one in place.
                    Umgebung.Feld<TextBox>(oForm, "laInfo").Text = "";
                    Umgebung.Scannen(oForm, liScan[0], liScan[1]);
                    Assert.Equal(PocketRalbeToTechnikText.InsertInventoryCode, Umgebung.Text(oForm, "laInfo"));
                }
                // Neither rejected scan may have produced a count for INV2025.
                Assert.Empty(Inventar(oUmgebung, "INV2025").Zaehlungen);
            }
        }

        [Fact]
        public void Inventur_mit_Stellplatz_zeigt_Sollmenge_und_bisher_gezaehlte_Menge()
        {
            using (Umgebung oUmgebung = new Umgebung())
                Menue<fInventar>("btInventar", oForm =>
                {
                    // The target quantity is shown by default.
                    Assert.True(Umgebung.Feld<TextBox>(oForm, "edMengeSoll").Visible);
                    // The lowercase code is accepted and the count lands on INV2025, so the code
                    // is matched regardless of case.
                    Umgebung.Scannen(oForm, "edInventarkode", "inv2025");
                    Assert.Equal(PocketRalbeToTechnikText.InsertArticle, Umgebung.Text(oForm, "laInfo"));
                    Umgebung.Scannen(oForm, "edArtikel", "A100");
                    // After the article, the target shows the article's quantity over all
                    // positions (1200). After position A0101 it narrows to that position's 500.
                    Assert.Equal("1200", Umgebung.Text(oForm, "edMengeSoll"));
                    Assert.Equal(PocketRalbeToTechnikText.InsertStoringPosition, Umgebung.Text(oForm, "laInfo"));
                    Umgebung.Scannen(oForm, "edStellplatz", "A0101");
                    Assert.Equal("500", Umgebung.Text(oForm, "edMengeSoll"));
                    // The quantity scan saves the count at once, with no further button.
                    Umgebung.Scannen(oForm, "edMenge", "498");
                    Assert.Equal(PocketRalbeToTechnikText.DataSaved, Umgebung.Text(oForm, "laInfo"));

                    // Scanning the same article again shows the 498 already counted in
                    // edMengeRest.
                    Umgebung.Scannen(oForm, "edArtikel", "A100");
                    Assert.Equal("498", Umgebung.Text(oForm, "edMengeRest"));
                    RadixServer.Inventarzaehlung oZaehlung = Inventar(oUmgebung, "INV2025").Zaehlungen.Single();
                    Assert.Equal("ART-A100", oZaehlung.Artid);
                    Assert.Equal("STP-A0101", oZaehlung.Stplid);
                    Assert.Equal(498, oZaehlung.Menge);
                    // The count carries the user id of the user logged in by the default Umgebung.
                    Assert.Equal("mueller", oUmgebung.oServer.Daten.Benutzer.Single(q => q.UserID == oZaehlung.UserID).Kode);
                });
        }

        [Fact]
        public void Inventur_Seriennummer_ohne_Stellplatz_mit_verborgener_Sollmenge()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                // The setting is changed before the form is built, because the visibility is
                // checked right after opening.
                PocketRalbeToTechnik.Settings.anzeigenSollmenge = false;
                fInventar oForm = Umgebung.Oeffnen(new fInventar());
                Assert.False(Umgebung.Feld<TextBox>(oForm, "edMengeSoll").Visible);
                // With INV2025M the storage position field becomes read-only, so counting happens
                // without positions.
                Umgebung.Scannen(oForm, "edInventarkode", "INV2025M");
                Assert.True(Umgebung.Feld<TextBox>(oForm, "edStellplatz").ReadOnly);
                // Scanning a serial number puts the article code S100 in the article field and
                // moves the scanned number to edSeriennummer. The form then asks for the quantity
                // directly.
                Umgebung.Scannen(oForm, "edArtikel", "KM0004");
                Assert.Equal("S100", Umgebung.Text(oForm, "edArtikel"));
                Assert.Equal("KM0004", Umgebung.Text(oForm, "edSeriennummer"));
                Assert.Equal(PocketRalbeToTechnikText.InsertQuantity, Umgebung.Text(oForm, "laInfo"));
                Umgebung.Scannen(oForm, "edMenge", "1");
                Assert.Equal(PocketRalbeToTechnikText.DataSaved, Umgebung.Text(oForm, "laInfo"));
                // edTotale shows the running total counted for this entry, here 1.
                Assert.Equal("1", Umgebung.Text(oForm, "edTotale"));

                RadixServer.Inventarzaehlung oZaehlung = Inventar(oUmgebung, "INV2025M").Zaehlungen.Single();
                // The count is tied to the serial's id and has an empty Stplid.
                Assert.Equal("SN-KM4", oZaehlung.Snid);
                Assert.Equal("", oZaehlung.Stplid);
            }
        }

        [Fact]
        public void Inventur_fragt_bei_Stellplatz_mit_fremden_Artikeln_und_zaehlt_nur_nach_Ja()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fInventar oForm = Umgebung.Oeffnen(new fInventar());
                Umgebung.Scannen(oForm, "edInventarkode", "INV2025");
                // The same article, position and quantity are entered twice. Each quantity scan
                // must raise exactly one question naming B0101. The No answer must store nothing,
                // and only the Yes answer stores a count, which is why Single holds afterwards.
                foreach (DialogResult eAntwort in new[] { DialogResult.No, DialogResult.Yes })
                {
                    Umgebung.Scannen(oForm, "edArtikel", "A200");
                    Umgebung.Scannen(oForm, "edStellplatz", "B0101");
                    using (Dialoge oDialoge = new Dialoge(Dialoge.Meldung(eAntwort)))
                    {
                        Umgebung.Scannen(oForm, "edMenge", "7");
                        Assert.Contains("B0101", oDialoge.liMeldungen.Single());
                    }
                }
                RadixServer.Inventarzaehlung oZaehlung = Inventar(oUmgebung, "INV2025").Zaehlungen.Single();
                Assert.Equal("STP-B0101", oZaehlung.Stplid);
                Assert.Equal(7, oZaehlung.Menge);
            }
        }

        [Fact]
        public void Inventurmenge_falsch_oder_gerundet_wird_erst_nach_Bestaetigung_gezaehlt()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fInventar oForm = Umgebung.Oeffnen(new fInventar());
                Umgebung.Scannen(oForm, "edInventarkode", "INV2025M");
                Umgebung.Scannen(oForm, "edArtikel", "A100");
                // Text that is not a number is rejected with QuantityConvertError before any
                // question is asked.
                Umgebung.Scannen(oForm, "edMenge", "x");
                Assert.Equal(PocketRalbeToTechnikText.QuantityConvertError, Umgebung.Text(oForm, "laInfo"));
                // 2.6 in INV2025M must raise one QuantityRoundedNext question showing 2.6 and 3.
                // No discards the entry, and Yes stores the rounded 3, so exactly one count of 3
                // results.
                foreach (DialogResult eAntwort in new[] { DialogResult.No, DialogResult.Yes })
                    using (Dialoge oDialoge = new Dialoge(Dialoge.Meldung(eAntwort)))
                    {
                        Umgebung.Scannen(oForm, "edMenge", (2.6m).ToString());
                        Assert.Equal(string.Format(PocketRalbeToTechnikText.QuantityRoundedNext, (2.6m).ToString(), "3"), oDialoge.liMeldungen.Single());
                    }
                Assert.Equal(3, Inventar(oUmgebung, "INV2025M").Zaehlungen.Single().Menge);

                // A negative quantity is rejected with a German message that it must not be
                // negative, and the count list stays at one entry.
                Umgebung.Scannen(oForm, "edArtikel", "A100");
                Umgebung.Scannen(oForm, "edMenge", "-1");
                Assert.StartsWith("Die Menge darf nicht negativ sein", Umgebung.Text(oForm, "laInfo"));
                Assert.Single(Inventar(oUmgebung, "INV2025M").Zaehlungen);
            }
        }

        [Fact]
        public void Artikelinfo_zeigt_Artikel_und_Bestand_je_Stellplatz_samt_Wareneingang_und_negativem()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                // Books -5 of ART-A100 onto STP-C0101 in DEP-01 before the form opens, so a
                // negative stock row exists for the article info to show.
                oUmgebung.oServer.Daten.Buchen("DEP-01", "STP-C0101", "ART-A100", "", -5);
                Menue<fArtikelinfo>("btnArtikelinfo", oForm =>
                {
                    // A barcode resolves to A100 with unit STK.
                    Umgebung.Scannen(oForm, "edArtikel", "8001234500017");
                    Assert.Equal("A100", Umgebung.Text(oForm, "laArtkode"));
                    Assert.Equal("STK", Umgebung.Text(oForm, "laMasskode"));
                    Stellplatzsumme[] liSummen = (Stellplatzsumme[])Umgebung.Feld<DataGrid>(oForm, "Grid").DataSource;
                    // Rows read as "depot code, storage code, quantity". They must come in this
                    // order, sorted by depot code and then storage code. The negative C0101 row
                    // must be kept, and depot 02 has a row with an empty storage code, hence the
                    // double space.
                    Assert.Equal(new[] { "01 A0101 500", "01 A0102 400", "01 C0101 -5", "01 WE01 300", "02  1000" },
                                 liSummen.Select(q => oUmgebung.oServer.Daten.DepotVonID(q.Depotid).Depotkode + " " + q.Stplkode + " " + q.Menge));

                    // A serial number shows its article S100, and the grid then holds only that
                    // serial's stock, a single row at WE01.
                    Umgebung.Scannen(oForm, "edArtikel", "KM0003");
                    Assert.Equal("S100", Umgebung.Text(oForm, "laArtkode"));
                    Assert.EndsWith("KM0003", Umgebung.Text(oForm, "laSeriennummer"));
                    liSummen = (Stellplatzsumme[])Umgebung.Feld<DataGrid>(oForm, "Grid").DataSource;
                    Assert.Equal("WE01", liSummen.Single().Stplkode);
                });
            }
        }

        [Fact]
        public void Artikelinfo_meldet_unbekannten_Artikel_in_der_Sprache_des_Benutzers()
        {
            // Logs in as a different user than the default one.
            using (new Umgebung("rossi", "magazzino"))
            {
                // The language is set before the form is built, because the constructor looks up
                // "ZZZ" at once. The label must be in Italian and end with the unknown code, and
                // laArtkode stays empty.
                PocketRalbeToTechnik.Settings.Language = "IT";
                fArtikelinfo oForm = Umgebung.Oeffnen(new fArtikelinfo("ZZZ"));
                Assert.StartsWith("Articolo", Umgebung.Text(oForm, "laInfo"));
                Assert.EndsWith("ZZZ", Umgebung.Text(oForm, "laInfo"));
                Assert.Equal("", Umgebung.Text(oForm, "laArtkode"));
            }
        }
    }
}
