// Stand-in for the Radix ERP server, written from the client's calls: InventurService (inventories and their counts).

using System;
using System.Linq;
using Pocket.RALNONO.Radix.InventurNS;

namespace RadixServer
{
    public class InventurDienst : Dienst
    {
        public InventurDienst(Daten oDaten) : base(oDaten) { }

        // the answers that are plain strings carry no language: they hold the German and the Italian text
        static string Text(string sDE, string sIT) { return sDE + " / " + sIT; }

        public IvLagerinventar GetLagerinventarFromScan(string inScan)
        {
            string sKode = (inScan ?? "").Trim();
            var oInventar = Daten.Inventare.FirstOrDefault(q => Gleich(q.Lagerinvkode, sKode));
            if (sKode == "" || oInventar == null)
                return new IvLagerinventar { Error = Text("Inventur " + sKode + " nicht gefunden", "Inventario " + sKode + " non trovato") };
            if (oInventar.Abgeschlossen)
                return new IvLagerinventar { Error = Text("Inventur " + oInventar.Lagerinvkode + " ist abgeschlossen", "Inventario " + oInventar.Lagerinvkode + " chiuso") };
            var oErgebnis = Kopie<IvLagerinventar>(oInventar);
            oErgebnis.Depot = Kopie<Pocket.RALNONO.Radix.InventurNS.Depot>(Daten.DepotVonID(oInventar.Depotid));
            return oErgebnis;
        }

        public ServiceResult GetArtikelBestand(string inArtid, string inDepotid, string inStplid, ref double outBestand, ref bool outBestandSpecified)
        {
            if (Daten.ArtikelVonID(inArtid) == null) return Fehler<ServiceResult>(ArtikelFehltDE, ArtikelFehltIT);
            outBestand = Daten.Menge(inDepotid, inStplid, inArtid, "");
            outBestandSpecified = true;
            return OK<ServiceResult>();
        }

        public string GetLagerinventarMengeErfasst(IvLagerinventar inLagerinventar, string inArtid, string inSnid)
        {
            var oInventar = inLagerinventar != null ? Daten.Inventare.FirstOrDefault(q => q.Lagerinvid == inLagerinventar.Lagerinvid) : null;
            if (oInventar == null) return 0.ToString("g");
            return Math.Round(oInventar.Zaehlungen.Where(q => q.Artid == inArtid && (string.IsNullOrEmpty(inSnid) || q.Snid == inSnid)).Sum(q => q.Menge), 5).ToString("g");
        }

        // empty when the location may be counted for the article, else the question to ask
        public string CheckStellplatzOkForInventar(string inDepotid, string inStplid, string inArtid)
        {
            var oStellplatz = Daten.StellplatzVonID(inStplid);
            if (oStellplatz == null || oStellplatz.Depotid != inDepotid)
                return Text("Stellplatz gehört nicht zum Depot der Inventur. Trotzdem zählen?", "L'ubicazione non appartiene al deposito dell'inventario. Continuare?");
            var liAndere = Daten.Bestand(oStellplatz.Depotid, oStellplatz.Stplid, "", "").GroupBy(q => q.Artid)
                                .Where(g => g.Key != inArtid && g.Sum(q => q.Menge) > 0)
                                .Select(g => Daten.ArtikelVonID(g.Key).Artkode).ToList();
            if (liAndere.Count == 0 || Daten.Menge(oStellplatz.Depotid, oStellplatz.Stplid, inArtid, "") > 0) return "";
            string sAndere = string.Join(", ", liAndere);
            return Text("Stellplatz " + oStellplatz.Stplkode + " enthält andere Artikel (" + sAndere + "). Trotzdem zählen?",
                        "L'ubicazione " + oStellplatz.Stplkode + " contiene altri articoli (" + sAndere + "). Continuare?");
        }

        public ServiceResult CreateLagerinventarbewegungWithUserContext(string inLagerinvid, DateTime inDatum, bool inDatumSpecified, string inArtid, string inVerpackung, string inSeriennummer, string inStplid, decimal inMenge, bool inMengeSpecified, UserContext inUserContext)
        {
            if (inUserContext == null || BenutzerVonID(inUserContext.UserID) == null) return Fehler<ServiceResult>(BenutzerFehltDE, BenutzerFehltIT);
            var oInventar = Daten.Inventare.FirstOrDefault(q => q.Lagerinvid == inLagerinvid);
            if (oInventar == null) return Fehler<ServiceResult>("Inventur nicht gefunden", "Inventario non trovato");
            if (oInventar.Abgeschlossen) return Fehler<ServiceResult>("Inventur ist abgeschlossen", "Inventario chiuso");
            var oArtikel = Daten.ArtikelVonID(inArtid);
            if (oArtikel == null) return Fehler<ServiceResult>(ArtikelFehltDE, ArtikelFehltIT);
            string sSnid = "";
            if (oArtikel.Artseriennummer == 1)
            {
                string sSeriennummer = (inSeriennummer ?? "").Trim();
                var oSeriennummer = Daten.Seriennummern.FirstOrDefault(q => q.Artid == inArtid && Gleich(q.Snseriennummer, sSeriennummer));
                if (oSeriennummer == null)
                    return Fehler<ServiceResult>(SeriennummerFehltDE + " (Artikel " + oArtikel.Artkode + "): " + sSeriennummer,
                                                 SeriennummerFehltIT + " (articolo " + oArtikel.Artkode + "): " + sSeriennummer);
                sSnid = oSeriennummer.Snid;
            }
            var oDepot = Daten.DepotVonID(oInventar.Depotid);
            string sStplid = "";
            if (oDepot.Depotsummejestellplatz == 1)
            {
                var oStellplatz = Daten.StellplatzVonID(inStplid);
                if (oStellplatz == null || oStellplatz.Depotid != oDepot.Depotid)
                    return Fehler<ServiceResult>(StellplatzFehltDE + " (Depot " + oDepot.Depotkode + ")", StellplatzFehltIT + " (deposito " + oDepot.Depotkode + ")");
                sStplid = oStellplatz.Stplid;
            }
            if (inMenge < 0) return Fehler<ServiceResult>("Die Menge darf nicht negativ sein", "La quantità non può essere negativa");
            oInventar.Zaehlungen.Add(new Inventarzaehlung
            {
                Artid = inArtid, Snid = sSnid, Stplid = sStplid, Menge = Math.Round((double)inMenge, 5),
                Datum = inDatum, UserID = inUserContext.UserID,
            });
            return OK<ServiceResult>();
        }
    }
}
