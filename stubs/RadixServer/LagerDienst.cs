// Stand-in for the Radix ERP server, written from the client's calls: LagerService (pallets, locations, depots, stock bookings).

using System;
using System.Collections.Generic;
using System.Linq;
using Pocket.RALNONO.Radix.LagerNS;
using LG = Pocket.RALNONO.Radix.LagerNS;

namespace RadixServer
{
    public class LagerDienst : Dienst
    {
        public LagerDienst(Daten oDaten) : base(oDaten) { }

        Palette GetPalette(string sKollonrid) { return Daten.Paletten.FirstOrDefault(q => q.Kollonrid == sKollonrid); }

        LG.Stellplatz GetStellplatz(Stellplatz oStellplatz)
        {
            return Kopie<LG.Stellplatz>(oStellplatz);
        }

        LG.Depot GetDepot(Depot oDepot)
        {
            return Kopie<LG.Depot>(oDepot);
        }

        // the articles with stock on a location (the location counts as empty when none)
        List<string> ArtikelAmStellplatz(Stellplatz oStellplatz)
        {
            return Daten.Bestand(oStellplatz.Depotid, oStellplatz.Stplid, "", "").GroupBy(q => q.Artid)
                        .Where(g => g.Sum(q => q.Menge) > 0).Select(g => g.Key).ToList();
        }

        public ServiceResult GetPalettennummer(string inKollonr, out Kollonummern outKollonummern)
        {
            string sKode = (inKollonr ?? "").Trim();
            var oPalette = Daten.Paletten.FirstOrDefault(q => Gleich(q.Kollonr, sKode))
                           ?? Daten.Paletten.FirstOrDefault(q => Gleich("P0001" + q.Kollonr, sKode));
            outKollonummern = Kopie<Kollonummern>(oPalette);
            if (sKode == "" || oPalette == null)
                return Fehler<ServiceResult>("Palette " + sKode + " nicht gefunden", "Pallet " + sKode + " non trovato");
            return OK<ServiceResult>();
        }

        public ServiceResult SetPalettennummmerArtikelMenge(string inKollonrid, string inArtid, string inSnid, string inVerpackung, double inMenge, bool inMengeSpecified)
        {
            var oPalette = GetPalette(inKollonrid);
            if (oPalette == null) return Fehler<ServiceResult>("Palette nicht gefunden", "Pallet non trovato");
            if (oPalette.Depotid != "")
                return Fehler<ServiceResult>("Palette " + oPalette.Kollonr + " ist schon eingelagert", "Pallet " + oPalette.Kollonr + " già immagazzinato");
            var oFehler = PruefenArtikel(inArtid, inSnid, inMenge);
            if (oFehler != null) return oFehler;
            oPalette.Artid = inArtid;
            oPalette.Snid = inSnid ?? "";
            oPalette.Kollonrmenge = inMenge;
            oPalette.Kollonreingangsdatum = DateTime.Now;
            return OK<ServiceResult>();
        }

        public ServiceResult SetPalettennummmerDepotStellplatz(string inKollonrid, string inDepotid, string inStplid)
        {
            var oPalette = GetPalette(inKollonrid);
            if (oPalette == null) return Fehler<ServiceResult>("Palette nicht gefunden", "Pallet non trovato");
            var oFehler = PruefenOrt(inDepotid, inStplid);
            if (oFehler != null) return oFehler;
            oPalette.Depotid = inDepotid;
            oPalette.Stplid = Daten.DepotVonID(inDepotid).Depotsummejestellplatz == 1 ? inStplid : "";
            return OK<ServiceResult>();
        }

        // what came in on a location (the incoming-goods one when none is given) and is not yet on a pallet
        public ServiceResult GetRestMengeFromStellplatz(string inArtid, string inSnid, string inDepotid, string inStplid, ref double outRestmenge, ref bool outRestmengeSpecified)
        {
            if (Daten.ArtikelVonID(inArtid) == null) return Fehler<ServiceResult>(ArtikelFehltDE, ArtikelFehltIT);
            var oStellplatz = string.IsNullOrEmpty(inStplid) ? Daten.Wareneingangsstellplatz : Daten.StellplatzVonID(inStplid);
            if (oStellplatz == null) return Fehler<ServiceResult>(StellplatzFehltDE, StellplatzFehltIT);
            double eAufPaletten = Daten.Paletten.Where(q => q.Depotid == "" && q.Artid == inArtid && (string.IsNullOrEmpty(inSnid) || q.Snid == inSnid))
                                               .Sum(q => q.Kollonrmenge);
            outRestmenge = Math.Round(Daten.Menge(oStellplatz.Depotid, oStellplatz.Stplid, inArtid, inSnid) - eAufPaletten, 5);
            outRestmengeSpecified = true;
            return OK<ServiceResult>();
        }

