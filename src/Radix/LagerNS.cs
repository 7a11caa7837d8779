// Pocket.RALNONO.Radix.LagerNS: client of the LagerService and its data classes

using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Pocket.RALNONO.Radix.LagerNS
{
    /// <summary>
    /// Configured by CommonSetting.ReadSettings. Each method packs its in and ref arguments into
    /// the request array in declaration order. It unpacks the reply, whose element 0 is the
    /// ServiceResult and whose following elements are the out and ref values in order.
    /// </summary>
    [WebServiceBinding(Name = "BasicHttpBinding_ILagerService", Namespace = "http://tempuri.org/")]
    public class LagerService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Sends only inKollonr; outKollonummern is reply element 1, and the cast yields null when
        /// the reply carries nothing there.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/GetPalettennummer", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetPalettennummer(string inKollonr, out Kollonummern outKollonummern)
        {
            object[] results = this.Invoke("GetPalettennummer", new object[] { inKollonr });
            outKollonummern = ((Kollonummern)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// The quantity is sent with inMengeSpecified right after it, and only the ServiceResult
        /// comes back.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/SetPalettennummmerArtikelMenge", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult SetPalettennummmerArtikelMenge(string inKollonrid, string inArtid, string inSnid, string inVerpackung, double inMenge, [XmlIgnore] bool inMengeSpecified)
        {
            object[] results = this.Invoke("SetPalettennummmerArtikelMenge", new object[] { inKollonrid, inArtid, inSnid, inVerpackung, inMenge, inMengeSpecified });
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Sends three ids and reads only the ServiceResult.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/SetPalettennummmerDepotStellplatz", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult SetPalettennummmerDepotStellplatz(string inKollonrid, string inDepotid, string inStplid)
        {
            object[] results = this.Invoke("SetPalettennummmerDepotStellplatz", new object[] { inKollonrid, inDepotid, inStplid });
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// The ref quantity and flag are sent too, then overwritten by reply elements 1 and 2. The
        /// double cast assumes the reply carries a number in element 1.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/GetRestMengeFromStellplatz", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetRestMengeFromStellplatz(string inArtid, string inSnid, string inDepotid, string inStplid, ref double outRestmenge, [XmlIgnore] ref bool outRestmengeSpecified)
        {
            object[] results = this.Invoke("GetRestMengeFromStellplatz", new object[] { inArtid, inSnid, inDepotid, inStplid, outRestmenge, outRestmengeSpecified });
            outRestmenge = ((double)(results[1]));
            outRestmengeSpecified = ((bool)(results[2]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Sends the code and the depot id; outStellplatz is reply element 1.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/GetStellplatz", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetStellplatz(string inStplkode, string inDepotid, out Stellplatz outStellplatz)
        {
            object[] results = this.Invoke("GetStellplatz", new object[] { inStplkode, inDepotid });
            outStellplatz = ((Stellplatz)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Unlike GetStellplatz, the Stellplatz is a ref parameter. The caller's object is
        /// serialized into the request after inStplid and then replaced by reply element 1.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/GetStellplatzFromID", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetStellplatzFromID(string inStplid, ref Stellplatz outStellplatz)
        {
            object[] results = this.Invoke("GetStellplatzFromID", new object[] { inStplid, outStellplatz });
            outStellplatz = ((Stellplatz)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Sends one configuration string; the Stellplatz comes back as reply element 1.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/GetStellplatzAusKonfig", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetStellplatzAusKonfig(string inKonfiguration, out Stellplatz outStellplatz)
        {
            object[] results = this.Invoke("GetStellplatzAusKonfig", new object[] { inKonfiguration });
            outStellplatz = ((Stellplatz)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// The article id goes first, before the code and the depot id. The request array has to
        /// follow this method's parameter order, because values are matched by position.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/GetStellplatzLeerenOderMitDiesenArtikel", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetStellplatzLeerenOderMitDiesenArtikel(string inArtid, string inStplkode, string inDepotid, out Stellplatz outStellplatz)
        {
            object[] results = this.Invoke("GetStellplatzLeerenOderMitDiesenArtikel", new object[] { inArtid, inStplkode, inDepotid });
            outStellplatz = ((Stellplatz)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Takes an article id and a serial id but no depot; reply element 1 is the Stellplatz.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/GetStellplatzFirstInVomArtikel", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetStellplatzFirstInVomArtikel(string inArtid, string inSnid, out Stellplatz outStellplatz)
        {
            object[] results = this.Invoke("GetStellplatzFirstInVomArtikel", new object[] { inArtid, inSnid });
            outStellplatz = ((Stellplatz)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Sends the article id, then the depot id; the out value is reply element 1.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/GetStellplatzVonArtikelDepot", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetStellplatzVonArtikelDepot(string inArtid, string inDepotid, out Stellplatz outStellplatz)
        {
            object[] results = this.Invoke("GetStellplatzVonArtikelDepot", new object[] { inArtid, inDepotid });
            outStellplatz = ((Stellplatz)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Sends inStplid, inArtid and inSnid and reads a single Stellplatzsumme from reply element
        /// 1.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/GetStellplatzsumme", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetStellplatzsumme(string inStplid, string inArtid, string inSnid, out Stellplatzsumme outStellplatzsumme)
        {
            object[] results = this.Invoke("GetStellplatzsumme", new object[] { inStplid, inArtid, inSnid });
            outStellplatzsumme = ((Stellplatzsumme)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// The two bool flags follow the ids in the request. Reply element 1 is cast to a
        /// Stellplatzsumme array, so callers have to handle it being null or empty.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/GetStellplatzsummeList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetStellplatzsummeList(string inArtid, string inSnid, bool inWareneingangsstellplatzBeruecksichtigen, bool inNegativeBeruecksichtigen, out Stellplatzsumme[] outStellplatzsummen)
        {
            object[] results = this.Invoke("GetStellplatzsummeList", new object[] { inArtid, inSnid, inWareneingangsstellplatzBeruecksichtigen, inNegativeBeruecksichtigen });
            outStellplatzsummen = ((Stellplatzsumme[])(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Sends a depot code and reads the Depot from reply element 1.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/GetDepot", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetDepot(string inDepotkode, out Depot outDepot)
        {
            object[] results = this.Invoke("GetDepot", new object[] { inDepotkode });
            outDepot = ((Depot)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Works like GetStellplatzFromID: the caller's Depot is sent with the id and replaced by
        /// reply element 1.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/GetDepotFromID", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetDepotFromID(string inDepotid, ref Depot outDepot)
        {
            object[] results = this.Invoke("GetDepotFromID", new object[] { inDepotid, outDepot });
            outDepot = ((Depot)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Sends a configuration string; reply element 1 is a Lagerschablone holding Depot and
        /// Gegendepot.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/GetLagerschabloneAusKonfig", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetLagerschabloneAusKonfig(string inKonfiguration, out Lagerschablone outLagerschablone)
        {
            object[] results = this.Invoke("GetLagerschabloneAusKonfig", new object[] { inKonfiguration });
            outLagerschablone = ((Lagerschablone)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// The ten in-values, from inArtid to inUserContext, go out in declaration order with no
        /// Specified flags, and outLagerbewegung is taken from reply element 1.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/CreateLagerbuchungWareneingang", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult CreateLagerbuchungWareneingang(string inArtid, string inVerpackung, string inSnid, decimal inMenge, bool inInArtikelbasiseinheit, string inDepotidVon, string inStplidVon, string inDepotidNach, string inStplidNach, UserContext inUserContext, out Lagerbewegung outLagerbewegung)
        {
            object[] results = this.Invoke("CreateLagerbuchungWareneingang", new object[] { inArtid, inVerpackung, inSnid, inMenge, inInArtikelbasiseinheit, inDepotidVon, inStplidVon, inDepotidNach, inStplidNach, inUserContext });
            outLagerbewegung = ((Lagerbewegung)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Like CreateLagerbuchungWareneingang, but a KontrolleVerfuegbarkeit value and its
        /// Specified flag sit between inStplidNach and the user context, in that order.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/CreateLagerbuchungInterneUmbuchung", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult CreateLagerbuchungInterneUmbuchung(string inArtid, string inVerpackung, string inSnid, decimal inMenge, bool inInArtikelbasiseinheit, string inDepotidVon, string inStplidVon, string inDepotidNach, string inStplidNach, KontrolleVerfuegbarkeit inKontrolleVerfuegbarkeit, [XmlIgnore] bool inKontrolleVerfuegbarkeitSpecified, UserContext inUserContext, out Lagerbewegung outLagerbewegung)
        {
            object[] results = this.Invoke("CreateLagerbuchungInterneUmbuchung", new object[] { inArtid, inVerpackung, inSnid, inMenge, inInArtikelbasiseinheit, inDepotidVon, inStplidVon, inDepotidNach, inStplidNach, inKontrolleVerfuegbarkeit, inKontrolleVerfuegbarkeitSpecified, inUserContext });
            outLagerbewegung = ((Lagerbewegung)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Sends the document id, the serial number entries and the context, and reads only the
        /// ServiceResult.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ILagerService/UmbuchungLieferscheinInternMitSN", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult UmbuchungLieferscheinInternMitSN(string inDokid, VKLieferscheinbewegungSeriennummerToCreate[] inSeriennummern, UserContext inUserContext)
        {
            object[] results = this.Invoke("UmbuchungLieferscheinInternMitSN", new object[] { inDokid, inSeriennummern, inUserContext });
            return ((ServiceResult)(results[0]));
        }
    }

    /// <summary>
    /// Unlike the other namespaces' ServiceResult types, this one overrides ToString, so converting
    /// it to a string gives either "OK" or the error text.
    /// </summary>
    public class ServiceResult : IServiceResult
    {
        public bool ResultOK { get; set; }
        public bool ResultWithWarning { get; set; }
        public string Exceptionmessage { get; set; }
        public Errormessage[] Errormessage { get; set; }

        IErrormessage[] IServiceResult.Errormessage { get { return Errormessage; } }

        public override string ToString()
        {
            // The language comes from Common.Settings. Before LoadSettings has run it is null, so
            // the lookup matches messages whose Language is null and otherwise falls back to the
            // first message. E.g. ResultOK false with Exceptionmessage "x" gives "Exception: x".
            return ResultOK ? "OK" : Common.GetErrorFromServiceResult(this, Common.Settings != null ? Common.Settings.Language : null);
        }
    }

    public class Errormessage : IErrormessage
    {
        public string Language { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Separate from the UserContext types of the other namespaces; the booking calls of this
    /// client take only this one.
    /// </summary>
    public class UserContext
    {
        public string UserID { get; set; }
    }

    public class Kollonummern
    {
        public string Kollonrid { get; set; }
        public string Kollonr { get; set; }
        public string Artid { get; set; }
        public string Snid { get; set; }
        public string Firmaid { get; set; }
        public string Depotid { get; set; }
        public string Stplid { get; set; }
        public double Kollonrmenge { get; set; }
    }

    public class Stellplatz
    {
        public string Stplid { get; set; }
        public string Stplkode { get; set; }
        public string Depotid { get; set; }
    }

    /// <summary>
    /// Stellplatz fields plus a Menge; GetStellplatzsumme returns one, and GetStellplatzsummeList
    /// returns an array of them.
    /// </summary>
    public class Stellplatzsumme
    {
        public string Stplid { get; set; }
        public string Stplkode { get; set; }
        public string Depotid { get; set; }
        public double Menge { get; set; }
    }

    /// <summary>
    /// This Depot adds Depotkode and Adrbezeichnung to the fields of InventurNS.Depot. It is a
    /// different type, so a value cannot be handed from one client to the other as is.
    /// </summary>
    public class Depot
    {
        public string Depotid { get; set; }
        public string Depotkode { get; set; }
        public string Adrbezeichnung { get; set; }
        public int Depotsummejestellplatz { get; set; }
    }

    public class Lagerschablone
    {
        public Depot Depot { get; set; }
        public Depot Gegendepot { get; set; }
    }

    /// <summary>
    /// Declares no members, so nothing can be read from the outLagerbewegung of the booking calls
    /// beyond whether it is null.
    /// </summary>
    public class Lagerbewegung
    {
    }

    public class VKLieferscheinbewegungSeriennummerToCreate
    {
        public string Vklfsbewid { get; set; }
        public string Artid { get; set; }
        public string Snid { get; set; }
        public double Menge { get; set; }
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. Under the XmlSerializer naming rule it
        /// decides whether Menge is written, so an entry with Menge 2 and the flag false sends no
        /// quantity.
        /// </summary>
        [XmlIgnore]
        public bool MengeSpecified { get; set; }
    }

    /// <summary>
    /// Members are numbered 0, 1 and 2 in order, and XmlSerializer writes enum values by name, so
    /// renaming a member changes what CreateLagerbuchungInterneUmbuchung sends.
    /// </summary>
    public enum KontrolleVerfuegbarkeit
    {
        NichtPrüfen,
        NurAnsicht,
        StellplatzdepotArtikel,
    }
}
