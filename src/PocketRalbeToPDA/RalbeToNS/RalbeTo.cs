#pragma warning disable 1591

namespace PocketRalbeToPDA.RalbeToNS {

    /// <summary>
    /// Stepping in a debugger passes over these accessors, and the designer category keeps the
    /// class opening as code. The XmlType namespace qualifies the child elements; if it differs
    /// from the namespace in the incoming XML, the elements are not matched, XmlSerializer skips
    /// them without error and every property keeps its default.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Radix.Interface")]
    public class Dokumentzustand {
        
        /// <summary>
        /// The three description fields are independent strings; nothing here picks one by language
        /// or falls back between them, so callers choose which one to show.
        /// </summary>
        private string dokzustandbeschreibung_deField;
        
        private string dokzustandbeschreibung_enField;
        
        private string dokzustandbeschreibung_itField;
        
        /// <summary>
        /// Identifier and code are kept as strings, so leading zeros or letters survive unchanged
        /// and no numeric parsing happens on read.
        /// </summary>
        private string dokzustandidField;
        
        private string dokzustandkodeField;
        
        /// <summary>
        /// Value type: absent XML leaves it at 0, so only dokzustandstatusFieldSpecified tells a
        /// missing element from a real 0.
        /// </summary>
        private int dokzustandstatusField;
        
        private bool dokzustandstatusFieldSpecified;
        
        private string firmaidField;
        