        public ServiceResult GetStellplatz(string inStplkode, string inDepotid, out LG.Stellplatz outStellplatz)
        {
            string sKode = (inStplkode ?? "").Trim();
            outStellplatz = GetStellplatz(Daten.Stellplaetze.FirstOrDefault(q => Gleich(q.Stplkode, sKode) && (string.IsNullOrEmpty(inDepotid) || q.Depotid == inDepotid)));
            if (outStellplatz == null) return Fehler<ServiceResult>(StellplatzFehltDE + ": " + sKode, StellplatzFehltIT + ": " + sKode);
            return OK<ServiceResult>();
        }

        public ServiceResult GetStellplatzFromID(string inStplid, ref LG.Stellplatz outStellplatz)
        {
            outStellplatz = GetStellplatz(Daten.StellplatzVonID(inStplid));
            if (outStellplatz == null) return Fehler<ServiceResult>(StellplatzFehltDE, StellplatzFehltIT);
            return OK<ServiceResult>();
        }

        public ServiceResult GetStellplatzAusKonfig(string inKonfiguration, out LG.Stellplatz outStellplatz)
        {
            outStellplatz = null;
            if (inKonfiguration == "WARENEINGANG") outStellplatz = GetStellplatz(Daten.Wareneingangsstellplatz);
            if (outStellplatz == null)
                return Fehler<ServiceResult>("Kein Stellplatz konfiguriert für " + inKonfiguration, "Nessuna ubicazione configurata per " + inKonfiguration);
            return OK<ServiceResult>();
        }

        // an empty location or one that holds the article; without a code, one is proposed
        public ServiceResult GetStellplatzLeerenOderMitDiesenArtikel(string inArtid, string inStplkode, string inDepotid, out LG.Stellplatz outStellplatz)
        {
            outStellplatz = null;
            if (Daten.ArtikelVonID(inArtid) == null) return Fehler<ServiceResult>(ArtikelFehltDE, ArtikelFehltIT);
            var liStellplaetze = Daten.Stellplaetze.Where(q => string.IsNullOrEmpty(inDepotid) || q.Depotid == inDepotid).ToList();
            if (!string.IsNullOrEmpty(inStplkode))
            {
                var oStellplatz = liStellplaetze.FirstOrDefault(q => Gleich(q.Stplkode, inStplkode));
                if (oStellplatz == null) return Fehler<ServiceResult>(StellplatzFehltDE + ": " + inStplkode, StellplatzFehltIT + ": " + inStplkode);
                var liArtikel = ArtikelAmStellplatz(oStellplatz);
                if (liArtikel.Count > 0 && !liArtikel.Contains(inArtid))
                    return Fehler<ServiceResult>("Stellplatz " + oStellplatz.Stplkode + " ist mit anderen Artikeln belegt",
                                                 "Ubicazione " + oStellplatz.Stplkode + " occupata da altri articoli");
                outStellplatz = GetStellplatz(oStellplatz);
                return OK<ServiceResult>();
            }
            var oVorschlag = liStellplaetze.Where(q => q.Stplid != Daten.Konfiguration.WareneingangStplid)
                                           .OrderByDescending(q => Daten.Menge(q.Depotid, q.Stplid, inArtid, ""))
                                           .FirstOrDefault(q => Daten.Menge(q.Depotid, q.Stplid, inArtid, "") > 0 || ArtikelAmStellplatz(q).Count == 0);
            if (oVorschlag == null)
                return Fehler<ServiceResult>("Kein freier Stellplatz gefunden", "Nessuna ubicazione libera trovata");
            outStellplatz = GetStellplatz(oVorschlag);
            return OK<ServiceResult>();
        }

