// Stand-in for the Radix ERP server, written from the client's calls: VerkaufService (packing lists, delivery, labels, documents, orders).

using System;
using System.Linq;
using Pocket.RALNONO.Radix.VerkaufNS;
using VK = Pocket.RALNONO.Radix.VerkaufNS;

namespace RadixServer
{
    public class VerkaufDienst : Dienst
    {
        public VerkaufDienst(Daten oDaten) : base(oDaten) { }

        Ladeliste GetLadeliste(string sVklfsid) { return Daten.Ladelisten.FirstOrDefault(q => q.VklfsID == sVklfsid); }
        Ladeliste GetLadelisteVonDokid(string sDokid) { return Daten.Ladelisten.FirstOrDefault(q => q.DokID == sDokid); }

        VkLadelistePosition GetPosition(Ladelisteposition oPosition)
        {
            var oErgebnis = Kopie<VkLadelistePosition>(oPosition);
            var oArtikel = Daten.ArtikelVonID(oPosition.Artid);
            oErgebnis.Artkode = oArtikel.Artkode;
            oErgebnis.Artsuchtext = oArtikel.Artsuchtext;
            return oErgebnis;
        }

        bool Angemeldet(UserContext oUserContext) { return oUserContext != null && BenutzerVonID(oUserContext.UserID) != null; }

        public ServiceResult GetLadelisteByID(string inVklfskey, string inFirmaid, string inSprid, int inStatus, bool inStatusSpecified, bool inMitBewegungen, bool inMitBewegungenSpecified, ref VkLadeliste outLadeliste)
        {
            string sKode = (inVklfskey ?? "").Trim();
            var oLadeliste = Daten.Ladelisten.FirstOrDefault(q => Gleich(q.Vklfskey, sKode) || Gleich(q.VklfsID, sKode));
            outLadeliste = null;
            if (sKode == "" || oLadeliste == null) return Fehler<ServiceResult>(LadelisteFehltDE + ": " + sKode, LadelisteFehltIT + ": " + sKode);
            if (oLadeliste.Ausgeliefert)
                return Fehler<ServiceResult>("Ladeliste " + oLadeliste.Vklfskey + " ist schon ausgeliefert", "Packinglist " + oLadeliste.Vklfskey + " già consegnata");
            outLadeliste = Kopie<VkLadeliste>(oLadeliste);
            return OK<ServiceResult>();
        }

        // a position of the article (and serial number); with inNurOffene only one not yet fully picked
        public ServiceResult GetLadelisteBewegung(string inVklfsid, string inVklfsbewid, string inStplid, string inArtid, string inSnid, string inVerpackung, bool inNurOffene, bool inNurOffeneSpecified, int inStatus, bool inStatusSpecified, ref VkLadelistePosition outLadelistePosition)
        {
            outLadelistePosition = null;
            var oLadeliste = GetLadeliste(inVklfsid);
            if (oLadeliste == null) return Fehler<ServiceResult>(LadelisteFehltDE, LadelisteFehltIT);
            var liPositionen = oLadeliste.Positionen.Where(q => (string.IsNullOrEmpty(inArtid) || q.Artid == inArtid)
                                                                && (string.IsNullOrEmpty(inVklfsbewid) || q.ID == inVklfsbewid)
                                                                && (string.IsNullOrEmpty(inStplid) || q.Stplid == inStplid)).ToList();
            var oArtikel = Daten.ArtikelVonID(inArtid);
            string sArtikel = oArtikel != null ? oArtikel.Artkode : inArtid;
            if (liPositionen.Count == 0)
                return Fehler<ServiceResult>("Artikel " + sArtikel + " ist nicht auf der Ladeliste", "Articolo " + sArtikel + " non presente nella packinglist");
            var oPosition = liPositionen.FirstOrDefault(q => q.Mengekommissioniert < q.Menge
                                                             && !(!string.IsNullOrEmpty(inSnid) && oLadeliste.Positionen.Any(p => p.Entnahmen.Any(e => e.Snid == inSnid))));
            if (oPosition == null && inNurOffene)
                return Fehler<ServiceResult>("Keine offene Position für Artikel " + sArtikel, "Nessuna posizione aperta per l'articolo " + sArtikel);
            outLadelistePosition = GetPosition(oPosition ?? liPositionen[0]);
            return OK<ServiceResult>();
        }

