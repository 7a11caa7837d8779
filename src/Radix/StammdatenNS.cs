// Pocket.RALNONO.Radix.StammdatenNS: client of the StammdatenService and its data classes

using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Pocket.RALNONO.Radix.StammdatenNS
{
    /// <summary>
    /// SOAP client for the master data service: each method sends its in-parameters through Invoke
    /// as one document-literal wrapped request and unpacks the response array, where element 0 is
    /// the ServiceResult and element 1, when present, is the out value. Only the values named in a
    /// call's object array go over the wire, so out parameters are never sent.
    /// </summary>
    [WebServiceBinding(Name = "BasicHttpBinding_IStammdatenService", Namespace = "http://tempuri.org/")]
    public class StammdatenService : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://tempuri.org/IStammdatenService/GetArtikelFromScan", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetArtikelFromScan(string inScan, out Artikel outArtikel)
        {
            // Invoke returns the response values in order, the method's return value first and
            // then each out parameter, so results[1] is the Artikel; if that slot is null,
            // outArtikel is null even when the ServiceResult reports success.
            object[] results = this.Invoke("GetArtikelFromScan", new object[] { inScan });
            outArtikel = ((Artikel)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/IStammdatenService/GetArtikelDetailData", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetArtikelDetailData(string inArtid, out Artikel outArtikel)
        {
            // Same request shape as GetArtikelFromScan but keyed by article ID; fACSArtikelinfo
            // calls it after a serial number lookup has supplied Seriennummer.Artikel.Artid.
            object[] results = this.Invoke("GetArtikelDetailData", new object[] { inArtid });
            outArtikel = ((Artikel)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/IStammdatenService/SetArtikelBarcode", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult SetArtikelBarcode(string inArtid, string inBarcode, UserContext inUserContext)
        {
            // A write call with no out value, so only element 0 of the response is read; the
            // UserContext travels inside the request.
            object[] results = this.Invoke("SetArtikelBarcode", new object[] { inArtid, inBarcode, inUserContext });
            return ((ServiceResult)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/IStammdatenService/GetSeriennummer", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetSeriennummer(string inSeriennummer, string inArtid, out Seriennummer outSeriennummer)
        {
            // fACSArtikelinfo passes an empty inArtid here, so its lookup runs on the serial text
            // alone.
            object[] results = this.Invoke("GetSeriennummer", new object[] { inSeriennummer, inArtid });
            outSeriennummer = ((Seriennummer)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/IStammdatenService/GetSeriennummerList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetSeriennummerList(SeriennummerFilter inFilter, out Seriennummer[] outSeriennummern)
        {
            // The filter object is serialized as one request element, and its Specified flags
            // decide which of its bool members appear in it.
            object[] results = this.Invoke("GetSeriennummerList", new object[] { inFilter });
            outSeriennummern = ((Seriennummer[])(results[1]));
            return ((ServiceResult)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/IStammdatenService/GetKundeFromNummer", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetKundeFromNummer(string inKundenummer, string inFirmaid, out Kunde outKunde)
        {
            object[] results = this.Invoke("GetKundeFromNummer", new object[] { inKundenummer, inFirmaid });
            outKunde = ((Kunde)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/IStammdatenService/GetKundeList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetKundeList(string inSuchtext, out Kunde[] outKunden)
        {
            object[] results = this.Invoke("GetKundeList", new object[] { inSuchtext });
            outKunden = ((Kunde[])(results[1]));
            return ((ServiceResult)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/IStammdatenService/GetRegisterList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetRegisterList(string inFirmaid, Registerart inRegisterart, [XmlIgnore] bool inRegisterartSpecified, out Register[] outRegister)
        {
            // inRegisterartSpecified is sent as a separate XmlIgnore parameter; under the
            // XmlSerializer Specified convention it controls whether inRegisterart is written at
            // all, so false leaves the type out of the request.
            object[] results = this.Invoke("GetRegisterList", new object[] { inFirmaid, inRegisterart, inRegisterartSpecified });
            outRegister = ((Register[])(results[1]));
            return ((ServiceResult)(results[0]));
        }
    }

    /// <summary>
    /// Result type of every call in this namespace. The explicit IServiceResult member returns the
    /// same array typed as IErrormessage[] through array covariance. Code that holds only the
    /// interface can therefore read the messages without knowing the namespace, as fACSArtikelinfo
    /// does when it holds this type and LagerNS results in one variable.
    /// </summary>
    public class ServiceResult : IServiceResult
    {
        public bool ResultOK { get; set; }
        public bool ResultWithWarning { get; set; }
        public string Exceptionmessage { get; set; }
        public Errormessage[] Errormessage { get; set; }

        IErrormessage[] IServiceResult.Errormessage { get { return Errormessage; } }
    }

    /// <summary>
    /// One message text tagged with its language; a single ServiceResult can carry several of
    /// these.
    /// </summary>
    public class Errormessage : IErrormessage
    {
        public string Language { get; set; }
        public string Message { get; set; }
    }

    public class UserContext
    {
        public string UserID { get; set; }
    }

    public class Artikel
    {
        public string Artid { get; set; }
        public string Artkode { get; set; }
        public string Artsuchtext { get; set; }
        public string Masskode { get; set; }
        public int Massdezimalstellen { get; set; }
        public int Artseriennummer { get; set; }
        public double Mengestandardaufpalette { get; set; }
        /// <summary>
        /// Because it is a value type, it holds DateTime.MinValue when the response has no element
        /// for it.
        /// </summary>
        public DateTime Artgesperrt { get; set; }
    }

    public class Seriennummer
    {
        public string Snid { get; set; }
        public string Snseriennummer { get; set; }
        public Artikel Artikel { get; set; }
    }

    /// <summary>
    /// Each XmlIgnore ...Specified flag pairs with the bool before it; while a flag is false the
    /// serializer omits that member, so the service receives no value at all rather than false.
    /// </summary>
    public class SeriennummerFilter
    {
        public string inSeriennummer { get; set; }
        public bool inVerfuegbar { get; set; }
        [XmlIgnore]
        public bool inVerfuegbarSpecified { get; set; }
        public bool inWarnungFallsSeriennummerNichtEindeutig { get; set; }
        [XmlIgnore]
        public bool inWarnungFallsSeriennummerNichtEindeutigSpecified { get; set; }
    }

    public class Kunde
    {
        public string Kunid { get; set; }
        public long Kundenummer { get; set; }
        public string Bezeichnung { get; set; }
    }

    public class Register
    {
        public string Regkode { get; set; }
        public int Reginaktiv { get; set; }
        public string DepotID2 { get; set; }
    }

    /// <summary>
    /// It has a single member, so Verkauf is both the only choice and the enum's default value 0.
    /// </summary>
    public enum Registerart
    {
        Verkauf,
    }
}