        // the location of the oldest pallet of the article
        public ServiceResult GetStellplatzFirstInVomArtikel(string inArtid, string inSnid, out LG.Stellplatz outStellplatz)
        {
            var oPalette = Daten.Paletten.Where(q => q.Artid == inArtid && q.Stplid != "" && q.Kollonrmenge > 0 && (string.IsNullOrEmpty(inSnid) || q.Snid == inSnid))
                                         .OrderBy(q => q.Kollonreingangsdatum).FirstOrDefault();
            outStellplatz = oPalette != null ? GetStellplatz(Daten.StellplatzVonID(oPalette.Stplid)) : null;
            if (outStellplatz == null)
                return Fehler<ServiceResult>("Keine eingelagerte Palette des Artikels", "Nessun pallet dell'articolo in magazzino");
            return OK<ServiceResult>();
        }

        // the article's own location in the depot, or else the one holding most of it
        public ServiceResult GetStellplatzVonArtikelDepot(string inArtid, string inDepotid, out LG.Stellplatz outStellplatz)
        {
            outStellplatz = null;
            var oArtikel = Daten.ArtikelVonID(inArtid);
            if (oArtikel == null) return Fehler<ServiceResult>(ArtikelFehltDE, ArtikelFehltIT);
            var oStellplatz = Daten.StellplatzVonID(oArtikel.Stplid);
            if (oStellplatz == null || (!string.IsNullOrEmpty(inDepotid) && oStellplatz.Depotid != inDepotid))
                oStellplatz = Daten.Stellplaetze.Where(q => (string.IsNullOrEmpty(inDepotid) || q.Depotid == inDepotid) && q.Stplid != Daten.Konfiguration.WareneingangStplid
                                                            && Daten.Menge(q.Depotid, q.Stplid, inArtid, "") > 0)
                                               .OrderByDescending(q => Daten.Menge(q.Depotid, q.Stplid, inArtid, "")).FirstOrDefault();
            if (oStellplatz == null)
                return Fehler<ServiceResult>("Kein Stellplatz für Artikel " + oArtikel.Artkode, "Nessuna ubicazione per l'articolo " + oArtikel.Artkode);
            outStellplatz = GetStellplatz(oStellplatz);
            return OK<ServiceResult>();
        }

        public ServiceResult GetStellplatzsumme(string inStplid, string inArtid, string inSnid, out Stellplatzsumme outStellplatzsumme)
        {
            outStellplatzsumme = null;
            var oStellplatz = Daten.StellplatzVonID(inStplid);
            if (oStellplatz == null) return Fehler<ServiceResult>(StellplatzFehltDE, StellplatzFehltIT);
            if (Daten.ArtikelVonID(inArtid) == null) return Fehler<ServiceResult>(ArtikelFehltDE, ArtikelFehltIT);
            outStellplatzsumme = Kopie<Stellplatzsumme>(oStellplatz);
            outStellplatzsumme.Menge = Daten.Menge(oStellplatz.Depotid, oStellplatz.Stplid, inArtid, inSnid);
            return OK<ServiceResult>();
        }

        // stock of the article per location (per depot where the depot is not kept per location)
        public ServiceResult GetStellplatzsummeList(string inArtid, string inSnid, bool inWareneingangsstellplatzBeruecksichtigen, bool inNegativeBeruecksichtigen, out Stellplatzsumme[] outStellplatzsummen)
        {
            outStellplatzsummen = null;
            if (Daten.ArtikelVonID(inArtid) == null) return Fehler<ServiceResult>(ArtikelFehltDE, ArtikelFehltIT);
            outStellplatzsummen = Daten.Bestand("", "", inArtid, inSnid)
                .GroupBy(q => new { q.Depotid, q.Stplid })
                .Select(g =>
                {
                    var oStellplatz = Daten.StellplatzVonID(g.Key.Stplid);
                    return new Stellplatzsumme
                    {
                        Depotid = g.Key.Depotid, Stplid = g.Key.Stplid,
                        Stplkode = oStellplatz != null ? oStellplatz.Stplkode : "",
                        Menge = Math.Round(g.Sum(q => q.Menge), 5),
                    };
                })
                .Where(q => q.Menge != 0 && (inNegativeBeruecksichtigen || q.Menge > 0)
                            && (inWareneingangsstellplatzBeruecksichtigen || q.Stplid != Daten.Konfiguration.WareneingangStplid))
                .OrderBy(q => q.Depotid).ThenBy(q => q.Stplkode).ToArray();
            return OK<ServiceResult>();
        }

