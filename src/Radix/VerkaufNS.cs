// Pocket.RALNONO.Radix.VerkaufNS: client of the VerkaufService and its data classes

using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Pocket.RALNONO.Radix.VerkaufNS
{
    /// <summary>
    /// SOAP client for the sales service, built like the master data client: document-literal
    /// wrapped calls through Invoke, with element 0 of the response as the ServiceResult. Here,
    /// unlike there, the returned lists and objects are ref parameters. Their current value is
    /// therefore also placed in the request array and sent, and element 1 of the response then
    /// overwrites it.
    /// </summary>
    [WebServiceBinding(Name = "BasicHttpBinding_IVerkaufService", Namespace = "http://tempuri.org/")]
    public class VerkaufService : SoapHttpClientProtocol
    {
        /// <summary>
        /// inStatus and inMitBewegungen reach the service only when their Specified partner is
        /// true; when it is false, the server receives neither value.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IVerkaufService/GetLadelisteByID", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetLadelisteByID(string inVklfskey, string inFirmaid, string inSprid, int inStatus, [XmlIgnore] bool inStatusSpecified, bool inMitBewegungen, [XmlIgnore] bool inMitBewegungenSpecified, ref VkLadeliste outLadeliste)
        {
            // The ref value comes after the other arguments, in the same order as the method's
            // parameters; Invoke matches this array to the parameters by position, so reordering
            // it would send values under the wrong element names.
            object[] results = this.Invoke("GetLadelisteByID", new object[] { inVklfskey, inFirmaid, inSprid, inStatus, inStatusSpecified, inMitBewegungen, inMitBewegungenSpecified, outLadeliste });
            // Replaces the caller's object with the one from the response; if the response has
            // none, the caller's variable ends up null.
            outLadeliste = ((VkLadeliste)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Looks up one position by a mix of string keys, which are sent exactly as given, empty
        /// ones included; inNurOffene and inStatus are written only when their Specified flags are
        /// true.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IVerkaufService/GetLadelisteBewegung", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetLadelisteBewegung(string inVklfsid, string inVklfsbewid, string inStplid, string inArtid, string inSnid, string inVerpackung, bool inNurOffene, [XmlIgnore] bool inNurOffeneSpecified, int inStatus, [XmlIgnore] bool inStatusSpecified, ref VkLadelistePosition outLadelistePosition)
        {
            object[] results = this.Invoke("GetLadelisteBewegung", new object[] { inVklfsid, inVklfsbewid, inStplid, inArtid, inSnid, inVerpackung, inNurOffene, inNurOffeneSpecified, inStatus, inStatusSpecified, outLadelistePosition });
            outLadelistePosition = ((VkLadelistePosition)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Writes a quantity, a storage location and a serial number onto one position. inMenge is
        /// decimal and is left out of the request when inMengeSpecified is false, so a call that
        /// leaves the flag false sends no quantity, whatever value was passed.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IVerkaufService/SetLadelistebewMengeStellplatzSeriennummer", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult SetLadelistebewMengeStellplatzSeriennummer(string inVklfsbewid, string inVerpackung, string inStplid, string inArtid, string inSnid, decimal inMenge, [XmlIgnore] bool inMengeSpecified, int inStatus, [XmlIgnore] bool inStatusSpecified, string inBemerkung, UserContext inUserContext)
        {
            object[] results = this.Invoke("SetLadelistebewMengeStellplatzSeriennummer", new object[] { inVklfsbewid, inVerpackung, inStplid, inArtid, inSnid, inMenge, inMengeSpecified, inStatus, inStatusSpecified, inBemerkung, inUserContext });
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// inToleranz is an int and is sent only when inToleranzSpecified is true; each position
        /// returned in outDifferenzen carries the double fields Menge and Mengekommissioniert.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IVerkaufService/CheckLadeListeDifferenzen", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult CheckLadeListeDifferenzen(string inVklfsid, int inToleranz, [XmlIgnore] bool inToleranzSpecified, int inStatus, [XmlIgnore] bool inStatusSpecified, ref VkLadelistePosition[] outDifferenzen)
        {
            object[] results = this.Invoke("CheckLadeListeDifferenzen", new object[] { inVklfsid, inToleranz, inToleranzSpecified, inStatus, inStatusSpecified, outDifferenzen });
            outDifferenzen = ((VkLadelistePosition[])(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Besides the ServiceResult, it hands back a position array through ref; like the other
        /// optional values, inMitDifferenzen needs its Specified flag set to reach the service.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IVerkaufService/AusliefernLadeliste", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult AusliefernLadeliste(string inVklfsid, bool inMitDifferenzen, [XmlIgnore] bool inMitDifferenzenSpecified, int inStatus, [XmlIgnore] bool inStatusSpecified, UserContext inUserContext, ref VkLadelistePosition[] outStuecklistenfaktorFehler)
        {
            object[] results = this.Invoke("AusliefernLadeliste", new object[] { inVklfsid, inMitDifferenzen, inMitDifferenzenSpecified, inStatus, inStatusSpecified, inUserContext, outStuecklistenfaktorFehler });
            outStuecklistenfaktorFehler = ((VkLadelistePosition[])(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Each returned Fakturierschablone has a Fakschabid string, the same kind of key that
        /// CreateVKDocumentFromLadelisteWithDruckernummer takes as inFakschabid.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IVerkaufService/GetFakturierschabloneAlternativenListeLadeliste", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetFakturierschabloneAlternativenListeLadeliste(string inVklfsid, ref Fakturierschablone[] outFakturierschablonen)
        {
            object[] results = this.Invoke("GetFakturierschabloneAlternativenListeLadeliste", new object[] { inVklfsid, outFakturierschablonen });
            outFakturierschablonen = ((Fakturierschablone[])(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// The result is a plain string array; the array passed in is sent along and then replaced
        /// by element 1 of the response.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IVerkaufService/GetVerpackungsarttextListe", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetVerpackungsarttextListe(string inSprid, ref string[] outVerpackungsarten)
        {
            object[] results = this.Invoke("GetVerpackungsarttextListe", new object[] { inSprid, outVerpackungsarten });
            outVerpackungsarten = ((string[])(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Takes four optional numbers, each with its own Specified flag, and writes only those
        /// whose flag is true; setting only inGewichtSpecified, for example, sends the weight and
        /// none of the other three. inGewicht is decimal here, while VkLadeliste.Gewicht is double,
        /// so a value read from a list must be converted before it is sent back.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IVerkaufService/SetLieferscheineGewichtKolli", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult SetLieferscheineGewichtKolli(string inVklfsid, int inKolli, [XmlIgnore] bool inKolliSpecified, int inEtiketten, [XmlIgnore] bool inEtikettenSpecified, decimal inGewicht, [XmlIgnore] bool inGewichtSpecified, int inPaletten, [XmlIgnore] bool inPalettenSpecified)
        {
            object[] results = this.Invoke("SetLieferscheineGewichtKolli", new object[] { inVklfsid, inKolli, inKolliSpecified, inEtiketten, inEtikettenSpecified, inGewicht, inGewichtSpecified, inPaletten, inPalettenSpecified });
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Keyed by a document ID string rather than a list ID like inVklfsid; VkLadeliste carries
        /// both, as DokID and VklfsID.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IVerkaufService/SetLadelisteVerpackung", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult SetLadelisteVerpackung(string inDokid, string inVerpackungsart, UserContext inUserContext)
        {
            object[] results = this.Invoke("SetLadelisteVerpackung", new object[] { inDokid, inVerpackungsart, inUserContext });
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// There is no out value, so only the ServiceResult shows the outcome; both counts are
        /// optional in the same Specified way.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IVerkaufService/CreateJobexecparameterForPrintingAdressetiketteWithDruckerNrFromLadeliste", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult CreateJobexecparameterForPrintingAdressetiketteWithDruckerNrFromLadeliste(string inDokid, int inAnzahlEtiketten, [XmlIgnore] bool inAnzahlEtikettenSpecified, int inDruckernummer, [XmlIgnore] bool inDruckernummerSpecified)
        {
            object[] results = this.Invoke("CreateJobexecparameterForPrintingAdressetiketteWithDruckerNrFromLadeliste", new object[] { inDokid, inAnzahlEtiketten, inAnzahlEtikettenSpecified, inDruckernummer, inDruckernummerSpecified });
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// When inDruckernummerSpecified is false, the printer number is left out of the request;
        /// the three string arguments are always included.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IVerkaufService/CreateVKDocumentFromLadelisteWithDruckernummer", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult CreateVKDocumentFromLadelisteWithDruckernummer(string inVklfsid, string inFakschabid, string inVerpackungsart, int inDruckernummer, [XmlIgnore] bool inDruckernummerSpecified, UserContext inUserContext)
        {
            object[] results = this.Invoke("CreateVKDocumentFromLadelisteWithDruckernummer", new object[] { inVklfsid, inFakschabid, inVerpackungsart, inDruckernummer, inDruckernummerSpecified, inUserContext });
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Sends the whole VKAuftrag, including its Positionen array, and receives the order back
        /// through the ref parameter; this client never changes the inAuftrag object itself.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IVerkaufService/CreateAuftrag", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult CreateAuftrag(VKAuftrag inAuftrag, UserContext inUserContext, ref VKAuftrag outAuftrag)
        {
            object[] results = this.Invoke("CreateAuftrag", new object[] { inAuftrag, inUserContext, outAuftrag });
            outAuftrag = ((VKAuftrag)(results[1]));
            return ((ServiceResult)(results[0]));
        }
    }

    /// <summary>
    /// Same shape as StammdatenNS.ServiceResult but a separate type; the shared IServiceResult
    /// interface lets callers treat both alike, and VerkaufProxy.TryGeneric matches only this one.
    /// </summary>
    public class ServiceResult : IServiceResult
    {
        public bool ResultOK { get; set; }
        public bool ResultWithWarning { get; set; }
        public string Exceptionmessage { get; set; }
        public Errormessage[] Errormessage { get; set; }

        IErrormessage[] IServiceResult.Errormessage { get { return Errormessage; } }
    }

    public class Errormessage : IErrormessage
    {
        public string Language { get; set; }
        public string Message { get; set; }
    }

    public class UserContext
    {
        public string UserID { get; set; }
    }

    /// <summary>
    /// Its string keys VklfsID, Vklfskey and DokID match by name the inVklfsid, inVklfskey and
    /// inDokid parameters of the calls above.
    /// </summary>
    public class VkLadeliste
    {
        public string VklfsID { get; set; }
        public string Vklfskey { get; set; }
        public string DokID { get; set; }
        public string FirmaID { get; set; }
        public int Kolli { get; set; }
        public double Gewicht { get; set; }
    }

    /// <summary>
    /// Menge and Mengekommissioniert are doubles, while quantities written back through
    /// SetLadelistebewMengeStellplatzSeriennummer are decimal, so a value taken from here must be
    /// converted before it is sent.
    /// </summary>
    public class VkLadelistePosition
    {
        public string ID { get; set; }
        public string Stplid { get; set; }
        public string Artkode { get; set; }
        public string Artsuchtext { get; set; }
        public double Menge { get; set; }
        public double Mengekommissioniert { get; set; }
    }

    public class Fakturierschablone
    {
        public string Fakschabid { get; set; }
        public string Fakschabkode { get; set; }
        public string Fakschabbeschreibung_it { get; set; }
    }

    public class VKAuftrag
    {
        public string Kunid { get; set; }
        public string Registerkode { get; set; }
        /// <summary>
        /// As a non-nullable DateTime it has no Specified partner and is always serialized, so an
        /// order that never sets it sends DateTime.MinValue.
        /// </summary>
        public DateTime Dokdatum { get; set; }
        public VKAuftragbew[] Positionen { get; set; }
    }

    public class VKAuftragbew
    {
        public int Bewposition { get; set; }
        public string Artid { get; set; }
        public string Stplid { get; set; }
        public string Beschreibung { get; set; }
        public string Zusatzbeschreibung { get; set; }
        public double Bewmenge { get; set; }
        /// <summary>
        /// When BewmengeSpecified is false, the quantity is left out of the position, so a position
        /// that should carry a quantity needs this flag set as well as Bewmenge.
        /// </summary>
        [XmlIgnore]
        public bool BewmengeSpecified { get; set; }
    }
}