        /// <summary>
        /// IsNullable=true makes a null value write an element carrying xsi:nil="true" instead of
        /// leaving the element out, and an xsi:nil element read back sets the property to null; an
        /// empty string is written as an empty element, so null and "" stay distinct.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dokzustandbeschreibung_de {
            get {
                return this.dokzustandbeschreibung_deField;
            }
            set {
                this.dokzustandbeschreibung_deField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dokzustandbeschreibung_en {
            get {
                return this.dokzustandbeschreibung_enField;
            }
            set {
                this.dokzustandbeschreibung_enField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dokzustandbeschreibung_it {
            get {
                return this.dokzustandbeschreibung_itField;
            }
            set {
                this.dokzustandbeschreibung_itField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dokzustandid {
            get {
                return this.dokzustandidField;
            }
            set {
                this.dokzustandidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dokzustandkode {
            get {
                return this.dokzustandkodeField;
            }
            set {
                this.dokzustandkodeField = value;
            }
        }
        
        /// <summary>
        /// Written only when DokzustandstatusSpecified is true; a caller that sets this to 5 but
        /// leaves the flag false sends no element at all, and the receiver sees the status as
        /// absent.
        /// </summary>
        public int Dokzustandstatus {
            get {
                return this.dokzustandstatusField;
            }
            set {
                this.dokzustandstatusField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. On reading, XmlSerializer sets it to
        /// true when the Dokzustandstatus element is present, so it stays false for a fresh object
        /// and for input without that element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DokzustandstatusSpecified {
            get {
                return this.dokzustandstatusFieldSpecified;
            }
            set {
                this.dokzustandstatusFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Firmaid appears here and again on VKDokbase; the two are separate values and nothing in
        /// these classes keeps them equal.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Firmaid {
            get {
                return this.firmaidField;
            }
            set {
                this.firmaidField = value;
            }
        }
    }

    /// <summary>
    /// XmlInclude registers VKLieferschein, so a VKLieferschein stored in a VKDokbase-typed
    /// variable or member is written with an xsi:type attribute, and input with that xsi:type is
    /// read back as a VKLieferschein; without the include, XmlSerializer throws an
    /// InvalidOperationException when it meets the derived type through a base reference.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Radix.Interface")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VKLieferschein))]
    public class VKDokbase {
        
        /// <summary>
        /// Each double below has its own Specified flag; the flag, not the value, decides whether
        /// the element goes out, so 0.0 with the flag true is sent as 0 and 12.5 with the flag
        /// false is not sent.
        /// </summary>
        private double absoluterRechnungsrabattField;
        
        private bool absoluterRechnungsrabattFieldSpecified;
        
        private string appidField;
        
        private string betreffField;
        
        private string dokGruppeIDField;
        
        private int dokTypEURechnungField;
        
        private bool dokTypEURechnungFieldSpecified;
        
        private int dokanzahlkolliField;
        
        private bool dokanzahlkolliFieldSpecified;
        
        private string dokappinfotextField;
        
        private string dokbemerkungField;
        
        private string dokcigField;
        
        private string dokcupField;
        
        /// <summary>
        /// A DateTime with no Dokdatum element stays at DateTime.MinValue; check the flag before
        /// treating it as a real date.
        /// </summary>
        private System.DateTime dokdatumField;
        
        private bool dokdatumFieldSpecified;
        
        private string dokfratrackingaufrufField;
        
        private string dokidField;
        
        /// <summary>
        /// Nullable and paired with a flag, this field has three states on the wire; see the
        /// Dokpreiseingabeinkl property.
        /// </summary>
        private System.Nullable<int> dokpreiseingabeinklField;
        
        private bool dokpreiseingabeinklFieldSpecified;
        
        private string dokumentField;
        
        /// <summary>
        /// Held by reference: assigning one Dokumentzustand to two documents shares it, and a
        /// change made through one is seen by both.
        /// </summary>
        private Dokumentzustand dokumentzustandField;
        
        private double dokverpackspesenowField;
        
        private bool dokverpackspesenowFieldSpecified;
        
        private string firmaidField;
        
        private string fraid1Field;
        
        private string fraid2Field;
        
        private string hinweisTextField;
        
        private string idField;
        
        private string kontaktBezeichnungField;
        
        private string kontaktidField;
        
        private string korrSprIdField;
        
        private string korradridField;
        
        private string kundenameField;
        
        /// <summary>
        /// long rather than int, so values above 2,147,483,647 fit.
        /// </summary>
        private long kundenummerField;
        
        private bool kundenummerFieldSpecified;
        
        private string kundeortField;
        
        private string kundestrasseField;
        
        private string kunidField;
        
        private string kzusadridField;
        
        private string liefbedidField;
        
        private string liefbedid2Field;
        
        private double liefbedingungenwertField;
        
        private bool liefbedingungenwertFieldSpecified;
        
        private double liefbedingungenwert2Field;
        
        private bool liefbedingungenwert2FieldSpecified;
        
        private double liefbedingungenwert2InklField;
        
        private bool liefbedingungenwert2InklFieldSpecified;
        
        private double liefbedingungenwertInklField;
        
        private bool liefbedingungenwertInklFieldSpecified;
        
        private string lieferadresseField;
        
        private string mitarbidField;
        
        private double mwStGrundlageField;
        
        private bool mwStGrundlageFieldSpecified;
        
        private double offenerbetragField;
        
        private bool offenerbetragFieldSpecified;
        
        private string preisschlIDField;
        
        /// <summary>
        /// Projekt, Versandmittel and the Zusatzfelder array are written as child elements using
        /// their own types' XML mappings; a null reference becomes an xsi:nil element because their
        /// properties set IsNullable.
        /// </summary>
        private Projekt projektField;
        
        private double rechnungsbetragField;
        
        private bool rechnungsbetragFieldSpecified;
        
        private double rechnungsrabatt1Field;
        
        private bool rechnungsrabatt1FieldSpecified;
        
        private double rechnungsrabatt2Field;
        
        private bool rechnungsrabatt2FieldSpecified;
        
        private double rechnungsrabatt3Field;
        
        private bool rechnungsrabatt3FieldSpecified;
        
        private double rechnungsrabatt4Field;
        
        private bool rechnungsrabatt4FieldSpecified;
        
        private double rechnungsrabatt5Field;
        
        private bool rechnungsrabatt5FieldSpecified;
        
        private string rechnungstraegerField;
        
        private string registerkodeField;
        
        private string spridField;
        
        private Versandmittel versandmittelField;
        
        private string versartidField;
        
        private string vertridField;
        
        private string vkrecgruppeidField;
        
        private string vktransportidField;
        
        private string waehrkennungField;
        
        private string waehrkodeField;
        
        private double warenbetragField;
        
        private bool warenbetragFieldSpecified;
        
        private string zahlungsartIDField;
        
        private Zusatzfelder[] zusatzfelderField;
        
        /// <summary>
        /// Unlike the strings this carries no IsNullable: a double cannot be null, so absence is
        /// signalled only by AbsoluterRechnungsrabattSpecified.
        /// </summary>
        public double AbsoluterRechnungsrabatt {
            get {
                return this.absoluterRechnungsrabattField;
            }
            set {
                this.absoluterRechnungsrabattField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AbsoluterRechnungsrabattSpecified {
            get {
                return this.absoluterRechnungsrabattFieldSpecified;
            }
            set {
                this.absoluterRechnungsrabattFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The string properties that follow share one rule: null is sent as xsi:nil, "" as an
        /// empty element, and the setter does no trimming or length check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Appid {
            get {
                return this.appidField;
            }
            set {
                this.appidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Betreff {
            get {
                return this.betreffField;
            }
            set {
                this.betreffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DokGruppeID {
            get {
                return this.dokGruppeIDField;
            }
            set {
                this.dokGruppeIDField = value;
            }
        }
        
        /// <summary>
        /// The int alone cannot show whether the element was sent; read DokTypEURechnungSpecified
        /// first.
        /// </summary>
        public int DokTypEURechnung {
            get {
                return this.dokTypEURechnungField;
            }
            set {
                this.dokTypEURechnungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DokTypEURechnungSpecified {
            get {
                return this.dokTypEURechnungFieldSpecified;
            }
            set {
                this.dokTypEURechnungFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// No range check: negative or zero values are stored and sent exactly as given.
        /// </summary>
        public int Dokanzahlkolli {
            get {
                return this.dokanzahlkolliField;
            }
            set {
                this.dokanzahlkolliField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DokanzahlkolliSpecified {
            get {
                return this.dokanzahlkolliFieldSpecified;
            }
            set {
                this.dokanzahlkolliFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dokappinfotext {
            get {
                return this.dokappinfotextField;
            }
            set {
                this.dokappinfotextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dokbemerkung {
            get {
                return this.dokbemerkungField;
            }
            set {
                this.dokbemerkungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dokcig {
            get {
                return this.dokcigField;
            }
            set {
                this.dokcigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dokcup {
            get {
                return this.dokcupField;
            }
            set {
                this.dokcupField = value;
            }
        }
        
        /// <summary>
        /// Serialized in xs:dateTime form with the DateTime's Kind kept, so a Local value carries
        /// an offset, a Utc value a Z and an Unspecified value neither; it is written only when
        /// DokdatumSpecified is true.
        /// </summary>
        public System.DateTime Dokdatum {
            get {
                return this.dokdatumField;
            }
            set {
                this.dokdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DokdatumSpecified {
            get {
                return this.dokdatumFieldSpecified;
            }
            set {
                this.dokdatumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dokfratrackingaufruf {
            get {
                return this.dokfratrackingaufrufField;
            }
            set {
                this.dokfratrackingaufrufField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dokid {
            get {
                return this.dokidField;
            }
            set {
                this.dokidField = value;
            }
        }
        
        /// <summary>
        /// Three states on the wire: flag false leaves the element out, flag true with null writes
        /// an xsi:nil element, flag true with 1 writes 1.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Dokpreiseingabeinkl {
            get {
                return this.dokpreiseingabeinklField;
            }
            set {
                this.dokpreiseingabeinklField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DokpreiseingabeinklSpecified {
            get {
                return this.dokpreiseingabeinklFieldSpecified;
            }
            set {
                this.dokpreiseingabeinklFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dokument {
            get {
                return this.dokumentField;
            }
            set {
                this.dokumentField = value;
            }
        }
        
        /// <summary>
        /// May be null, which IsNullable sends as xsi:nil; otherwise the nested Dokumentzustand is
        /// written as a child element with its own fields, including its own Specified flag for
        /// Dokzustandstatus.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Dokumentzustand Dokumentzustand {
            get {
                return this.dokumentzustandField;
            }
            set {
                this.dokumentzustandField = value;
            }
        }
        
        /// <summary>
        /// Double values are binary floating point, so an amount such as 0.1 is held approximately
        /// and sums of several amounts can show small rounding differences.
        /// </summary>
        public double Dokverpackspesenow {
            get {
                return this.dokverpackspesenowField;
            }
            set {
                this.dokverpackspesenowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DokverpackspesenowSpecified {
            get {
                return this.dokverpackspesenowFieldSpecified;
            }
            set {
                this.dokverpackspesenowFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Firmaid {
            get {
                return this.firmaidField;
            }
            set {
                this.firmaidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Fraid1 {
            get {
                return this.fraid1Field;
            }
            set {
                this.fraid1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Fraid2 {
            get {
                return this.fraid2Field;
            }
            set {
                this.fraid2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HinweisText {
            get {
                return this.hinweisTextField;
            }
            set {
                this.hinweisTextField = value;
            }
        }
        
        /// <summary>
        /// Id and Dokid are separate strings; nothing here links them or checks that they agree.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KontaktBezeichnung {
            get {
                return this.kontaktBezeichnungField;
            }
            set {
                this.kontaktBezeichnungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kontaktid {
            get {
                return this.kontaktidField;
            }
            set {
                this.kontaktidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KorrSprId {
            get {
                return this.korrSprIdField;
            }
            set {
                this.korrSprIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Korradrid {
            get {
                return this.korradridField;
            }
            set {
                this.korradridField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kundename {
            get {
                return this.kundenameField;
            }
            set {
                this.kundenameField = value;
            }
        }
        
        /// <summary>
        /// Set KundenummerSpecified alongside this value; a Kundenummer of 4711 with the flag false
        /// is dropped on send.
        /// </summary>
        public long Kundenummer {
            get {
                return this.kundenummerField;
            }
            set {
                this.kundenummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KundenummerSpecified {
            get {
                return this.kundenummerFieldSpecified;
            }
            set {
                this.kundenummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kundeort {
            get {
                return this.kundeortField;
            }
            set {
                this.kundeortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kundestrasse {
            get {
                return this.kundestrasseField;
            }
            set {
                this.kundestrasseField = value;
            }
        }
        
        /// <summary>
        /// Kunid is a string separate from the long Kundenummer; the two are not cross-checked.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kunid {
            get {
                return this.kunidField;
            }
            set {
                this.kunidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kzusadrid {
            get {
                return this.kzusadridField;
            }
            set {
                this.kzusadridField = value;
            }
        }
        
        /// <summary>
        /// Liefbedid and Liefbedid2 relate to the Liefbedingungenwert values only by name; nothing
        /// in this class ties them together.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Liefbedid {
            get {
                return this.liefbedidField;
            }
            set {
                this.liefbedidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Liefbedid2 {
            get {
                return this.liefbedid2Field;
            }
            set {
                this.liefbedid2Field = value;
            }
        }
        
        /// <summary>
        /// The four Liefbedingungenwert doubles each carry their own flag, so any subset can be
        /// sent; the Inkl values are not computed from the others and can disagree with them.
        /// </summary>
        public double Liefbedingungenwert {
            get {
                return this.liefbedingungenwertField;
            }
            set {
                this.liefbedingungenwertField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LiefbedingungenwertSpecified {
            get {
                return this.liefbedingungenwertFieldSpecified;
            }
            set {
                this.liefbedingungenwertFieldSpecified = value;
            }
        }
        
        public double Liefbedingungenwert2 {
            get {
                return this.liefbedingungenwert2Field;
            }
            set {
                this.liefbedingungenwert2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Liefbedingungenwert2Specified {
            get {
                return this.liefbedingungenwert2FieldSpecified;
            }
            set {
                this.liefbedingungenwert2FieldSpecified = value;
            }
        }
        
        public double Liefbedingungenwert2Inkl {
            get {
                return this.liefbedingungenwert2InklField;
            }
            set {
                this.liefbedingungenwert2InklField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Liefbedingungenwert2InklSpecified {
            get {
                return this.liefbedingungenwert2InklFieldSpecified;
            }
            set {
                this.liefbedingungenwert2InklFieldSpecified = value;
            }
        }
        
        public double LiefbedingungenwertInkl {
            get {
                return this.liefbedingungenwertInklField;
            }
            set {
                this.liefbedingungenwertInklField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LiefbedingungenwertInklSpecified {
            get {
                return this.liefbedingungenwertInklFieldSpecified;
            }
            set {
                this.liefbedingungenwertInklFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Lieferadresse {
            get {
                return this.lieferadresseField;
            }
            set {
                this.lieferadresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Mitarbid {
            get {
                return this.mitarbidField;
            }
            set {
                this.mitarbidField = value;
            }
        }
        
        /// <summary>
        /// Stored as given; not derived from Warenbetrag, the Rechnungsrabatt values or
        /// Rechnungsbetrag, and no member here keeps these totals consistent.
        /// </summary>
        public double MwStGrundlage {
            get {
                return this.mwStGrundlageField;
            }
            set {
                this.mwStGrundlageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MwStGrundlageSpecified {
            get {
                return this.mwStGrundlageFieldSpecified;
            }
            set {
                this.mwStGrundlageFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Offenerbetrag is likewise stored, not computed; check OffenerbetragSpecified before
        /// using it, since an absent element reads as 0.
        /// </summary>
        public double Offenerbetrag {
            get {
                return this.offenerbetragField;
            }
            set {
                this.offenerbetragField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OffenerbetragSpecified {
            get {
                return this.offenerbetragFieldSpecified;
            }
            set {
                this.offenerbetragFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PreisschlID {
            get {
                return this.preisschlIDField;
            }
            set {
                this.preisschlIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Projekt Projekt {
            get {
                return this.projektField;
            }
            set {
                this.projektField = value;
            }
        }
        
        public double Rechnungsbetrag {
            get {
                return this.rechnungsbetragField;
            }
            set {
                this.rechnungsbetragField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RechnungsbetragSpecified {
            get {
                return this.rechnungsbetragFieldSpecified;
            }
            set {
                this.rechnungsbetragFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Five separate Rechnungsrabatt slots, each with its own flag; the class neither orders
        /// nor combines them with AbsoluterRechnungsrabatt, so any arithmetic on them belongs to
        /// the caller.
        /// </summary>
        public double Rechnungsrabatt1 {
            get {
                return this.rechnungsrabatt1Field;
            }
            set {
                this.rechnungsrabatt1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Rechnungsrabatt1Specified {
            get {
                return this.rechnungsrabatt1FieldSpecified;
            }
            set {
                this.rechnungsrabatt1FieldSpecified = value;
            }
        }
        
        public double Rechnungsrabatt2 {
            get {
                return this.rechnungsrabatt2Field;
            }
            set {
                this.rechnungsrabatt2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Rechnungsrabatt2Specified {
            get {
                return this.rechnungsrabatt2FieldSpecified;
            }
            set {
                this.rechnungsrabatt2FieldSpecified = value;
            }
        }
        
        public double Rechnungsrabatt3 {
            get {
                return this.rechnungsrabatt3Field;
            }
            set {
                this.rechnungsrabatt3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Rechnungsrabatt3Specified {
            get {
                return this.rechnungsrabatt3FieldSpecified;
            }
            set {
                this.rechnungsrabatt3FieldSpecified = value;
            }
        }
        
        public double Rechnungsrabatt4 {
            get {
                return this.rechnungsrabatt4Field;
            }
            set {
                this.rechnungsrabatt4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Rechnungsrabatt4Specified {
            get {
                return this.rechnungsrabatt4FieldSpecified;
            }
            set {
                this.rechnungsrabatt4FieldSpecified = value;
            }
        }
        
        public double Rechnungsrabatt5 {
            get {
                return this.rechnungsrabatt5Field;
            }
            set {
                this.rechnungsrabatt5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Rechnungsrabatt5Specified {
            get {
                return this.rechnungsrabatt5FieldSpecified;
            }
            set {
                this.rechnungsrabatt5FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Rechnungstraeger {
            get {
                return this.rechnungstraegerField;
            }
            set {
                this.rechnungstraegerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Registerkode {
            get {
                return this.registerkodeField;
            }
            set {
                this.registerkodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Sprid {
            get {
                return this.spridField;
            }
            set {
                this.spridField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Versandmittel Versandmittel {
            get {
                return this.versandmittelField;
            }
            set {
                this.versandmittelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Versartid {
            get {
                return this.versartidField;
            }
            set {
                this.versartidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Vertrid {
            get {
                return this.vertridField;
            }
            set {
                this.vertridField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Vkrecgruppeid {
            get {
                return this.vkrecgruppeidField;
            }
            set {
                this.vkrecgruppeidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Vktransportid {
            get {
                return this.vktransportidField;
            }
            set {
                this.vktransportidField = value;
            }
        }
        
        /// <summary>
        /// Waehrkennung and Waehrkode are two independent strings; setting one does not update the
        /// other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Waehrkennung {
            get {
                return this.waehrkennungField;
            }
            set {
                this.waehrkennungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Waehrkode {
            get {
                return this.waehrkodeField;
            }
            set {
                this.waehrkodeField = value;
            }
        }
        
        /// <summary>
        /// Like the other doubles, Warenbetrag reaches the XML only with WarenbetragSpecified true.
        /// </summary>
        public double Warenbetrag {
            get {
                return this.warenbetragField;
            }
            set {
                this.warenbetragField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WarenbetragSpecified {
            get {
                return this.warenbetragFieldSpecified;
            }
            set {
                this.warenbetragFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ZahlungsartID {
            get {
                return this.zahlungsartIDField;
            }
            set {
                this.zahlungsartIDField = value;
            }
        }
        
        /// <summary>
        /// XmlArray wraps the items in a Zusatzfelder container element. A null array is sent as
        /// that element with xsi:nil and an empty array as an empty container, so receivers can
        /// tell them apart; on reading, each item element becomes one array entry in document
        /// order.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Zusatzfelder[] Zusatzfelder {
            get {
                return this.zusatzfelderField;
            }
            set {
                this.zusatzfelderField = value;
            }
        }
    }

    /// <summary>
    /// Adds movement lines, a status value, Kollonummern and transport fields to every VKDokbase
    /// member; on the wire the base members come first, and reading XML that carries this type's
    /// xsi:type where a VKDokbase is expected produces this class.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Radix.Interface")]
    public class VKLieferschein : VKDokbase {
        
        /// <summary>
        /// An array, not a list: adding a line means building a new array and assigning it, since
        /// arrays cannot grow in place.
        /// </summary>
        private VKLieferscheinbew[] bewegungenField;
        
        /// <summary>
        /// A double rather than an int, so fractional values such as 0.5 are stored and sent
        /// unchanged; sent only with FakturierstatusSpecified true.
        /// </summary>
        private double fakturierstatusField;
        
        private bool fakturierstatusFieldSpecified;
        
        private Kollonummern[] kollonummernField;
        
        private string lagerschabidField;
        
        /// <summary>
        /// The transport and storage strings are stored as given and each is sent as xsi:nil when
        /// null.
        /// </summary>
        private string transportbezeichnungField;
        
        private string transportgrundIDField;
        
        private string transportkodeField;
        
        /// <summary>
        /// Null and empty are distinct here: null writes a nil Bewegungen element, new
        /// VKLieferscheinbew[0] writes an empty one, and each entry becomes one child element in
        /// array order.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public VKLieferscheinbew[] Bewegungen {
            get {
                return this.bewegungenField;
            }
            set {
                this.bewegungenField = value;
            }
        }
        
        public double Fakturierstatus {
            get {
                return this.fakturierstatusField;
            }
            set {
                this.fakturierstatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FakturierstatusSpecified {
            get {
                return this.fakturierstatusFieldSpecified;
            }
            set {
                this.fakturierstatusFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Follows the same array rules as Bewegungen: null becomes xsi:nil, an empty array an
        /// empty container.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Kollonummern[] Kollonummern {
            get {
                return this.kollonummernField;
            }
            set {
                this.kollonummernField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Lagerschabid {
            get {
                return this.lagerschabidField;
            }
            set {
                this.lagerschabidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Transportbezeichnung {
            get {
                return this.transportbezeichnungField;
            }
            set {
                this.transportbezeichnungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TransportgrundID {
            get {
                return this.transportgrundIDField;
            }
            set {
                this.transportgrundIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Transportkode {
            get {
                return this.transportkodeField;
            }
            set {
                this.transportkodeField = value;
            }
        }
    }

    /// <summary>
    /// Flat record: every member is a string except Druckernummer and Druckkopien, which use the
    /// Specified pattern.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Radix.Interface")]
    public class Ladelisteadressetiketten {
        
        private string adrIDField;
        
        /// <summary>
        /// AnzahlKartone, Kartone and KartonNr are strings, so no numeric check happens; "12", ""
        /// and "abc" are all kept as sent.
        /// </summary>
        private string anzahlKartoneField;
        
        private string barcodeField;
        
        private string depotField;
        
        private string dokbemerkungField;
        
        /// <summary>
        /// Dokkjahr and Doknummer are strings too; a value like "0042" keeps its leading zeros,
        /// which an int would lose.
        /// </summary>
        private string dokkjahrField;
        
        private string doknummerField;
        
        /// <summary>
        /// Druckernummer and Druckkopien are the only value types in this class and the only
        /// members with Specified flags.
        /// </summary>
        private int druckernummerField;
        
        private bool druckernummerFieldSpecified;
        
        /// <summary>
        /// short limits Druckkopien to -32768 through 32767; reading a larger number such as 40000
        /// from XML throws.
        /// </summary>
        private short druckkopienField;
        
        private bool druckkopienFieldSpecified;
        
        private string fakschabkodeField;
        
        private string fraechterNameOrtField;
        
        private string kartonNrField;
        
        private string kartoneField;
        
        private string land_PLZ_Ort_ProvinzField;
        
        private string name1Field;
        
        private string name2Field;
        
        private string strasseField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AdrID {
            get {
                return this.adrIDField;
            }
            set {
                this.adrIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AnzahlKartone {
            get {
                return this.anzahlKartoneField;
            }
            set {
                this.anzahlKartoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Depot {
            get {
                return this.depotField;
            }
            set {
                this.depotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dokbemerkung {
            get {
                return this.dokbemerkungField;
            }
            set {
                this.dokbemerkungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dokkjahr {
            get {
                return this.dokkjahrField;
            }
            set {
                this.dokkjahrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Doknummer {
            get {
                return this.doknummerField;
            }
            set {
                this.doknummerField = value;
            }
        }
        
        /// <summary>
        /// Sent only with DruckernummerSpecified true; an absent element leaves 0, which the flag
        /// distinguishes from a real 0.
        /// </summary>
        public int Druckernummer {
            get {
                return this.druckernummerField;
            }
            set {
                this.druckernummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DruckernummerSpecified {
            get {
                return this.druckernummerFieldSpecified;
            }
            set {
                this.druckernummerFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Same pattern: set DruckkopienSpecified, or a Druckkopien of 2 never reaches the XML.
        /// </summary>
        public short Druckkopien {
            get {
                return this.druckkopienField;
            }
            set {
                this.druckkopienField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DruckkopienSpecified {
            get {
                return this.druckkopienFieldSpecified;
            }
            set {
                this.druckkopienFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Fakschabkode {
            get {
                return this.fakschabkodeField;
            }
            set {
                this.fakschabkodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FraechterNameOrt {
            get {
                return this.fraechterNameOrtField;
            }
            set {
                this.fraechterNameOrtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KartonNr {
            get {
                return this.kartonNrField;
            }
            set {
                this.kartonNrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kartone {
            get {
                return this.kartoneField;
            }
            set {
                this.kartoneField = value;
            }
        }
        
        /// <summary>
        /// One combined string; nothing here splits or joins the parts named in the property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Land_PLZ_Ort_Provinz {
            get {
                return this.land_PLZ_Ort_ProvinzField;
            }
            set {
                this.land_PLZ_Ort_ProvinzField = value;
            }
        }
        
        /// <summary>
        /// Name1 and Name2 are independent; a null Name2 is sent as xsi:nil, not dropped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name1 {
            get {
                return this.name1Field;
            }
            set {
                this.name1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name2 {
            get {
                return this.name2Field;
            }
            set {
                this.name2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Strasse {
            get {
                return this.strasseField;
            }
            set {
                this.strasseField = value;
            }
        }
    }

    /// <summary>
    /// XmlSerializer writes enum members by name, not by number, so renaming a member changes the
    /// text on the wire, and reading a name that matches no member throws.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Radix.Interface")]
    public enum Fakturierperiode {
        
        /// <summary>
        /// First member, value 0, so default(Fakturierperiode) and an unset field of this type
        /// equal Undefiniert.
        /// </summary>
        Undefiniert,
        
        Taeglich,
        
        Woechentlich,
        
        ZweiWoechentlich,
        
        /// <summary>
        /// Members take 0 through 4 in order; inserting one in the middle renumbers those after it
        /// but leaves their XML text unchanged, since names are what is sent.
        /// </summary>
        Monatlich,
    }
}
