/*
 * Declares enumerations that XmlSerializer writes and reads as text, each tied to one XML
 * namespace through XmlTypeAttribute. No member carries an XmlEnumAttribute, so the text exchanged
 * for a value is exactly the member name as declared. Nothing here holds state or logic.
 * Correctness rests on the names and their order matching what the other side of the exchange
 * sends.
 */
namespace PocketRalbeToPDA.RalbeToNS {
    using System.Xml.Serialization;
    
    /// <summary>
    /// XmlSerializer expects and emits this type under the namespace given here. Every enum in this
    /// block uses the same namespace, so changing it on one type alone would set that type apart
    /// from the rest.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ACS.Radix.Interface")]
    public enum Geschlechttyp {
        
        /// <summary>
        /// Without explicit values the members are numbered from zero in declaration order, so U is
        /// 0 and N is 5. Inserting a member shifts every later integer, which matters wherever
        /// these values are stored or cast as numbers.
        /// </summary>
        U,
        
        M,
        
        W,
        
        S,
        
        F,
        
        N,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ACS.Radix.Interface")]
    public enum KunDokVorschlag {
        
        /// <summary>
        /// Keines is the default value (0) for any field of this type that is never assigned, and
        /// it is written as "Keines" when serialized.
        /// </summary>
        Keines,
        
        Lieferschein,
        
        Rechnung,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ACS.Radix.Interface")]
    public enum Mwstsplitpayment {
        
        Undefiniert,
        
        Ja,
        
        Nein,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ACS.Radix.Interface")]
    public enum PreisdruckLieferschein {
        
        Undefiniert,
        
        Nein,
        
        NettoPreis,
        
        GesamtPreis,
    }
    
    /// <summary>
    /// Renaming a member changes the text XmlSerializer writes and accepts. An incoming string that
    /// matches no member name makes deserialization throw rather than fall back to Undefiniert.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ACS.Radix.Interface")]
    public enum Rechtsform {
        
        Undefiniert,
        
        PhysischePerson,
        
        Gesellschaft,
        
        Privat,
        
        Oeff_Koerperschaft,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ACS.Radix.Interface")]
    public enum Sammelrechnung {
        
        Undefiniert,
        
        Nein,
        
        Ja_LieferadressProjekt_getrennt,
        
        Ja_Projekt_getrennt,
        
        Ja_LieferadressProjekt_zusammen,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ACS.Radix.Interface")]
    public enum TelefonnummerTyp {
        
        /// <summary>
        /// Privat also appears in Rechtsform. Names are scoped to each enum, so the same text maps
        /// to a different type depending on the field it is read into.
        /// </summary>
        Geschaeftlich,
        
        Mobil,
        
        Privat,
        
        Geschaeftlich2,
        
        Telefon5,
        
        Telefon6,
        
        Telefon7,
        
        Telefon8,
        
        Telefon9,
        
        Telefon10,
        
        Telefon11,
        
        Telefon12,
        
        Telefon13,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ACS.Radix.Interface")]
    public enum TextTyp {
        
        NICHT_INITIALISIERT,
        
        Bezeichung_Zahlungsarten,
        
        Bezeichnung_Alternative_Zahlungsart,
        
        Bezeichnung_Versandmittel,
        
        Bezeichnung_Versandart,
        
        Kennung_Masseinheit,
        
        Klassifizierungen,
        
        Bezeichnung_Artikelmerkmaldetail,
        
        Bezeichnung_Gefahrenklassen,
        
        EigenschaftsWerte,
        
        Artikeleigenschaften,
        
        Buchungsbeschreibungen_OP,
        
        /// <summary>
        /// This member name contains a non-ASCII letter, so that exact character must appear in the
        /// XML text for the value to be recognised.
        /// </summary>
        Bezeichung_varianten_Stücklisten,
        
        Bezeichung_Verkauf_Transportgrund,
        
        Bezeichung_Einkauf_transportgrund,
        
        Zusatztext_FakturierSchablone,
        
        Bezeichnung_Lieferbedingungen,
        
        Dokumentbeschreibung_auf_Fremddokument,
        
        Bezeichnung_Klassifizierungsdefinition_Internet,
        
        Beschreibung_Klassifizierungsdefinition_Internet,
        
        Bezeichnung_Klassifizierung_Internet,
        
        Beschreibung_Klassifizierung_Internet,
        
        Bezeichnung_Garantiegruppen,
        
        SM_Sondertarife,
        
        PackstueckTypen,
        
        Verpackungsart,
        
        Dokumentbeschreibung_auf_Fremddokument_2,
        
        Leergueter,
        
        Gefahrenklassen_Produktkategorien_Kurzbeschreibung,
        
        Hersteller_Artikel_Texte,
        
        Zaehlertypen,
        
        Kampagnen_Fragen,
        
        Kampagnen_Frageboegen,
        
        Beschreibung_Gratisware,
        
        Beschreibung_Sicherheitsdatenblatt,
        
        PSP_Detail_Vorlagen,
        
        PSP_Detail,
        
        /// <summary>
        /// With 38 members numbered from zero, Erreichbarkeit is 37. Adding members after it keeps
        /// every earlier value unchanged.
        /// </summary>
        Erreichbarkeit,
    }
}
