// Stand-in for the Radix ERP server, written from the client's calls: StammdatenService (articles, serial numbers, customers, registers).

using System.Linq;
using SD = Pocket.RALNONO.Radix.StammdatenNS;

namespace RadixServer
{
    public class StammdatenDienst : Dienst
    {
        public StammdatenDienst(Daten oDaten) : base(oDaten) { }

        // an article label IU$article$serial$location carries the article in its second field, the serial number in its third
        static string AusEtikett(string sScan, int iFeld)
        {
            sScan = (sScan ?? "").Trim();
            var liFelder = sScan.Split('$');
            if (liFelder.Length > iFeld && liFelder[0].ToUpper() == "IU") return liFelder[iFeld].Trim();
            return sScan;
        }

        SD.Artikel GetArtikel(Artikel oArtikel)
        {
            return Kopie<SD.Artikel>(oArtikel);
        }

        SD.Seriennummer GetSeriennummer(Seriennummer oSeriennummer)
        {
            var oSN = Kopie<SD.Seriennummer>(oSeriennummer);
            oSN.Artikel = GetArtikel(Daten.ArtikelVonID(oSeriennummer.Artid));
            return oSN;
        }

        public SD.ServiceResult GetArtikelFromScan(string inScan, out SD.Artikel outArtikel)
        {
            outArtikel = null;
            string sKode = AusEtikett(inScan, 1);
            var oArtikel = Daten.Artikel.FirstOrDefault(q => Gleich(q.Artkode, sKode))
                           ?? Daten.Artikel.FirstOrDefault(q => q.Barcodes.Any(b => Gleich(b, sKode)));
            if (sKode == "" || oArtikel == null)
                return Fehler<SD.ServiceResult>(ArtikelFehltDE + ": " + sKode, ArtikelFehltIT + ": " + sKode);
            outArtikel = GetArtikel(oArtikel);
            return OK<SD.ServiceResult>();
        }

        public SD.ServiceResult GetArtikelDetailData(string inArtid, out SD.Artikel outArtikel)
        {
            outArtikel = GetArtikel(Daten.ArtikelVonID(inArtid));
            if (outArtikel == null) return Fehler<SD.ServiceResult>(ArtikelFehltDE, ArtikelFehltIT);
            return OK<SD.ServiceResult>();
        }

        public SD.ServiceResult SetArtikelBarcode(string inArtid, string inBarcode, SD.UserContext inUserContext)
        {
            if (inUserContext == null || BenutzerVonID(inUserContext.UserID) == null)
                return Fehler<SD.ServiceResult>(BenutzerFehltDE, BenutzerFehltIT);
            var oArtikel = Daten.ArtikelVonID(inArtid);
            if (oArtikel == null) return Fehler<SD.ServiceResult>(ArtikelFehltDE, ArtikelFehltIT);
            string sBarcode = (inBarcode ?? "").Trim();
            if (sBarcode == "" || sBarcode.Contains("$"))
                return Fehler<SD.ServiceResult>("Ungültiger Barcode: '" + sBarcode + "'", "Barcode non valido: '" + sBarcode + "'");
            var oAnderer = Daten.Artikel.FirstOrDefault(q => q != oArtikel && (Gleich(q.Artkode, sBarcode) || q.Barcodes.Any(b => Gleich(b, sBarcode))));
            if (oAnderer != null)
                return Fehler<SD.ServiceResult>("Barcode " + sBarcode + " gehört schon zu Artikel " + oAnderer.Artkode,
                                                "Barcode " + sBarcode + " già associato all'articolo " + oAnderer.Artkode);
            if (!oArtikel.Barcodes.Any(b => Gleich(b, sBarcode)) && !Gleich(oArtikel.Artkode, sBarcode)) oArtikel.Barcodes.Add(sBarcode);
            return OK<SD.ServiceResult>();
        }