        public ServiceResult GetDepot(string inDepotkode, out LG.Depot outDepot)
        {
            string sKode = (inDepotkode ?? "").Trim();
            outDepot = GetDepot(Daten.Depots.FirstOrDefault(q => Gleich(q.Depotkode, sKode) || sKode.StartsWith(q.Depotkode + " ")));
            if (outDepot == null) return Fehler<ServiceResult>(DepotFehltDE + ": " + sKode, DepotFehltIT + ": " + sKode);
            return OK<ServiceResult>();
        }

        public ServiceResult GetDepotFromID(string inDepotid, ref LG.Depot outDepot)
        {
            outDepot = GetDepot(Daten.DepotVonID(inDepotid));
            if (outDepot == null) return Fehler<ServiceResult>(DepotFehltDE, DepotFehltIT);
            return OK<ServiceResult>();
        }

        public ServiceResult GetLagerschabloneAusKonfig(string inKonfiguration, out Lagerschablone outLagerschablone)
        {
            outLagerschablone = null;
            if (inKonfiguration != "UMBUCHUNG")
                return Fehler<ServiceResult>("Keine Lagerschablone konfiguriert für " + inKonfiguration, "Nessun modello di magazzino configurato per " + inKonfiguration);
            outLagerschablone = new Lagerschablone
            {
                Depot = GetDepot(Daten.DepotVonID(Daten.Konfiguration.UmbuchungDepotid)),
                Gegendepot = GetDepot(Daten.DepotVonID(Daten.Konfiguration.UmbuchungGegendepotid)),
            };
            return OK<ServiceResult>();
        }

        // incoming goods: from the given source, or from the incoming-goods location where the goods already are
        public ServiceResult CreateLagerbuchungWareneingang(string inArtid, string inVerpackung, string inSnid, decimal inMenge, bool inInArtikelbasiseinheit, string inDepotidVon, string inStplidVon, string inDepotidNach, string inStplidNach, UserContext inUserContext, out LG.Lagerbewegung outLagerbewegung)
        {
            bool bPruefen = true;
            if (string.IsNullOrEmpty(inDepotidVon) && string.IsNullOrEmpty(inStplidVon))
            {
                var oWareneingang = Daten.Wareneingangsstellplatz;
                inDepotidVon = oWareneingang.Depotid;
                inStplidVon = oWareneingang.Stplid;
                bPruefen = false;
            }
            return Umbuchen("Wareneingang", inArtid, inSnid, (double)inMenge, inDepotidVon, inStplidVon, inDepotidNach, inStplidNach, bPruefen, inUserContext, out outLagerbewegung);
        }

        public ServiceResult CreateLagerbuchungInterneUmbuchung(string inArtid, string inVerpackung, string inSnid, decimal inMenge, bool inInArtikelbasiseinheit, string inDepotidVon, string inStplidVon, string inDepotidNach, string inStplidNach, KontrolleVerfuegbarkeit inKontrolleVerfuegbarkeit, bool inKontrolleVerfuegbarkeitSpecified, UserContext inUserContext, out LG.Lagerbewegung outLagerbewegung)
        {
            return Umbuchen("Umbuchung", inArtid, inSnid, (double)inMenge, inDepotidVon, inStplidVon, inDepotidNach, inStplidNach,
                            inKontrolleVerfuegbarkeit != KontrolleVerfuegbarkeit.NichtPrüfen, inUserContext, out outLagerbewegung);
        }

