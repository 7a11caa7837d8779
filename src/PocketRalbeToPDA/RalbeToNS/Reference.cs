/*
 * Holds one Kollonummern record as a plain property bag that XmlSerializer reads and writes under
 * the XML namespace set on the type. Each property only stores and returns its own backing field.
 * No member validates, converts or shares state with another. String members write null as a nil
 * element. Each DateTime, int or double member is paired with a bool Specified flag that decides
 * whether its element is written at all.
 */
namespace PocketRalbeToPDA.RalbeToNS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ACS.Radix.Interface")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Kollonummern {
        
        /// <summary>
        /// String backing fields start as null; because their properties carry IsNullable=true, a
        /// null value is still written as an element marked xsi:nil rather than left out.
        /// </summary>
        private string artidField;
        
        private string aufbewidField;
        
        private string aufidField;
        
        private string depotidField;
        
        private string firmaidField;
        
        private string kollonrField;
        
        /// <summary>
        /// Value-type fields such as this one start at their type default, DateTime.MinValue here,
        /// which cannot be told apart from a real value unless the matching Specified flag is
        /// checked.
        /// </summary>
        private System.DateTime kollonrdatumzeitField;
        
        /// <summary>
        /// Starts false, so a freshly built instance omits the Kollonrdatumzeit element on
        /// serialization even after Kollonrdatumzeit is assigned; the caller must also set
        /// KollonrdatumzeitSpecified to true.
        /// </summary>
        private bool kollonrdatumzeitFieldSpecified;
        
        private int kollonreingabetypField;
        
        private bool kollonreingabetypFieldSpecified;
        
        private System.DateTime kollonreingangsdatumField;
        
        private bool kollonreingangsdatumFieldSpecified;
        
        private string kollonridField;
        
        private string kollonrinnenverpackungField;
        
        /// <summary>
        /// Zero is both the default and a legal quantity here, so whether a value was sent or
        /// received is tracked only through kollonrmengeFieldSpecified.
        /// </summary>
        private double kollonrmengeField;
        
        private bool kollonrmengeFieldSpecified;
        
        private string kollonrsammeletiketteField;
        
        private System.DateTime kollonrverladedatumField;
        
        private bool kollonrverladedatumFieldSpecified;
        
        private string kollonrverladeuserField;
        
        /// <summary>
        /// Int field with its own Specified flag, following the same omit-unless-flagged rule as
        /// the other value-type fields.
        /// </summary>
        private int kollonrverladezeitField;
        
        private bool kollonrverladezeitFieldSpecified;

        private string snidField;
        
        private string snidpackmittelField;
        
        private string snidunterverpackungField;
        
        private string stplidField;
        
        private string vklfsbewidField;
        
        private string vklfsidField;
        
        private string vklfsstuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Artid {
            // No ElementName is given, so XmlSerializer uses the property name Artid as the
            // element name; renaming this property changes the XML this type produces and accepts.
            get {
                return this.artidField;
            }
            set {
                // The class is marked DebuggerStepThrough, so stepping into this or any other
                // accessor in the debugger passes over it.
                this.artidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Aufbewid {
            get {
                return this.aufbewidField;
            }
            set {
                this.aufbewidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Aufid {
            get {
                return this.aufidField;
            }
            set {
                this.aufidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Depotid {
            get {
                return this.depotidField;
            }
            set {
                this.depotidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Firmaid {
            get {
                return this.firmaidField;
            }
            set {
                this.firmaidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kollonr {
            get {
                return this.kollonrField;
            }
            set {
                this.kollonrField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Kollonrdatumzeit {
            // Has no IsNullable setting because a DateTime cannot be null; absence on the wire is
            // expressed through KollonrdatumzeitSpecified instead.
            get {
                return this.kollonrdatumzeitField;
            }
            set {
                this.kollonrdatumzeitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KollonrdatumzeitSpecified {
            // XmlIgnore keeps this flag out of the XML itself, while XmlSerializer recognises the
            // property-name-plus-Specified pattern, consults it before writing Kollonrdatumzeit,
            // and sets it to true when reading a document that contains that element.
            get {
                return this.kollonrdatumzeitFieldSpecified;
            }
            set {
                this.kollonrdatumzeitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Kollonreingabetyp {
            // After deserialization, 0 with KollonreingabetypSpecified false means the element was
            // absent, whereas 0 with the flag true means the document really carried 0.
            get {
                return this.kollonreingabetypField;
            }
            set {
                this.kollonreingabetypField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KollonreingabetypSpecified {
            get {
                return this.kollonreingabetypFieldSpecified;
            }
            set {
                this.kollonreingabetypFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Kollonreingangsdatum {
            get {
                return this.kollonreingangsdatumField;
            }
            set {
                this.kollonreingangsdatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KollonreingangsdatumSpecified {
            // Check this before trusting Kollonreingangsdatum on a received object; when false the
            // date is only the DateTime default.
            get {
                return this.kollonreingangsdatumFieldSpecified;
            }
            set {
                this.kollonreingangsdatumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kollonrid {
            get {
                return this.kollonridField;
            }
            set {
                this.kollonridField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kollonrinnenverpackung {
            get {
                return this.kollonrinnenverpackungField;
            }
            set {
                this.kollonrinnenverpackungField = value;
            }
        }
        
        /// <remarks/>
        public double Kollonrmenge {
            // Example: setting Kollonrmenge to 2.5 while KollonrmengeSpecified stays false yields
            // XML with no Kollonrmenge element, so the 2.5 is dropped; setting the flag to true as
            // well writes the element with 2.5.
            get {
                return this.kollonrmengeField;
            }
            set {
                this.kollonrmengeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KollonrmengeSpecified {
            get {
                return this.kollonrmengeFieldSpecified;
            }
            // Setting this to false on a deserialized object suppresses the element on the next
            // serialization while leaving the stored Kollonrmenge value unchanged.
            set {
                this.kollonrmengeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kollonrsammeletikette {
            get {
                return this.kollonrsammeletiketteField;
            }
            set {
                this.kollonrsammeletiketteField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Kollonrverladedatum {
            // Emitted only when KollonrverladedatumSpecified is true, independently of
            // Kollonrverladezeit, which has its own flag.
            get {
                return this.kollonrverladedatumField;
            }
            set {
                this.kollonrverladedatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KollonrverladedatumSpecified {
            get {
                return this.kollonrverladedatumFieldSpecified;
            }
            set {
                this.kollonrverladedatumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kollonrverladeuser {
            get {
                return this.kollonrverladeuserField;
            }
            set {
                this.kollonrverladeuserField = value;
            }
        }
        
        /// <remarks/>
        public int Kollonrverladezeit {
            // Written as a plain integer with no time conversion, and only when
            // KollonrverladezeitSpecified is true.
            get {
                return this.kollonrverladezeitField;
            }
            set {
                this.kollonrverladezeitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KollonrverladezeitSpecified {
            // Each value-type member has its own flag, so a date can be sent without this time and
            // the reverse; setting one flag never sets another.
            get {
                return this.kollonrverladezeitFieldSpecified;
            }
            set {
                this.kollonrverladezeitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Snid {
            // Reading XML where this element is missing or marked nil leaves Snid as null, so
            // consumers must handle null for every string member.
            get {
                return this.snidField;
            }
            set {
                this.snidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Snidpackmittel {
            get {
                return this.snidpackmittelField;
            }
            set {
                this.snidpackmittelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Snidunterverpackung {
            get {
                return this.snidunterverpackungField;
            }
            set {
                this.snidunterverpackungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Stplid {
            get {
                return this.stplidField;
            }
            set {
                this.stplidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Vklfsbewid {
            get {
                return this.vklfsbewidField;
            }
            set {
                this.vklfsbewidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Vklfsid {
            get {
                return this.vklfsidField;
            }
            set {
                this.vklfsidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Vklfsstuid {
            // Like every string member, this one has no Specified flag, so it is always written,
            // either with its text or as a nil element.
            get {
                return this.vklfsstuidField;
            }
            set {
                this.vklfsstuidField = value;
            }
        }
    }
}

#pragma warning restore 1591