        public SD.ServiceResult GetSeriennummer(string inSeriennummer, string inArtid, out SD.Seriennummer outSeriennummer)
        {
            outSeriennummer = null;
            string sKode = AusEtikett(inSeriennummer, 2);
            var liGefunden = Daten.Seriennummern.Where(q => Gleich(q.Snseriennummer, sKode)).ToList();
            if (sKode == "" || liGefunden.Count == 0)
                return Fehler<SD.ServiceResult>(SeriennummerFehltDE + ": " + sKode, SeriennummerFehltIT + ": " + sKode);
            var oSeriennummer = string.IsNullOrEmpty(inArtid) ? liGefunden[0] : liGefunden.FirstOrDefault(q => q.Artid == inArtid);
            if (oSeriennummer == null)
            {
                var oArtikel = Daten.ArtikelVonID(inArtid);
                string sArtkode = oArtikel != null ? oArtikel.Artkode : inArtid;
                return Fehler<SD.ServiceResult>("Seriennummer " + sKode + " gehört nicht zu Artikel " + sArtkode,
                                                "Il numero di serie " + sKode + " non appartiene all'articolo " + sArtkode);
            }
            outSeriennummer = GetSeriennummer(oSeriennummer);
            return OK<SD.ServiceResult>();
        }

        public SD.ServiceResult GetSeriennummerList(SD.SeriennummerFilter inFilter, out SD.Seriennummer[] outSeriennummern)
        {
            outSeriennummern = null;
            string sKode = inFilter != null ? (inFilter.inSeriennummer ?? "").Trim() : "";
            var liGefunden = Daten.Seriennummern.Where(q => Gleich(q.Snseriennummer, sKode));
            if (inFilter != null && inFilter.inVerfuegbar)
                liGefunden = liGefunden.Where(q => Daten.Menge("", "", q.Artid, q.Snid) > 0);
            outSeriennummern = liGefunden.Select(GetSeriennummer).ToArray();
            if (sKode == "" || outSeriennummern.Length == 0)
                return Fehler<SD.ServiceResult>(SeriennummerFehltDE + ": " + sKode, SeriennummerFehltIT + ": " + sKode);
            if (outSeriennummern.Length > 1 && inFilter.inWarnungFallsSeriennummerNichtEindeutig)
            {
                string sArtikel = string.Join(", ", outSeriennummern.Select(q => q.Artikel.Artkode));
                return Warnung<SD.ServiceResult>("Seriennummer " + sKode + " ist nicht eindeutig (Artikel " + sArtikel + ")",
                                                 "Numero di serie " + sKode + " non univoco (articoli " + sArtikel + ")");
            }
            return OK<SD.ServiceResult>();
        }

        public SD.ServiceResult GetKundeFromNummer(string inKundenummer, string inFirmaid, out SD.Kunde outKunde)
        {
            long iNummer;
            long.TryParse((inKundenummer ?? "").Trim(), out iNummer);
            outKunde = Kopie<SD.Kunde>(Daten.Kunden.FirstOrDefault(q => q.Kundenummer == iNummer));
            if (outKunde == null)
                return Fehler<SD.ServiceResult>("Kunde " + inKundenummer + " nicht gefunden", "Cliente " + inKundenummer + " non trovato");
            return OK<SD.ServiceResult>();
        }

        public SD.ServiceResult GetKundeList(string inSuchtext, out SD.Kunde[] outKunden)
        {
            string sSuchtext = (inSuchtext ?? "").Trim().ToUpper();
            outKunden = Daten.Kunden.Where(q => q.Bezeichnung.ToUpper().Contains(sSuchtext) || q.Kundenummer.ToString() == sSuchtext)
                                    .OrderBy(q => q.Bezeichnung)
                                    .Select(Kopie<SD.Kunde>).ToArray();
            return OK<SD.ServiceResult>();
        }

        public SD.ServiceResult GetRegisterList(string inFirmaid, SD.Registerart inRegisterart, bool inRegisterartSpecified, out SD.Register[] outRegister)
        {
            outRegister = Daten.Register.Where(q => q.Registerart == inRegisterart.ToString())
                                        .Select(Kopie<SD.Register>).ToArray();
            return OK<SD.ServiceResult>();
        }
    }
}