        public ServiceResult UmbuchungLieferscheinInternMitSN(string inDokid, VKLieferscheinbewegungSeriennummerToCreate[] inSeriennummern, UserContext inUserContext)
        {
            if (inUserContext == null || BenutzerVonID(inUserContext.UserID) == null) return Fehler<ServiceResult>(BenutzerFehltDE, BenutzerFehltIT);
            var oLieferschein = Daten.Lieferscheine.FirstOrDefault(q => q.Dokid == inDokid);
            if (oLieferschein == null) return Fehler<ServiceResult>("Lieferschein nicht gefunden", "DDT non trovato");
            if (oLieferschein.Umgebucht)
                return Fehler<ServiceResult>("Lieferschein " + oLieferschein.Dokument + " ist schon umgebucht", "DDT " + oLieferschein.Dokument + " già trasferito");
            var liSN = inSeriennummern ?? new VKLieferscheinbewegungSeriennummerToCreate[0];
            var liZuordnung = new Dictionary<LieferscheinbewegungIntern, Seriennummer>();
            foreach (var oBewegung in oLieferschein.Bewegungen)
            {
                var oBestaetigt = liSN.FirstOrDefault(q => q.Vklfsbewid == oBewegung.Vklfsbewid);
                var oSeriennummer = oBestaetigt != null ? Daten.SeriennummerVonID(oBestaetigt.Snid) : null;
                if (oSeriennummer == null)
                    return Fehler<ServiceResult>("Es müssen alle Seriennummern bestätigt werden (Position " + oBewegung.Bewposition + ")",
                                                 "Confermare tutti i numeri di serie (posizione " + oBewegung.Bewposition + ")");
                if (oSeriennummer.Artid != oBewegung.Artid || liZuordnung.Values.Contains(oSeriennummer))
                    return Fehler<ServiceResult>("Seriennummer " + oSeriennummer.Snseriennummer + " passt nicht zu Position " + oBewegung.Bewposition,
                                                 "Numero di serie " + oSeriennummer.Snseriennummer + " non valido per la posizione " + oBewegung.Bewposition);
                double eBestand = Daten.Menge(oLieferschein.DepotidVon, oBewegung.StplidVon, oBewegung.Artid, oSeriennummer.Snid);
                if (eBestand < oBewegung.Bewmenge)
                    return Fehler<ServiceResult>("Seriennummer " + oSeriennummer.Snseriennummer + " ist nicht am Lager (Bestand " + eBestand + ")",
                                                 "Numero di serie " + oSeriennummer.Snseriennummer + " non disponibile (giacenza " + eBestand + ")");
                liZuordnung[oBewegung] = oSeriennummer;
            }
            foreach (var oEintrag in liZuordnung)
            {
                LG.Lagerbewegung oLagerbewegung;
                var oResult = Umbuchen("Lieferschein " + oLieferschein.Dokument, oEintrag.Key.Artid, oEintrag.Value.Snid, oEintrag.Key.Bewmenge,
                                       oLieferschein.DepotidVon, oEintrag.Key.StplidVon, oLieferschein.DepotidNach, oLieferschein.StplidNach, false, inUserContext, out oLagerbewegung);
                if (!oResult.ResultOK) return oResult;
                oEintrag.Key.Snid = oEintrag.Value.Snid;
            }
            oLieferschein.Umgebucht = true;
            return OK<ServiceResult>();
        }

        // an article (with its serial number where it has them) and a quantity above zero
        ServiceResult PruefenArtikel(string sArtid, string sSnid, double eMenge)
        {
            var oArtikel = Daten.ArtikelVonID(sArtid);
            if (oArtikel == null) return Fehler<ServiceResult>(ArtikelFehltDE, ArtikelFehltIT);
            if (oArtikel.Artgesperrt > new DateTime(1900, 1, 1))
                return Fehler<ServiceResult>("Artikel " + oArtikel.Artkode + " ist gesperrt", "Articolo " + oArtikel.Artkode + " bloccato");
            if (oArtikel.Artseriennummer == 1 && string.IsNullOrEmpty(sSnid))
                return Fehler<ServiceResult>("Seriennummer fehlt für Artikel " + oArtikel.Artkode, "Manca il numero di serie per l'articolo " + oArtikel.Artkode);
            if (!string.IsNullOrEmpty(sSnid))
            {
                var oSeriennummer = Daten.SeriennummerVonID(sSnid);
                if (oSeriennummer == null || oSeriennummer.Artid != sArtid)
                    return Fehler<ServiceResult>("Seriennummer gehört nicht zu Artikel " + oArtikel.Artkode, "Il numero di serie non appartiene all'articolo " + oArtikel.Artkode);
            }
            if (eMenge <= 0) return Fehler<ServiceResult>("Die Menge muss größer als 0 sein", "La quantità deve essere maggiore di 0");
            return null;
        }

