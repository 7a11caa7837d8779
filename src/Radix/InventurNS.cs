// Pocket.RALNONO.Radix.InventurNS: client of the InventurService and its data classes

using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Pocket.RALNONO.Radix.InventurNS
{
    /// <summary>
    /// Configured by CommonSetting.ReadSettings. Reply arrays hold the return value at index 0 and
    /// any out or ref values after it.
    /// </summary>
    [WebServiceBinding(Name = "BasicHttpBinding_IInventurService", Namespace = "http://tempuri.org/")]
    public class InventurService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Returns the inventory object itself rather than a ServiceResult and sends no user
        /// context.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IInventurService/GetLagerinventarFromScan", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public IvLagerinventar GetLagerinventarFromScan(string inScan)
        {
            object[] results = this.Invoke("GetLagerinventarFromScan", new object[] { inScan });
            return ((IvLagerinventar)(results[0]));
        }

        /// <summary>
        /// Both ref values are also sent in the request; reply elements 1 and 2 then overwrite the
        /// quantity and its Specified flag.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IInventurService/GetArtikelBestand", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetArtikelBestand(string inArtid, string inDepotid, string inStplid, ref double outBestand, [XmlIgnore] ref bool outBestandSpecified)
        {
            object[] results = this.Invoke("GetArtikelBestand", new object[] { inArtid, inDepotid, inStplid, outBestand, outBestandSpecified });
            outBestand = ((double)(results[1]));
            outBestandSpecified = ((bool)(results[2]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Sends the whole inventory object along with the article and serial ids, and returns the
        /// reply as a plain string.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IInventurService/GetLagerinventarMengeErfasst", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetLagerinventarMengeErfasst(IvLagerinventar inLagerinventar, string inArtid, string inSnid)
        {
            object[] results = this.Invoke("GetLagerinventarMengeErfasst", new object[] { inLagerinventar, inArtid, inSnid });
            return ((string)(results[0]));
        }

        /// <summary>
        /// Like GetLagerinventarMengeErfasst, this returns a plain string instead of a
        /// ServiceResult.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IInventurService/CheckStellplatzOkForInventar", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string CheckStellplatzOkForInventar(string inDepotid, string inStplid, string inArtid)
        {
            object[] results = this.Invoke("CheckStellplatzOkForInventar", new object[] { inDepotid, inStplid, inArtid });
            return ((string)(results[0]));
        }

        /// <summary>
        /// The date and the quantity each travel with their Specified flag, in parameter order, and
        /// only the ServiceResult comes back.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IInventurService/CreateLagerinventarbewegungWithUserContext", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult CreateLagerinventarbewegungWithUserContext(string inLagerinvid, DateTime inDatum, [XmlIgnore] bool inDatumSpecified, string inArtid, string inVerpackung, string inSeriennummer, string inStplid, decimal inMenge, [XmlIgnore] bool inMengeSpecified, UserContext inUserContext)
        {
            object[] results = this.Invoke("CreateLagerinventarbewegungWithUserContext", new object[] { inLagerinvid, inDatum, inDatumSpecified, inArtid, inVerpackung, inSeriennummer, inStplid, inMenge, inMengeSpecified, inUserContext });
            return ((ServiceResult)(results[0]));
        }
    }

    /// <summary>
    /// Separate from the other namespaces' ServiceResult types; the explicit interface member
    /// exposes its messages to Common.GetErrorFromServiceResult.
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

    /// <summary>
    /// A type of its own, distinct from BenutzerNS.UserContext and LagerNS.UserContext, so
    /// CreateLagerinventarbewegungWithUserContext accepts only this one.
    /// </summary>
    public class UserContext
    {
        public string UserID { get; set; }
    }

    public class IvLagerinventar
    {
        public string Lagerinvid { get; set; }
        public string Lagerinvkode { get; set; }
        public string Lagerinvbezeichnung1 { get; set; }
        public string Error { get; set; }
        /// <summary>
        /// This is InventurNS.Depot, which has only Depotid and Depotsummejestellplatz and is not
        /// interchangeable with LagerNS.Depot.
        /// </summary>
        public Depot Depot { get; set; }
    }

    public class Depot
    {
        public string Depotid { get; set; }
        public int Depotsummejestellplatz { get; set; }
    }
}
