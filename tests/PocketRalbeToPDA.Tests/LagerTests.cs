/*
 * Drives the warehouse forms by scans and clicks against the simulated server in Umgebung, then
 * checks the server data. The forms covered are pallet-article assignment, goods-in by pallet and
 * by article, the main and transfer menus, and the location, fixed-location, depot and
 * delivery-note transfers. Palette returns the one pallet record with a given number. Menge
 * returns an article's stock in a depot and location, optionally for one serial id; depot 02's
 * stock sits under an empty location. Each test builds and disposes its own Umgebung, and stock
 * figures such as 500 of A100 at A0101, 120 of A200 at A0201 or 50 of A200 at WE01 are the
 * starting values its expectations are computed from. Queued Dialoge answers reply to message
 * boxes, and the message texts they record are checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pocket.RALNONO.Radix;
using Xunit;

namespace PocketRalbeToPDA.Tests
{
    /// <summary>Pallet-article assignment, incoming goods, the transfer menu and its transfers.</summary>
    public class LagerTests
    {
        static RadixServer.Palette Palette(Umgebung oUmgebung, string sKollonr)
        {
            // Single throws when no pallet, or more than one, has the number.
            return oUmgebung.oServer.Daten.Paletten.Single(q => q.Kollonr == sKollonr);
        }

        /// <summary>
        /// The default serial id "" asks for the stock of the article without a serial number.
        /// </summary>
        static double Menge(Umgebung oUmgebung, string sDepotid, string sStplid, string sArtid, string sSnid = "")
        {
            return oUmgebung.oServer.Daten.Menge(sDepotid, sStplid, sArtid, sSnid);
        }

        [Fact]
        public void Zuordnung_speichert_Artikel_und_Menge_auf_der_Palette()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fZuordnungArtikelPalette oForm = Umgebung.Oeffnen(new fZuordnungArtikelPalette());
                // The scanned pallet code is shown as the pallet number 1001.
                Umgebung.Scannen(oForm, "edPalette", "P00011001");
                Assert.Equal("1001", Umgebung.Text(oForm, "edPalette"));
                // Pallet 1001 shows the serial-number field; pallet 2001 in the next test hides
                // it.
                Assert.True(Umgebung.Feld<TextBox>(oForm, "edSeriennummer").Visible);
                Umgebung.Scannen(oForm, "edArtikel", "8001234500017");
                // The EAN scan fills edMenge with 500 and edRestmengeEM with 300.
                Assert.Equal("500", Umgebung.Text(oForm, "edMenge"));
                Assert.Equal("300", Umgebung.Text(oForm, "edRestmengeEM"));
                // The typed 250 replaces the suggestion and is stored as the pallet's quantity
                // along with article id ART-A100.
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "250";
                Umgebung.Klicken(oForm, "btZuordnen");

                RadixServer.Palette oPalette = Palette(oUmgebung, "1001");
                Assert.Equal("ART-A100", oPalette.Artid);
                Assert.Equal(250, oPalette.Kollonrmenge);
            }
        }

        [Fact]
        public void Zuordnung_mit_Seriennummer_und_ihre_Fehler()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fZuordnungArtikelPalette oForm = Umgebung.Oeffnen(new fZuordnungArtikelPalette());
                Umgebung.Scannen(oForm, "edPalette", "9999");
                // An unknown pallet number is named in the message, and the field is cleared.
                Assert.Contains("9999", Umgebung.Text(oForm, "laInfo"));
                Assert.Equal("", Umgebung.Text(oForm, "edPalette"));

                // a pallet of firm 0RA has no serial-number field: the server refuses the article without it
                Umgebung.Scannen(oForm, "edPalette", "2001");
                Assert.False(Umgebung.Feld<TextBox>(oForm, "edSeriennummer").Visible);
                Umgebung.Scannen(oForm, "edArtikel", "S100");
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "1";
                Umgebung.Klicken(oForm, "btZuordnen");
                Assert.StartsWith("Seriennummer fehlt", Umgebung.Text(oForm, "laInfo"));
                // The refused assignment leaves the pallet's article id empty.
                Assert.Equal("", Palette(oUmgebung, "2001").Artid);

                Umgebung.Scannen(oForm, "edPalette", "1001");
                // a serial number that belongs to no article, scanned before the article, asks for the article
                oUmgebung.oServer.Daten.Seriennummern.Add(new RadixServer.Seriennummer { Snid = "SN-OA1", Snseriennummer = "OA0001", Artid = "" });
                Umgebung.Scannen(oForm, "edSeriennummer", "OA0001");
                Assert.Equal(PocketRalbeToTechnikText.MissingArticle, Umgebung.Text(oForm, "laInfo"));
                // The serial scan is refused and cleared, and the form asks for the article first.
                Assert.Equal("", Umgebung.Text(oForm, "edSeriennummer"));
                Umgebung.Scannen(oForm, "edArtikel", "S200");
                Assert.Equal(PocketRalbeToTechnikText.InsertSN, Umgebung.Text(oForm, "laInfo"));
                Umgebung.Scannen(oForm, "edSeriennummer", "ks0002");
                // The lower-case scan is stored upper-case, and edRestmengeEM shows 1 for the
                // single serial unit.
                Assert.Equal("KS0002", Umgebung.Text(oForm, "edSeriennummer"));
                Assert.Equal("1", Umgebung.Text(oForm, "edRestmengeEM"));
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "1";
                Umgebung.Klicken(oForm, "btZuordnen");
                // The pallet keeps SN-KS2, the serial id of KS0002.
                Assert.Equal("SN-KS2", Palette(oUmgebung, "1001").Snid);
            }
        }

        [Fact]
        public void Zuordnung_mit_falscher_Menge_meldet_den_Fehler_und_behaelt_die_Palette()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fZuordnungArtikelPalette oForm = Umgebung.Oeffnen(new fZuordnungArtikelPalette());
                Umgebung.Scannen(oForm, "edPalette", "1001");
                Umgebung.Scannen(oForm, "edArtikel", "A100");
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "abc";
                Umgebung.Klicken(oForm, "btZuordnen");
                // A non-numeric quantity is reported, the pallet number stays in its field for
                // another try, and the pallet gets no article.
                Assert.Equal(PocketRalbeToTechnikText.QuantityConvertError, Umgebung.Text(oForm, "laInfo"));
                Assert.Equal("1001", Umgebung.Text(oForm, "edPalette"));
                Assert.Equal("", Palette(oUmgebung, "1001").Artid);
            }
        }

        [Fact]
        public void Wareneingang_Palette_bucht_den_Wareneingang_und_stellt_die_Palette_ein()
        {
            using (Umgebung oUmgebung = new Umgebung())
            using (Dialoge oDialoge = new Dialoge(Dialoge.Meldung(DialogResult.OK)))
            {
                fUmbuchungWareneingangPalette oForm = Umgebung.Oeffnen(new fUmbuchungWareneingangPalette(1));
                Umgebung.Scannen(oForm, "edPalette", "2002");
                // Pallet 2002 carries 40 of A200, and A0201 is suggested as its location.
                Assert.Equal("40", Umgebung.Text(oForm, "edMenge"));
                Assert.Equal("A0201", Umgebung.Text(oForm, "edStellplatzVorschlag"));
                // The target location is accepted in lower case.
                Umgebung.Scannen(oForm, "edZielstellplatz", "a0201");
                Umgebung.Klicken(oForm, "btBuchung");

                // This form adds " - OK" to the save message, unlike the goods-in article form.
                Assert.Equal(new[] { PocketRalbeToTechnikText.SaveTransfer + " - OK" }, oDialoge.liMeldungen);
                // The pallet's 40 leave goods-in location WE01, 50 down to 10, and join A0201, 120
                // up to 160.
                Assert.Equal(10, Menge(oUmgebung, "DEP-01", "STP-WE01", "ART-A200"));
                Assert.Equal(160, Menge(oUmgebung, "DEP-01", "STP-A0201", "ART-A200"));
                // The pallet record now stands at the target location.
                Assert.Equal("STP-A0201", Palette(oUmgebung, "2002").Stplid);
            }
        }

        [Fact]
        public void Wareneingang_Palette_ohne_Artikel_unbekannt_oder_ohne_Stellplatz()
        {
            using (Umgebung oUmgebung = new Umgebung())
            using (Dialoge oDialoge = new Dialoge(Dialoge.Meldung(DialogResult.OK)))
            {
                fUmbuchungWareneingangPalette oForm = Umgebung.Oeffnen(new fUmbuchungWareneingangPalette(1));
                Umgebung.Scannen(oForm, "edPalette", "2001");
                // Pallet 2001 has no article: a message box is raised, answered by the queued OK,
                // and the field is cleared.
                Assert.Equal(new[] { PocketRalbeToTechnikText.NoArticleOnPallet }, oDialoge.liMeldungen);
                Assert.Equal("", Umgebung.Text(oForm, "edPalette"));

                Umgebung.Scannen(oForm, "edPalette", "9999");
                // An unknown pallet number is named in the info line.
                Assert.Contains("9999", Umgebung.Text(oForm, "laInfo"));

                Umgebung.Scannen(oForm, "edPalette", "2002");
                Umgebung.Scannen(oForm, "edZielstellplatz", "Z9999");
                // An unknown target location is refused, and the pallet keeps its empty location.
                Assert.Equal(PocketRalbeToTechnikText.StoringPosNotFound, Umgebung.Text(oForm, "laInfo"));
                Assert.Equal("", Palette(oUmgebung, "2002").Stplid);
            }
        }

        [Fact]
        public void Wareneingang_Artikel_bucht_vom_Wareneingangsstellplatz()
        {
            using (Umgebung oUmgebung = new Umgebung())
            using (Dialoge oDialoge = new Dialoge(Dialoge.Meldung(DialogResult.OK)))
            {
                fUmbuchenWareneingangArtikel oForm = Umgebung.Oeffnen(new fUmbuchenWareneingangArtikel());
                // The source location WE01 is filled in as soon as the form opens.
                Assert.Equal("WE01", Umgebung.Text(oForm, "edQuellstellplatz"));
                Umgebung.Scannen(oForm, "edArtikel", "A100");
                // 300 is A100's stock at WE01, and A0101 its suggested target; scanning C0101
                // overrides the suggestion.
                Assert.Equal("300", Umgebung.Text(oForm, "edMenge"));
                Assert.Equal("A0101", Umgebung.Text(oForm, "edZielstellplatz"));
                Umgebung.Scannen(oForm, "edZielstellplatz", "C0101");
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "100";
                Umgebung.Klicken(oForm, "btBuchung");

                Assert.Equal(new[] { PocketRalbeToTechnikText.SaveTransfer }, oDialoge.liMeldungen);
                // Moving 100 leaves 200 at WE01 and puts 100 at C0101; the save message has no " -
                // OK" suffix.
                Assert.Equal(200, Menge(oUmgebung, "DEP-01", "STP-WE01", "ART-A100"));
                Assert.Equal(100, Menge(oUmgebung, "DEP-01", "STP-C0101", "ART-A100"));
            }
        }

        [Fact]
        public void Wareneingang_Artikel_ohne_Bestand_ohne_Seriennummer_und_zu_viel()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fUmbuchenWareneingangArtikel oForm = Umgebung.Oeffnen(new fUmbuchenWareneingangArtikel());
                Umgebung.Scannen(oForm, "edArtikel", "S300");
                // S300 has no stock at WE01 and is refused.
                Assert.Equal(PocketRalbeToTechnikText.ArticleNotFound, Umgebung.Text(oForm, "laInfo"));

                Umgebung.Scannen(oForm, "edArtikel", "S200");
                Assert.Equal(PocketRalbeToTechnikText.InsertSN, Umgebung.Text(oForm, "laInfo"));
                // Booking a serial article without its serial number is refused with the same
                // prompt.
                Umgebung.Klicken(oForm, "btBuchung");
                Assert.Equal(PocketRalbeToTechnikText.InsertSN, Umgebung.Text(oForm, "laInfo"));

                Umgebung.Scannen(oForm, "edArtikel", "A200");
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "51";
                Umgebung.Klicken(oForm, "btBuchung");
                // 51 is one more than the 50 of A200 at WE01, so the server's error text is shown
                // and no stock moves, including S200's unit SN-KS2.
                Assert.StartsWith("Nicht genügend Bestand", Umgebung.Text(oForm, "laInfo"));
                Assert.Equal(50, Menge(oUmgebung, "DEP-01", "STP-WE01", "ART-A200"));
                Assert.Equal(1, Menge(oUmgebung, "DEP-01", "STP-WE01", "ART-S200", "SN-KS2"));
            }
        }

        [Fact]
        public void Wareneingang_Artikel_ohne_Menge_meldet_den_Fehler()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fUmbuchenWareneingangArtikel oForm = Umgebung.Oeffnen(new fUmbuchenWareneingangArtikel());
                Umgebung.Scannen(oForm, "edArtikel", "A100");
                Umgebung.Scannen(oForm, "edZielstellplatz", "C0101");
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "";
                Umgebung.Klicken(oForm, "btBuchung");
                // An emptied quantity counts as unconvertible rather than zero, and the 300 at
                // WE01 stay put.
                Assert.Equal(PocketRalbeToTechnikText.QuantityConvertError, Umgebung.Text(oForm, "laInfo"));
                Assert.Equal(300, Menge(oUmgebung, "DEP-01", "STP-WE01", "ART-A100"));
            }
        }

        [Fact]
        public void Hauptmenue_und_Umbuchungsmenue_oeffnen_jede_Lagerfunktion()
        {
            using (new Umgebung(null))
            {
                List<string> liGeoeffnet = new List<string>();
                // Every form a menu button opens is recorded by type name and closed at once, so
                // the list gives the order in which forms opened.
                Func<Form, bool> oSchliessen = f => { liGeoeffnet.Add(f.GetType().Name); f.Close(); return true; };
                // fMain is expected to show the login form first; the credentials typed there get
                // past it, and then four recorders take the forms opened by the four buttons.
                using (new Dialoge(Dialoge.Formular<fACSLogin>(f =>
                {
                    Umgebung.Feld<TextBox>(f, "edBenutzer").Text = "mueller";
                    Umgebung.Feld<TextBox>(f, "edPasswort").Text = "lager";
                    Umgebung.Klicken(f, "btOK");
                }), oSchliessen, oSchliessen, oSchliessen, oSchliessen))
                {
                    fMain oMain = Umgebung.Oeffnen(new fMain());
                    foreach (string sButton in new[] { "btZuordnungPaletteArtikel", "btUmbuchenWareneingang", "btUmbuchenWareneingangArtikel", "btUmbuchen" })
                        Umgebung.Klicken(oMain, sButton);
                }
                // Five recorders for the five transfer-menu buttons.
                using (new Dialoge(oSchliessen, oSchliessen, oSchliessen, oSchliessen, oSchliessen))
                {
                    fMainUmbuchen oForm = Umgebung.Oeffnen(new fMainUmbuchen());
                    foreach (string sButton in new[] { "btUmbuchenPalette", "btUmbuchenVarStellplatz", "btUmbuchenFixerStellplatz", "btUmbuchenDepot", "btUmbuchungVKLFS" })
                        Umgebung.Klicken(oForm, sButton);
                    Umgebung.Klicken(oForm, "btClose");
                    // btClose hides the transfer menu.
                    Assert.False(oForm.Visible);
                }
                // fUmbuchungWareneingangPalette appears twice, once from btUmbuchenWareneingang on
                // the main menu and once from btUmbuchenPalette on the transfer menu; btUmbuchen
                // opens fMainUmbuchen.
                Assert.Equal(new[] { "fZuordnungArtikelPalette", "fUmbuchungWareneingangPalette", "fUmbuchenWareneingangArtikel", "fMainUmbuchen",
                                     "fUmbuchungWareneingangPalette", "fUmbuchenVarStellplatz", "fUmbuchenFixerStellplatz", "fUmbuchenDepot", "fUmbuchungVKLFS" },
                             liGeoeffnet);
            }
        }

        [Fact]
        public void Palettenumbuchung_fragt_nach_der_aelteren_Palette_und_verweigert_denselben_Stellplatz()
        {
            using (Umgebung oUmgebung = new Umgebung())
            using (Dialoge oDialoge = new Dialoge(Dialoge.Meldung(DialogResult.Yes), Dialoge.Meldung(DialogResult.No),
                                                  Dialoge.Meldung(DialogResult.OK), Dialoge.Meldung(DialogResult.Yes)))
            {
                fUmbuchungWareneingangPalette oForm = Umgebung.Oeffnen(new fUmbuchungWareneingangPalette(2));
                Umgebung.Scannen(oForm, "edPalette", "1003");
                // After the Yes the pallet scan is dropped and the field cleared. Scanned again
                // and answered No, the pallet loads with the suggestion A0101.
                Assert.Equal("", Umgebung.Text(oForm, "edPalette"));

                Umgebung.Scannen(oForm, "edPalette", "1003");
                Assert.Equal("A0101", Umgebung.Text(oForm, "edStellplatzVorschlag"));
                // Pallet 1003's 400 of A100 already stand at A0102, so booking there is refused
                // with ChangeStoringPos and nothing moves.
                Umgebung.Scannen(oForm, "edZielstellplatz", "A0102");
                Umgebung.Klicken(oForm, "btBuchung");
                Assert.Equal(PocketRalbeToTechnikText.ChangeStoringPos, Umgebung.Text(oForm, "laInfo"));
                Assert.Equal(400, Menge(oUmgebung, "DEP-01", "STP-A0102", "ART-A100"));

                // Booking to C0101 moves all 400 from A0102 and sets the pallet's location to
                // STP-C0101.
                Umgebung.Scannen(oForm, "edZielstellplatz", "C0101");
                Umgebung.Klicken(oForm, "btBuchung");
                Assert.Equal(4, oDialoge.liMeldungen.Count);
                Assert.Equal(PocketRalbeToTechnikText.SaveTransfer, oDialoge.liMeldungen[2]);
                Assert.Equal(0, Menge(oUmgebung, "DEP-01", "STP-A0102", "ART-A100"));
                Assert.Equal(400, Menge(oUmgebung, "DEP-01", "STP-C0101", "ART-A100"));
                Assert.Equal("STP-C0101", Palette(oUmgebung, "1003").Stplid);
            }
        }

        [Fact]
        public void Stellplatzumbuchung_bucht_zwischen_Stellplaetzen()
        {
            using (Umgebung oUmgebung = new Umgebung())
            using (Dialoge oDialoge = new Dialoge(Dialoge.Meldung(DialogResult.OK)))
            {
                fUmbuchenVarStellplatz oForm = Umgebung.Oeffnen(new fUmbuchenVarStellplatz());
                Umgebung.Scannen(oForm, "edArtikel", "A200");
                Umgebung.Scannen(oForm, "edQuellstellplatz", "A0201");
                // Choosing source A0201 fills in its whole stock, 120, as the quantity; booking 20
                // to B0201 leaves 100 behind.
                Assert.Equal("120", Umgebung.Text(oForm, "edMenge"));
                Umgebung.Scannen(oForm, "edZielstellplatz", "B0201");
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "20";
                Umgebung.Klicken(oForm, "btBuchung");

                Assert.Equal(new[] { PocketRalbeToTechnikText.SaveTransfer }, oDialoge.liMeldungen);
                Assert.Equal(100, Menge(oUmgebung, "DEP-01", "STP-A0201", "ART-A200"));
                Assert.Equal(20, Menge(oUmgebung, "DEP-01", "STP-B0201", "ART-A200"));
            }
        }

        [Fact]
        public void Stellplatzumbuchung_Fehler_von_Quelle_Ziel_und_Menge()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fUmbuchenVarStellplatz oForm = Umgebung.Oeffnen(new fUmbuchenVarStellplatz());
                Umgebung.Scannen(oForm, "edArtikel", "A200");
                Umgebung.Scannen(oForm, "edQuellstellplatz", "X1");
                // An unknown source location is named in the message.
                Assert.Contains("X1", Umgebung.Text(oForm, "laInfo"));
                Umgebung.Scannen(oForm, "edQuellstellplatz", "C0101");
                // C0101 holds no A200 that could be taken.
                Assert.Equal(PocketRalbeToTechnikText.ArticleNotFound, Umgebung.Text(oForm, "laInfo"));

                Umgebung.Scannen(oForm, "edQuellstellplatz", "A0201");
                Umgebung.Scannen(oForm, "edZielstellplatz", "A0101");
                // A0101 is refused as the target, named in the message, and cleared.
                Assert.Contains("A0101", Umgebung.Text(oForm, "laInfo"));
                Assert.Equal("", Umgebung.Text(oForm, "edZielstellplatz"));

                Umgebung.Scannen(oForm, "edZielstellplatz", "C0101");
                // 121 is one more than the 120 at A0201, so the server refuses and the stock
                // stays.
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "121";
                Umgebung.Klicken(oForm, "btBuchung");
                Assert.StartsWith("Nicht genügend Bestand", Umgebung.Text(oForm, "laInfo"));
                Assert.Equal(120, Menge(oUmgebung, "DEP-01", "STP-A0201", "ART-A200"));
            }
        }

        [Fact]
        public void Stellplatzumbuchung_ohne_Artikel_oder_ohne_Menge_meldet_den_Fehler()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fUmbuchenVarStellplatz oForm = Umgebung.Oeffnen(new fUmbuchenVarStellplatz());
                Umgebung.Scannen(oForm, "edArtikel", "A200");
                Umgebung.Scannen(oForm, "edQuellstellplatz", "A0201");
                // An unknown article scanned after the source is reported only when the target is
                // scanned.
                Umgebung.Scannen(oForm, "edArtikel", "X9");
                Umgebung.Scannen(oForm, "edZielstellplatz", "B0201");
                Assert.Equal(PocketRalbeToTechnikText.MissingArticle, Umgebung.Text(oForm, "laInfo"));

                Umgebung.Scannen(oForm, "edArtikel", "A200");
                Umgebung.Scannen(oForm, "edZielstellplatz", "B0201");
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "abc";
                Umgebung.Klicken(oForm, "btBuchung");
                // A non-numeric quantity is reported, and the 120 at A0201 stay put.
                Assert.Equal(PocketRalbeToTechnikText.QuantityConvertError, Umgebung.Text(oForm, "laInfo"));
                Assert.Equal(120, Menge(oUmgebung, "DEP-01", "STP-A0201", "ART-A200"));
            }
        }

        [Fact]
        public void Automatische_Stellplatzumbuchung_aus_dem_IU_Etikett()
        {
            using (Umgebung oUmgebung = new Umgebung())
            using (Dialoge oDialoge = new Dialoge(Dialoge.Meldung(DialogResult.OK)))
            {
                fUmbuchenFixerStellplatz oForm = Umgebung.Oeffnen(new fUmbuchenFixerStellplatz());
                // The label's parts are separated by "$". With the serial part empty, A100 at
                // C0101 is reported as not found.
                Umgebung.Scannen(oForm, "edArtikel", "IU$A100$$C0101");
                Assert.Equal(PocketRalbeToTechnikText.ArticleNotFound, Umgebung.Text(oForm, "laInfo"));

                Umgebung.Scannen(oForm, "edArtikel", "IU$S100$KM0003$WE01");
                // The S100 label with serial KM0003 at WE01 fills in the serial, the source, the
                // target suggestion B0101 and the quantity 1, so a single click books it.
                Assert.Equal("KM0003", Umgebung.Text(oForm, "edSN"));
                Assert.Equal("WE01", Umgebung.Text(oForm, "edQuellstellplatz"));
                Assert.Equal("B0101", Umgebung.Text(oForm, "edZielstellplatz"));
                Assert.Equal("1", Umgebung.Text(oForm, "edMenge"));
                Umgebung.Klicken(oForm, "btBuchung");

                Assert.Equal(new[] { PocketRalbeToTechnikText.SaveTransfer }, oDialoge.liMeldungen);
                // The serial unit SN-KM3 moves from WE01 to B0101.
                Assert.Equal(0, Menge(oUmgebung, "DEP-01", "STP-WE01", "ART-S100", "SN-KM3"));
                Assert.Equal(1, Menge(oUmgebung, "DEP-01", "STP-B0101", "ART-S100", "SN-KM3"));
            }
        }

        [Fact]
        public void Depotumbuchung_mit_den_Vorgaben_der_Lagerschablone()
        {
            using (Umgebung oUmgebung = new Umgebung())
            using (Dialoge oDialoge = new Dialoge(Dialoge.Meldung(DialogResult.OK)))
            {
                fUmbuchenDepot oForm = Umgebung.Oeffnen(new fUmbuchenDepot());
                // Source and target depots come filled in as 01 and 02.
                Assert.Equal("01", Umgebung.Text(oForm, "edQuelldepot"));
                Assert.Equal("02", Umgebung.Text(oForm, "edZieldepot"));
                Umgebung.Scannen(oForm, "edArtikel", "A100");
                // The filled-in depot is scanned again so the form runs its scan handling for it
                // and suggests the source location A0101.
                Umgebung.Scannen(oForm, "edQuelldepot", Umgebung.Text(oForm, "edQuelldepot"));
                Assert.Equal("A0101", Umgebung.Text(oForm, "edQuellStellplatzAD"));
                Umgebung.Scannen(oForm, "edQuellstellplatz", "A0101");
                Umgebung.Scannen(oForm, "edZieldepot", Umgebung.Text(oForm, "edZieldepot"));
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "100";
                Umgebung.Klicken(oForm, "btBuchung");

                Assert.Equal(new[] { PocketRalbeToTechnikText.SaveTransfer }, oDialoge.liMeldungen);
                // 100 leave A0101, 500 down to 400, while depot 02's stock rises by 100 to 1100.
                Assert.Equal(400, Menge(oUmgebung, "DEP-01", "STP-A0101", "ART-A100"));
                Assert.Equal(1100, Menge(oUmgebung, "DEP-02", "", "ART-A100"));
            }
        }

        [Fact]
        public void Depotumbuchung_verweigert_dasselbe_Depot_und_zu_viel()
        {
            using (Umgebung oUmgebung = new Umgebung())
            using (Dialoge oDialoge = new Dialoge(Dialoge.Meldung(DialogResult.OK)))
            {
                fUmbuchenDepot oForm = Umgebung.Oeffnen(new fUmbuchenDepot());
                Umgebung.Scannen(oForm, "edArtikel", "A100");
                Umgebung.Scannen(oForm, "edQuelldepot", "01");
                Umgebung.Scannen(oForm, "edQuellstellplatz", "A0102");
                Umgebung.Scannen(oForm, "edZieldepot", "01");
                Umgebung.Scannen(oForm, "edZielstellplatz", "C0101");
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "10";
                Umgebung.Klicken(oForm, "btBuchung");
                // Depot 01 as both source and target is refused with DepotMessage, answered by the
                // queued OK, and the target depot is cleared.
                Assert.Equal(new[] { PocketRalbeToTechnikText.DepotMessage }, oDialoge.liMeldungen);
                Assert.Equal("", Umgebung.Text(oForm, "edZieldepot"));

                Umgebung.Scannen(oForm, "edZieldepot", "02");
                // 401 is one more than the 400 at A0102, so nothing moves and C0101 stays at 0.
                Umgebung.Feld<TextBox>(oForm, "edMenge").Text = "401";
                Umgebung.Klicken(oForm, "btBuchung");
                Assert.StartsWith("Nicht genügend Bestand", Umgebung.Text(oForm, "laInfo"));
                Assert.Equal(400, Menge(oUmgebung, "DEP-01", "STP-A0102", "ART-A100"));
                Assert.Equal(0, Menge(oUmgebung, "DEP-01", "STP-C0101", "ART-A100"));
            }
        }

        [Fact]
        public void Depotumbuchung_ohne_Menge_und_mit_neuem_Quelldepot()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fUmbuchenDepot oForm = Umgebung.Oeffnen(new fUmbuchenDepot());
                Umgebung.Scannen(oForm, "edArtikel", "A100");
                Umgebung.Scannen(oForm, "edQuelldepot", "01");
                Umgebung.Scannen(oForm, "edQuellstellplatz", "A0101");
                Umgebung.Scannen(oForm, "edZieldepot", "02");
                // No quantity is filled in here; booking with it empty is refused, and the 500 at
                // A0101 stay.
                Assert.Equal("", Umgebung.Text(oForm, "edMenge"));
                Umgebung.Klicken(oForm, "btBuchung");
                Assert.Equal(PocketRalbeToTechnikText.QuantityConvertError, Umgebung.Text(oForm, "laInfo"));
                Assert.Equal(500, Menge(oUmgebung, "DEP-01", "STP-A0101", "ART-A100"));

                // a location of depot 01 does not stay with depot 02
                Umgebung.Scannen(oForm, "edQuelldepot", "02");
                Assert.Equal("", Umgebung.Text(oForm, "edQuellstellplatz"));
            }
        }

        [Fact]
        public void Lieferscheinumbuchung_bestaetigt_jede_Seriennummer_vor_der_Umbuchung()
        {
            using (Umgebung oUmgebung = new Umgebung())
            {
                fUmbuchungVKLFS oForm = Umgebung.Oeffnen(new fUmbuchungVKLFS());
                Umgebung.Scannen(oForm, "edLieferschein", "LI9999");
                // An unknown delivery note is named in the message.
                Assert.Contains("LI9999", Umgebung.Text(oForm, "laInfo"));

                Umgebung.Scannen(oForm, "edLieferschein", "li0001");
                // The note number is accepted in lower case, and the label names S100 as the first
                // article to confirm.
                Assert.StartsWith(PocketRalbeToTechnikText.Article + ": S100", Umgebung.Text(oForm, "laArtikel"));
                Umgebung.Scannen(oForm, "edSeriennummer", "");
                // An empty serial scan only brings the prompt for the serial number.
                Assert.Equal(PocketRalbeToTechnikText.InsertSN, Umgebung.Text(oForm, "laInfo"));
                Umgebung.Scannen(oForm, "edSeriennummer", "KS0001");
                // KS0001 belongs to S200, not to the current S100, so it is rejected with a
                // message naming it.
                Assert.Contains("KS0001", Umgebung.Text(oForm, "laInfo"));
                Umgebung.Scannen(oForm, "edSeriennummer", "KM0001");
                Umgebung.Scannen(oForm, "edSeriennummer", "KM0002");
                // Once both S100 units are confirmed the form moves on to S200, and the transfer
                // button stays disabled until every serial is confirmed.
                Assert.False(Umgebung.Feld<Button>(oForm, "btUmbuchung").Enabled);
                Assert.StartsWith(PocketRalbeToTechnikText.Article + ": S200", Umgebung.Text(oForm, "laArtikel"));
                Umgebung.Scannen(oForm, "edSeriennummer", "KS0001");
                Assert.True(Umgebung.Feld<Button>(oForm, "btUmbuchung").Enabled);
                Umgebung.Klicken(oForm, "btUmbuchung");

                // Each confirmed unit moves from B0101 in depot 01 to depot 02's stock under the
                // empty location.
                Assert.Equal(PocketRalbeToTechnikText.TransferDone, Umgebung.Text(oForm, "laInfo"));
                foreach (string[] s in new[] { new[] { "ART-S100", "SN-KM1" }, new[] { "ART-S100", "SN-KM2" }, new[] { "ART-S200", "SN-KS1" } })
                {
                    Assert.Equal(0, Menge(oUmgebung, "DEP-01", "STP-B0101", s[0], s[1]));
                    Assert.Equal(1, Menge(oUmgebung, "DEP-02", "", s[0], s[1]));
                }
            }
        }
    }
}