        // a depot, and a location of it where the depot is kept per location
        ServiceResult PruefenOrt(string sDepotid, string sStplid)
        {
            var oDepot = Daten.DepotVonID(sDepotid);
            if (oDepot == null) return Fehler<ServiceResult>(DepotFehltDE, DepotFehltIT);
            if (oDepot.Depotsummejestellplatz != 1) return null;
            var oStellplatz = Daten.StellplatzVonID(sStplid);
            if (oStellplatz == null || oStellplatz.Depotid != sDepotid)
                return Fehler<ServiceResult>(StellplatzFehltDE + " (Depot " + oDepot.Depotkode + ")", StellplatzFehltIT + " (deposito " + oDepot.Depotkode + ")");
            return null;
        }

        ServiceResult Umbuchen(string sArt, string sArtid, string sSnid, double eMenge, string sDepotidVon, string sStplidVon, string sDepotidNach, string sStplidNach,
                               bool bVerfuegbarkeitPruefen, UserContext oUserContext, out LG.Lagerbewegung outLagerbewegung)
        {
            outLagerbewegung = null;
            eMenge = Math.Round(eMenge, 5);
            if (oUserContext == null || BenutzerVonID(oUserContext.UserID) == null) return Fehler<ServiceResult>(BenutzerFehltDE, BenutzerFehltIT);
            var oFehler = PruefenArtikel(sArtid, sSnid, eMenge) ?? PruefenOrt(sDepotidVon, sStplidVon) ?? PruefenOrt(sDepotidNach, sStplidNach);
            if (oFehler != null) return oFehler;
            if (Daten.DepotVonID(sDepotidVon).Depotsummejestellplatz != 1) sStplidVon = "";
            if (Daten.DepotVonID(sDepotidNach).Depotsummejestellplatz != 1) sStplidNach = "";
            if (sDepotidVon == sDepotidNach && sStplidVon == sStplidNach)
                return Fehler<ServiceResult>("Quelle und Ziel der Umbuchung sind gleich", "Origine e destinazione del trasferimento sono uguali");
            double eBestand = Daten.Menge(sDepotidVon, sStplidVon, sArtid, sSnid);
            if (bVerfuegbarkeitPruefen && eBestand < eMenge)
                return Fehler<ServiceResult>("Nicht genügend Bestand: verfügbar " + eBestand + ", verlangt " + eMenge,
                                             "Quantità non sufficiente: disponibile " + eBestand + ", richiesta " + eMenge);

            Daten.Buchen(sDepotidVon, sStplidVon, sArtid, sSnid, -eMenge);
            Daten.Buchen(sDepotidNach, sStplidNach, sArtid, sSnid, eMenge);
            // the pallets of the article on the source whose goods moved go with them, oldest first
            double eRest = eMenge;
            foreach (var oPalette in Daten.Paletten.Where(q => q.Depotid == sDepotidVon && q.Stplid == sStplidVon && q.Artid == sArtid
                                                               && (string.IsNullOrEmpty(sSnid) || q.Snid == sSnid) && q.Kollonrmenge > 0)
                                                   .OrderBy(q => q.Kollonreingangsdatum).ToList())
            {
                if (oPalette.Kollonrmenge > eRest) break;
                oPalette.Depotid = sDepotidNach;
                oPalette.Stplid = sStplidNach;
                eRest -= oPalette.Kollonrmenge;
            }
            var oBewegung = new Lagerbewegung
            {
                Lagbewid = "LB" + (Daten.Lagerbewegungen.Count + 1), Art = sArt, Artid = sArtid, Snid = sSnid ?? "", Menge = eMenge,
                DepotidVon = sDepotidVon, StplidVon = sStplidVon ?? "", DepotidNach = sDepotidNach, StplidNach = sStplidNach ?? "",
                UserID = oUserContext.UserID, Zeit = DateTime.Now,
            };
            Daten.Lagerbewegungen.Add(oBewegung);
            outLagerbewegung = Kopie<LG.Lagerbewegung>(oBewegung);
            return OK<ServiceResult>();
        }
    }
}
