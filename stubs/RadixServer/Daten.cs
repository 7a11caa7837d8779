// Stand-in for the Radix ERP server, written from the client's calls: the data it keeps in memory, read from seed.xml.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace RadixServer
{
    [XmlRoot("Radix")]
    public class Daten
    {
        public Konfiguration Konfiguration = new Konfiguration();
        public List<Benutzer> Benutzer = new List<Benutzer>();
        public List<Artikel> Artikel = new List<Artikel>();
        public List<Seriennummer> Seriennummern = new List<Seriennummer>();
        public List<Depot> Depots = new List<Depot>();
        public List<Stellplatz> Stellplaetze = new List<Stellplatz>();
        public List<Bestand> Bestaende = new List<Bestand>();
        public List<Palette> Paletten = new List<Palette>();
        public List<Lagerbewegung> Lagerbewegungen = new List<Lagerbewegung>();
        public List<Kunde> Kunden = new List<Kunde>();
        public List<Register> Register = new List<Register>();
        public List<Auftrag> Auftraege = new List<Auftrag>();
        public List<Ladeliste> Ladelisten = new List<Ladeliste>();
        public List<Fakturierschablone> Fakturierschablonen = new List<Fakturierschablone>();
        public List<Verpackungsart> Verpackungsarten = new List<Verpackungsart>();
        public List<Lagerinventar> Inventare = new List<Lagerinventar>();
        public List<LieferscheinIntern> Lieferscheine = new List<LieferscheinIntern>();
        public List<Druckauftrag> Druckauftraege = new List<Druckauftrag>();
        public List<Protokolleintrag> Protokoll = new List<Protokolleintrag>();

        public static Daten Laden(string sDatei)
        {
            using (var oStream = File.OpenRead(sDatei))
                return (Daten)new XmlSerializer(typeof(Daten)).Deserialize(oStream);
        }

        public Artikel ArtikelVonID(string sArtid) { return Artikel.FirstOrDefault(q => q.Artid == sArtid); }
        public Depot DepotVonID(string sDepotid) { return Depots.FirstOrDefault(q => q.Depotid == sDepotid); }
        public Stellplatz StellplatzVonID(string sStplid) { return Stellplaetze.FirstOrDefault(q => q.Stplid == sStplid); }
        public Seriennummer SeriennummerVonID(string sSnid) { return Seriennummern.FirstOrDefault(q => q.Snid == sSnid); }
        public Stellplatz Wareneingangsstellplatz { get { return StellplatzVonID(Konfiguration.WareneingangStplid); } }

        // stock is kept per location, article and serial number; in a depot not kept per location the location is empty
        public IEnumerable<Bestand> Bestand(string sDepotid, string sStplid, string sArtid, string sSnid)
        {
            var oDepot = DepotVonID(sDepotid);
            if (oDepot != null && oDepot.Depotsummejestellplatz != 1) sStplid = "";
            return Bestaende.Where(q => (string.IsNullOrEmpty(sDepotid) || q.Depotid == sDepotid)
                                        && (string.IsNullOrEmpty(sStplid) || q.Stplid == sStplid)
                                        && (string.IsNullOrEmpty(sArtid) || q.Artid == sArtid)
                                        && (string.IsNullOrEmpty(sSnid) || q.Snid == sSnid));
        }

        public double Menge(string sDepotid, string sStplid, string sArtid, string sSnid)
        {
            return Math.Round(Bestand(sDepotid, sStplid, sArtid, sSnid).Sum(q => q.Menge), 5);
        }

        public void Buchen(string sDepotid, string sStplid, string sArtid, string sSnid, double eMenge)
        {
            var oDepot = DepotVonID(sDepotid);
            if (oDepot != null && oDepot.Depotsummejestellplatz != 1) sStplid = "";
            sStplid = sStplid ?? "";
            sSnid = sSnid ?? "";
            var oBestand = Bestaende.FirstOrDefault(q => q.Depotid == sDepotid && q.Stplid == sStplid && q.Artid == sArtid && q.Snid == sSnid);
            if (oBestand == null)
            {
                oBestand = new Bestand { Depotid = sDepotid, Stplid = sStplid, Artid = sArtid, Snid = sSnid };
                Bestaende.Add(oBestand);
            }
            oBestand.Menge = Math.Round(oBestand.Menge + eMenge, 5);
        }
    }

    public class Konfiguration
    {
        [XmlAttribute] public string WareneingangStplid;
        [XmlAttribute] public string UmbuchungDepotid;
        [XmlAttribute] public string UmbuchungGegendepotid;
        [XmlAttribute] public int Dokumentnummer;
    }

    public class Benutzer
    {
        [XmlAttribute] public string UserID;
        [XmlAttribute] public string Kode;
        [XmlAttribute] public string Passwort;
        [XmlAttribute] public string Name;
        [XmlAttribute] public string SprID;
    }

    public class Artikel
    {
        [XmlAttribute] public string Artid;
        [XmlAttribute] public string Artkode;
        [XmlAttribute] public string Artsuchtext;
        [XmlAttribute] public string Masskode;
        [XmlAttribute] public int Massdezimalstellen;
        [XmlAttribute] public int Artseriennummer;
        [XmlAttribute] public double Mengestandardaufpalette;
        [XmlAttribute] public DateTime Artgesperrt;
        [XmlAttribute] public string Stplid;
        [XmlElement("Barcode")] public List<string> Barcodes = new List<string>();
    }

    public class Seriennummer
    {
        [XmlAttribute] public string Snid;
        [XmlAttribute] public string Snseriennummer;
        [XmlAttribute] public string Artid;
    }

    public class Depot
    {
        [XmlAttribute] public string Depotid;
        [XmlAttribute] public string Depotkode;
        [XmlAttribute] public string Adrbezeichnung;
        [XmlAttribute] public int Depotsummejestellplatz;
    }

    public class Stellplatz
    {
        [XmlAttribute] public string Stplid;
        [XmlAttribute] public string Stplkode;
        [XmlAttribute] public string Depotid;
    }

    public class Bestand
    {
        [XmlAttribute] public string Depotid;
        [XmlAttribute] public string Stplid = "";
        [XmlAttribute] public string Artid;
        [XmlAttribute] public string Snid = "";
        [XmlAttribute] public double Menge;
    }

    public class Palette
    {
        [XmlAttribute] public string Kollonrid;
        [XmlAttribute] public string Kollonr;
        [XmlAttribute] public string Firmaid;
        [XmlAttribute] public string Artid = "";
        [XmlAttribute] public string Snid = "";
        [XmlAttribute] public double Kollonrmenge;
        [XmlAttribute] public string Depotid = "";
        [XmlAttribute] public string Stplid = "";
        [XmlAttribute] public DateTime Kollonreingangsdatum;
    }

    public class Lagerbewegung
    {
        [XmlAttribute] public string Lagbewid;
        [XmlAttribute] public string Art;
        [XmlAttribute] public string Artid;
        [XmlAttribute] public string Snid;
        [XmlAttribute] public double Menge;
        [XmlAttribute] public string DepotidVon;
        [XmlAttribute] public string StplidVon;
        [XmlAttribute] public string DepotidNach;
        [XmlAttribute] public string StplidNach;
        [XmlAttribute] public string UserID;
        [XmlAttribute] public DateTime Zeit;
    }

    public class Kunde
    {
        [XmlAttribute] public string Kunid;
        [XmlAttribute] public long Kundenummer;
        [XmlAttribute] public string Bezeichnung;
    }

    public class Register
    {
        [XmlAttribute] public string Regid;
        [XmlAttribute] public string Regkode;
        [XmlAttribute] public string Registerart;
        [XmlAttribute] public int Reginaktiv;
        [XmlAttribute] public string DepotID2;
    }

    public class Auftrag
    {
        [XmlAttribute] public string Aufid;
        [XmlAttribute] public string Dokument;
        [XmlAttribute] public string Kunid;
        [XmlAttribute] public string Registerkode;
        [XmlAttribute] public DateTime Dokdatum;
        [XmlAttribute] public string UserID;
        [XmlElement("Position")] public List<Auftragsposition> Positionen = new List<Auftragsposition>();
    }

    public class Auftragsposition
    {
        [XmlAttribute] public int Bewposition;
        [XmlAttribute] public string Artid;
        [XmlAttribute] public string Depotid;
        [XmlAttribute] public string Stplid;
        [XmlAttribute] public double Bewmenge;
    }

    public class Ladeliste
    {
        [XmlAttribute] public string VklfsID;
        [XmlAttribute] public string Vklfskey;
        [XmlAttribute] public string DokID;
        [XmlAttribute] public string FirmaID;
        [XmlAttribute] public string Kunid;
        [XmlAttribute] public string Depotid;
        [XmlAttribute] public bool Ausgeliefert;
        [XmlAttribute] public int Kolli;
        [XmlAttribute] public int Etiketten;
        [XmlAttribute] public double Gewicht;
        [XmlAttribute] public int Paletten;
        [XmlAttribute] public int PalettenEPAL;
        [XmlAttribute] public int PalettenEinweg;
        [XmlAttribute] public int PalettenEinzeln;
        [XmlAttribute] public string Verpackungsart;
        [XmlAttribute] public string Dokument;
        [XmlAttribute] public string Fakschabid;
        [XmlElement("Position")] public List<Ladelisteposition> Positionen = new List<Ladelisteposition>();
    }

    public class Ladelisteposition
    {
        [XmlAttribute] public string ID;
        [XmlAttribute] public string Artid;
        [XmlAttribute] public string Stplid = "";
        [XmlAttribute] public double Menge;
        [XmlElement("Entnahme")] public List<Entnahme> Entnahmen = new List<Entnahme>();
        [XmlIgnore] public double Mengekommissioniert { get { return Math.Round(Entnahmen.Sum(q => q.Menge), 5); } }
    }

    public class Entnahme
    {
        [XmlAttribute] public string Stplid = "";
        [XmlAttribute] public string Snid = "";
        [XmlAttribute] public double Menge;
    }

    public class Fakturierschablone
    {
        [XmlAttribute] public string Fakschabid;
        [XmlAttribute] public string Fakschabkode;
        [XmlAttribute] public string Firmaid;
        [XmlAttribute] public string Fakschabbeschreibung_de;
        [XmlAttribute] public string Fakschabbeschreibung_it;
    }

    public class Verpackungsart
    {
        [XmlAttribute] public string DE;
        [XmlAttribute] public string IT;
    }

    public class Lagerinventar
    {
        [XmlAttribute] public string Lagerinvid;
        [XmlAttribute] public string Lagerinvkode;
        [XmlAttribute] public string Lagerinvbezeichnung1;
        [XmlAttribute] public string Depotid;
        [XmlAttribute] public bool Abgeschlossen;
        [XmlElement("Zaehlung")] public List<Inventarzaehlung> Zaehlungen = new List<Inventarzaehlung>();
    }

    public class Inventarzaehlung
    {
        [XmlAttribute] public string Artid;
        [XmlAttribute] public string Snid = "";
        [XmlAttribute] public string Stplid = "";
        [XmlAttribute] public double Menge;
        [XmlAttribute] public DateTime Datum;
        [XmlAttribute] public string UserID;
    }

    public class LieferscheinIntern
    {
        [XmlAttribute] public string Dokid;
        [XmlAttribute] public string Dokument;
        [XmlAttribute] public string DepotidVon;
        [XmlAttribute] public string DepotidNach;
        [XmlAttribute] public string StplidNach = "";
        [XmlAttribute] public bool Umgebucht;
        [XmlElement("Bewegung")] public List<LieferscheinbewegungIntern> Bewegungen = new List<LieferscheinbewegungIntern>();
    }

    public class LieferscheinbewegungIntern
    {
        [XmlAttribute] public string Vklfsbewid;
        [XmlAttribute] public int Bewposition;
        [XmlAttribute] public string Artid;
        [XmlAttribute] public string StplidVon = "";
        [XmlAttribute] public double Bewmenge;
        [XmlAttribute] public string Snid = "";
    }

    public class Druckauftrag
    {
        [XmlAttribute] public string Art;
        [XmlAttribute] public string Dokid;
        [XmlAttribute] public int Anzahl;
        [XmlAttribute] public int Druckernummer;
        [XmlAttribute] public DateTime Zeit;
    }

    public class Protokolleintrag
    {
        [XmlAttribute] public string UserID;
        [XmlAttribute] public string Programm;
        [XmlAttribute] public string Funktion;
        [XmlAttribute] public string Text;
        [XmlAttribute] public DateTime Zeit;
    }
}
