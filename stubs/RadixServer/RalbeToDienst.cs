// Stand-in for the Radix ERP server, written from the client's calls: RalbeToService (internal delivery notes, pallet data of a delivery).

using System.Linq;
using PocketRalbeToPDA.RalbeToNS;

namespace RadixServer
{
    public class RalbeToDienst : Dienst
    {
        public RalbeToDienst(Daten oDaten) : base(oDaten) { }

        // an internal delivery note still to be transferred, with its positions
        public ServiceResult GetACLieferscheinInternFuerUmbuchung(string inDokument, out VKLieferschein outLieferschein)
        {
            outLieferschein = null;
            string sKode = (inDokument ?? "").Trim();
            var oLieferschein = Daten.Lieferscheine.FirstOrDefault(q => Gleich(q.Dokument, sKode));
            if (sKode == "" || oLieferschein == null)
                return Fehler<ServiceResult>("Interner Lieferschein " + sKode + " nicht gefunden", "DDT interno " + sKode + " non trovato");
            if (oLieferschein.Umgebucht)
                return Fehler<ServiceResult>("Lieferschein " + oLieferschein.Dokument + " ist schon umgebucht", "DDT " + oLieferschein.Dokument + " già trasferito");
            outLieferschein = new VKLieferschein
            {
                Dokid = oLieferschein.Dokid,
                Dokument = oLieferschein.Dokument,
                Bewegungen = oLieferschein.Bewegungen.Select(q =>
                {
                    var oBew = Kopie<VKLieferscheinbew>(q);
                    var oArtikel = Daten.ArtikelVonID(q.Artid);
                    oBew.Artkode = oArtikel.Artkode;
                    oBew.Bewzeilentextnohtml = oArtikel.Artsuchtext;
                    return oBew;
                }).ToArray(),
            };
            return OK<ServiceResult>();
        }

        public ServiceResult SetLieferscheinPalettendaten(string inVklfsid, int inAnzahlPaletteEPAL, bool inAnzahlPaletteEPALSpecified, int inAnzahlPaletteEinweg, bool inAnzahlPaletteEinwegSpecified, int inAnzahlPaletteEinzeln, bool inAnzahlPaletteEinzelnSpecified)
        {
            var oLadeliste = Daten.Ladelisten.FirstOrDefault(q => q.VklfsID == inVklfsid);
            if (oLadeliste == null) return Fehler<ServiceResult>(LadelisteFehltDE, LadelisteFehltIT);
            if (inAnzahlPaletteEPAL < 0 || inAnzahlPaletteEinweg < 0 || inAnzahlPaletteEinzeln < 0)
                return Fehler<ServiceResult>("Ungültige Anzahl von Paletten", "Numero di pallet non valido");
            oLadeliste.PalettenEPAL = inAnzahlPaletteEPAL;
            oLadeliste.PalettenEinweg = inAnzahlPaletteEinweg;
            oLadeliste.PalettenEinzeln = inAnzahlPaletteEinzeln;
            return OK<ServiceResult>();
        }
    }
}