        // the picked quantity of a position, from its location and with its serial number; a new pick of the same serial number (or of an article without) replaces the former
        public ServiceResult SetLadelistebewMengeStellplatzSeriennummer(string inVklfsbewid, string inVerpackung, string inStplid, string inArtid, string inSnid, decimal inMenge, bool inMengeSpecified, int inStatus, bool inStatusSpecified, string inBemerkung, UserContext inUserContext)
        {
            if (!Angemeldet(inUserContext)) return Fehler<ServiceResult>(BenutzerFehltDE, BenutzerFehltIT);
            var oLadeliste = Daten.Ladelisten.FirstOrDefault(q => q.Positionen.Any(p => p.ID == inVklfsbewid));
            if (oLadeliste == null) return Fehler<ServiceResult>("Position der Ladeliste nicht gefunden", "Posizione della packinglist non trovata");
            if (oLadeliste.Ausgeliefert) return Fehler<ServiceResult>("Ladeliste ist schon ausgeliefert", "Packinglist già consegnata");
            var oPosition = oLadeliste.Positionen.First(q => q.ID == inVklfsbewid);
            var oArtikel = Daten.ArtikelVonID(inArtid);
            if (oArtikel == null || oPosition.Artid != inArtid) return Fehler<ServiceResult>("Artikel passt nicht zur Position", "L'articolo non corrisponde alla posizione");
            if (oArtikel.Artgesperrt > new DateTime(1900, 1, 1)) return Fehler<ServiceResult>("Artikel " + oArtikel.Artkode + " ist gesperrt", "Articolo " + oArtikel.Artkode + " bloccato");
            string sSnid = inSnid ?? "";
            if (oArtikel.Artseriennummer == 1)
            {
                var oSeriennummer = Daten.SeriennummerVonID(sSnid);
                if (oSeriennummer == null || oSeriennummer.Artid != inArtid)
                    return Fehler<ServiceResult>("Seriennummer fehlt oder gehört nicht zu Artikel " + oArtikel.Artkode, "Numero di serie mancante o non dell'articolo " + oArtikel.Artkode);
                if (oLadeliste.Positionen.Any(p => p != oPosition && p.Entnahmen.Any(e => e.Snid == sSnid)))
                    return Fehler<ServiceResult>("Seriennummer " + oSeriennummer.Snseriennummer + " ist schon kommissioniert", "Numero di serie " + oSeriennummer.Snseriennummer + " già commissionato");
            }
            else sSnid = "";
            double eMenge = Math.Round((double)inMenge, 5);
            if (eMenge <= 0) return Fehler<ServiceResult>("Die Menge muss größer als 0 sein", "La quantità deve essere maggiore di 0");
            string sStplid = string.IsNullOrEmpty(inStplid) ? oPosition.Stplid : inStplid;
            var oDepot = Daten.DepotVonID(oLadeliste.Depotid);
            if (oDepot.Depotsummejestellplatz == 1)
            {
                var oStellplatz = Daten.StellplatzVonID(sStplid);
                if (oStellplatz == null || oStellplatz.Depotid != oDepot.Depotid)
                    return Fehler<ServiceResult>(StellplatzFehltDE + " (Depot " + oDepot.Depotkode + ")", StellplatzFehltIT + " (deposito " + oDepot.Depotkode + ")");
            }
            else sStplid = "";
            double eBestand = Daten.Menge(oDepot.Depotid, sStplid, inArtid, sSnid);
            if (eBestand < eMenge)
                return Fehler<ServiceResult>("Nicht genügend Bestand: verfügbar " + eBestand + ", verlangt " + eMenge, "Quantità non sufficiente: disponibile " + eBestand + ", richiesta " + eMenge);
            oPosition.Entnahmen.RemoveAll(q => q.Snid == sSnid);
            oPosition.Entnahmen.Add(new Entnahme { Stplid = sStplid ?? "", Snid = sSnid, Menge = eMenge });
            return OK<ServiceResult>();
        }

        public ServiceResult CheckLadeListeDifferenzen(string inVklfsid, int inToleranz, bool inToleranzSpecified, int inStatus, bool inStatusSpecified, ref VkLadelistePosition[] outDifferenzen)
        {
            outDifferenzen = null;
            var oLadeliste = GetLadeliste(inVklfsid);
            if (oLadeliste == null) return Fehler<ServiceResult>(LadelisteFehltDE, LadelisteFehltIT);
            outDifferenzen = oLadeliste.Positionen.Where(q => Math.Abs(q.Mengekommissioniert - q.Menge) > inToleranz).Select(GetPosition).ToArray();
            return OK<ServiceResult>();
        }

        // delivery: the picked goods leave their locations
        public ServiceResult AusliefernLadeliste(string inVklfsid, bool inMitDifferenzen, bool inMitDifferenzenSpecified, int inStatus, bool inStatusSpecified, UserContext inUserContext, ref VkLadelistePosition[] outStuecklistenfaktorFehler)
        {
            outStuecklistenfaktorFehler = new VkLadelistePosition[0];
            if (!Angemeldet(inUserContext)) return Fehler<ServiceResult>(BenutzerFehltDE, BenutzerFehltIT);
            var oLadeliste = GetLadeliste(inVklfsid);
            if (oLadeliste == null) return Fehler<ServiceResult>(LadelisteFehltDE, LadelisteFehltIT);
            if (oLadeliste.Ausgeliefert) return Fehler<ServiceResult>("Ladeliste ist schon ausgeliefert", "Packinglist già consegnata");
            if (!oLadeliste.Positionen.Any(q => q.Entnahmen.Count > 0))
                return Fehler<ServiceResult>("Auf der Ladeliste ist nichts kommissioniert", "Nessuna quantità commissionata sulla packinglist");
            if (!inMitDifferenzen && oLadeliste.Positionen.Any(q => q.Mengekommissioniert != q.Menge))
                return Fehler<ServiceResult>("Die Ladeliste hat Differenzen", "La packinglist ha delle differenze");
            foreach (var oPosition in oLadeliste.Positionen)
                foreach (var oEntnahme in oPosition.Entnahmen)
                {
                    Daten.Buchen(oLadeliste.Depotid, oEntnahme.Stplid, oPosition.Artid, oEntnahme.Snid, -oEntnahme.Menge);
                    Daten.Lagerbewegungen.Add(new Lagerbewegung
                    {
                        Lagbewid = "LB" + (Daten.Lagerbewegungen.Count + 1), Art = "Lieferung " + oLadeliste.Vklfskey, Artid = oPosition.Artid, Snid = oEntnahme.Snid,
                        Menge = oEntnahme.Menge, DepotidVon = oLadeliste.Depotid, StplidVon = oEntnahme.Stplid, DepotidNach = "", StplidNach = "",
                        UserID = inUserContext.UserID, Zeit = DateTime.Now,
                    });
                }
            oLadeliste.Ausgeliefert = true;
            return OK<ServiceResult>();
        }

        public ServiceResult GetFakturierschabloneAlternativenListeLadeliste(string inVklfsid, ref VK.Fakturierschablone[] outFakturierschablonen)
        {
            outFakturierschablonen = null;
            var oLadeliste = GetLadeliste(inVklfsid);
            if (oLadeliste == null) return Fehler<ServiceResult>(LadelisteFehltDE, LadelisteFehltIT);
            outFakturierschablonen = Daten.Fakturierschablonen.Where(q => q.Firmaid == oLadeliste.FirmaID).Select(Kopie<VK.Fakturierschablone>).ToArray();
            return OK<ServiceResult>();
        }

        public ServiceResult GetVerpackungsarttextListe(string inSprid, ref string[] outVerpackungsarten)
        {
            outVerpackungsarten = Daten.Verpackungsarten.Select(q => inSprid == "DE" ? q.DE : q.IT).ToArray();
            return OK<ServiceResult>();
        }

        public ServiceResult SetLieferscheineGewichtKolli(string inVklfsid, int inKolli, bool inKolliSpecified, int inEtiketten, bool inEtikettenSpecified, decimal inGewicht, bool inGewichtSpecified, int inPaletten, bool inPalettenSpecified)
        {
            var oLadeliste = GetLadeliste(inVklfsid);
            if (oLadeliste == null) return Fehler<ServiceResult>(LadelisteFehltDE, LadelisteFehltIT);
            if (inGewicht < 0) return Fehler<ServiceResult>("Ungültiges Gewicht: " + inGewicht, "Peso non valido: " + inGewicht);
            if (inKolli < 0 || inEtiketten < 0 || inPaletten < 0)
                return Fehler<ServiceResult>("Ungültige Anzahl von Kolli, Etiketten oder Paletten", "Numero di colli, etichette o pallet non valido");
            oLadeliste.Kolli = inKolli;
            oLadeliste.Etiketten = inEtiketten;
            oLadeliste.Gewicht = (double)inGewicht;
            oLadeliste.Paletten = inPaletten;
            return OK<ServiceResult>();
        }

        public ServiceResult SetLadelisteVerpackung(string inDokid, string inVerpackungsart, UserContext inUserContext)
        {
            if (!Angemeldet(inUserContext)) return Fehler<ServiceResult>(BenutzerFehltDE, BenutzerFehltIT);
            var oLadeliste = GetLadelisteVonDokid(inDokid);
            if (oLadeliste == null) return Fehler<ServiceResult>(LadelisteFehltDE, LadelisteFehltIT);
            if (string.IsNullOrEmpty((inVerpackungsart ?? "").Trim())) return Fehler<ServiceResult>("Verpackungsart fehlt", "Manca il tipo di imballo");
            oLadeliste.Verpackungsart = inVerpackungsart.Trim();
            return OK<ServiceResult>();
        }

        // a print job is only recorded: the printer is a device
        public ServiceResult CreateJobexecparameterForPrintingAdressetiketteWithDruckerNrFromLadeliste(string inDokid, int inAnzahlEtiketten, bool inAnzahlEtikettenSpecified, int inDruckernummer, bool inDruckernummerSpecified)
        {
            if (GetLadelisteVonDokid(inDokid) == null) return Fehler<ServiceResult>(LadelisteFehltDE, LadelisteFehltIT);
            if (inAnzahlEtiketten <= 0) return Fehler<ServiceResult>("Anzahl Etiketten muss größer als 0 sein", "Il numero di etichette deve essere maggiore di 0");
            Daten.Druckauftraege.Add(new Druckauftrag { Art = "Adressetikette", Dokid = inDokid, Anzahl = inAnzahlEtiketten, Druckernummer = inDruckernummer, Zeit = DateTime.Now });
            return OK<ServiceResult>();
        }

        // the delivery document from the packing list through the chosen invoice template, printed (recorded) on the printer
        public ServiceResult CreateVKDocumentFromLadelisteWithDruckernummer(string inVklfsid, string inFakschabid, string inVerpackungsart, int inDruckernummer, bool inDruckernummerSpecified, UserContext inUserContext)
        {
            if (!Angemeldet(inUserContext)) return Fehler<ServiceResult>(BenutzerFehltDE, BenutzerFehltIT);
            var oLadeliste = GetLadeliste(inVklfsid);
            if (oLadeliste == null) return Fehler<ServiceResult>(LadelisteFehltDE, LadelisteFehltIT);
            if (!oLadeliste.Ausgeliefert) return Fehler<ServiceResult>("Ladeliste ist noch nicht ausgeliefert", "Packinglist non ancora consegnata");
            if (!string.IsNullOrEmpty(oLadeliste.Dokument))
                return Fehler<ServiceResult>("Dokument " + oLadeliste.Dokument + " ist schon erstellt", "Documento " + oLadeliste.Dokument + " già creato");
            var oSchablone = Daten.Fakturierschablonen.FirstOrDefault(q => q.Fakschabid == inFakschabid && q.Firmaid == oLadeliste.FirmaID);
            if (oSchablone == null) return Fehler<ServiceResult>("Fakturierschablone nicht gefunden", "Registro documento non trovato");
            Daten.Konfiguration.Dokumentnummer++;
            oLadeliste.Dokument = oSchablone.Fakschabkode + "/" + DateTime.Today.Year + "/" + Daten.Konfiguration.Dokumentnummer;
            oLadeliste.Fakschabid = oSchablone.Fakschabid;
            if (!string.IsNullOrEmpty(inVerpackungsart)) oLadeliste.Verpackungsart = inVerpackungsart.Trim();
            Daten.Druckauftraege.Add(new Druckauftrag { Art = "Dokument " + oLadeliste.Dokument, Dokid = oLadeliste.DokID, Anzahl = 1, Druckernummer = inDruckernummer, Zeit = DateTime.Now });
            return OK<ServiceResult>();
        }

        public ServiceResult CreateAuftrag(VKAuftrag inAuftrag, UserContext inUserContext, ref VKAuftrag outAuftrag)
        {
            outAuftrag = null;
            if (!Angemeldet(inUserContext)) return Fehler<ServiceResult>(BenutzerFehltDE, BenutzerFehltIT);
            if (inAuftrag == null || Daten.Kunden.All(q => q.Kunid != inAuftrag.Kunid)) return Fehler<ServiceResult>("Kunde nicht gefunden", "Cliente non trovato");
            var oRegister = Daten.Register.FirstOrDefault(q => q.Registerart == "Verkauf" && q.Reginaktiv == 0 && Gleich(q.Regkode, inAuftrag.Registerkode));
            if (oRegister == null)
                return Fehler<ServiceResult>("Register " + inAuftrag.Registerkode + " nicht gefunden oder nicht aktiv", "Registro " + inAuftrag.Registerkode + " non trovato o non attivo");
            if (inAuftrag.Positionen == null || inAuftrag.Positionen.Length == 0) return Fehler<ServiceResult>("Der Auftrag hat keine Positionen", "L'ordine non ha posizioni");
            var oDepot = Daten.DepotVonID(oRegister.DepotID2);
            var oAuftrag = new Auftrag
            {
                Aufid = "AUF" + (Daten.Auftraege.Count + 1), Kunid = inAuftrag.Kunid, Registerkode = oRegister.Regkode, UserID = inUserContext.UserID,
                Dokdatum = inAuftrag.Dokdatum > new DateTime(1900, 1, 1) ? inAuftrag.Dokdatum : DateTime.Today,
            };
            oAuftrag.Dokument = oRegister.Regkode + "/" + (Daten.Auftraege.Count(q => q.Registerkode == oRegister.Regkode) + 1);
            foreach (var oBew in inAuftrag.Positionen)
            {
                var oArtikel = Daten.ArtikelVonID(oBew.Artid);
                if (oArtikel == null) return Fehler<ServiceResult>(ArtikelFehltDE + " (Position " + oBew.Bewposition + ")", ArtikelFehltIT + " (posizione " + oBew.Bewposition + ")");
                if (oArtikel.Artgesperrt > new DateTime(1900, 1, 1)) return Fehler<ServiceResult>("Artikel " + oArtikel.Artkode + " ist gesperrt", "Articolo " + oArtikel.Artkode + " bloccato");
                if (oBew.Bewmenge <= 0) return Fehler<ServiceResult>("Die Menge muss größer als 0 sein (Position " + oBew.Bewposition + ")", "La quantità deve essere maggiore di 0 (posizione " + oBew.Bewposition + ")");
                string sStplid = "";
                if (oDepot != null && oDepot.Depotsummejestellplatz == 1)
                {
                    var oStellplatz = Daten.StellplatzVonID(oBew.Stplid);
                    if (oStellplatz == null || oStellplatz.Depotid != oDepot.Depotid)
                        return Fehler<ServiceResult>(StellplatzFehltDE + " (Position " + oBew.Bewposition + ")", StellplatzFehltIT + " (posizione " + oBew.Bewposition + ")");
                    sStplid = oStellplatz.Stplid;
                }
                oAuftrag.Positionen.Add(new Auftragsposition { Bewposition = oBew.Bewposition, Artid = oBew.Artid, Depotid = oRegister.DepotID2, Stplid = sStplid, Bewmenge = oBew.Bewmenge });
            }
            Daten.Auftraege.Add(oAuftrag);
            outAuftrag = new VKAuftrag { Kunid = oAuftrag.Kunid, Registerkode = oAuftrag.Registerkode, Dokdatum = oAuftrag.Dokdatum, Positionen = inAuftrag.Positionen };
            return OK<ServiceResult>();
        }
    }
}
