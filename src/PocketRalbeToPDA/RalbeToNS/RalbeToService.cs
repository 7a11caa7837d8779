// PocketRalbeToPDA.RalbeToNS: client of the RalbeToService and the classes the web reference lacks

using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Pocket.RALNONO.Radix;

namespace PocketRalbeToPDA.RalbeToNS
{
    /// <summary>
    /// Every method passes its arguments to Invoke in declaration order under the SOAP operation
    /// name. Invoke returns the response parts as an object array, with the return value first and
    /// out parameters after it.
    /// </summary>
    [WebServiceBinding(Name = "BasicHttpBinding_IRalbeToService", Namespace = "http://tempuri.org/")]
    public class RalbeToService : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://tempuri.org/IRalbeToService/GetACLieferscheinInternFuerUmbuchung", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetACLieferscheinInternFuerUmbuchung(string inDokument, out VKLieferschein outLieferschein)
        {
            // Index 0 holds the ServiceResult and index 1 the out Lieferschein. If the two casts
            // were swapped, each would fail with an InvalidCastException whenever the part is not
            // null.
            object[] results = this.Invoke("GetACLieferscheinInternFuerUmbuchung", new object[] { inDokument });
            outLieferschein = ((VKLieferschein)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// Each count has a matching Specified flag marked XmlIgnore. The serializer uses the flag
        /// to decide whether that count is written at all, so a count of 5 with its flag false is
        /// left out of the request.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IRalbeToService/SetLieferscheinPalettendaten", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult SetLieferscheinPalettendaten(string inVklfsid, int inAnzahlPaletteEPAL, [XmlIgnore] bool inAnzahlPaletteEPALSpecified, int inAnzahlPaletteEinweg, [XmlIgnore] bool inAnzahlPaletteEinwegSpecified, int inAnzahlPaletteEinzeln, [XmlIgnore] bool inAnzahlPaletteEinzelnSpecified)
        {
            object[] results = this.Invoke("SetLieferscheinPalettendaten", new object[] { inVklfsid, inAnzahlPaletteEPAL, inAnzahlPaletteEPALSpecified, inAnzahlPaletteEinweg, inAnzahlPaletteEinwegSpecified, inAnzahlPaletteEinzeln, inAnzahlPaletteEinzelnSpecified });
            return ((ServiceResult)(results[0]));
        }
    }

    /// <summary>
    /// The XmlType namespace must equal the data contract namespace of the service response.
    /// Otherwise the elements are not mapped and the properties stay at their defaults.
    /// </summary>
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Radix.Interface")]
    public class ServiceResult : IServiceResult
    {
        public bool ResultOK { get; set; }
        public bool ResultWithWarning { get; set; }
        public string Exceptionmessage { get; set; }
        public Errormessage[] Errormessage { get; set; }

        /// <summary>
        /// The explicit implementation relies on array covariance: Errormessage[] converts to
        /// IErrormessage[] by reference. Callers using the interface therefore see the same array,
        /// not a copy.
        /// </summary>
        IErrormessage[] IServiceResult.Errormessage { get { return Errormessage; } }
    }

    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Radix.Interface")]
    public class Errormessage : IErrormessage
    {
        public string Language { get; set; }
        public string Message { get; set; }
    }

    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Radix.Interface")]
    public class VKLieferscheinbew
    {
        public string Vklfsbewid { get; set; }
        public string Artid { get; set; }
        public string Artkode { get; set; }
        public string Bewzeilentextnohtml { get; set; }
        public int Bewposition { get; set; }
        public double Bewmenge { get; set; }
    }

    /// <summary>
    /// Projekt, Versandmittel and Zusatzfelder declare no members, so the serializer fills none of
    /// their content from the response.
    /// </summary>
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Radix.Interface")]
    public class Projekt
    {
    }

    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Radix.Interface")]
    public class Versandmittel
    {
    }

    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Radix.Interface")]
    public class Zusatzfelder
    {
    }
}

namespace PocketRalbeToPDA
{
    public static class RalbetoProxy
    {
        /// <summary>
        /// The shared client must be assigned before Try or TryGeneric runs, because both hand it
        /// to the delegate exactly as it is.
        /// </summary>
        public static RalbeToNS.RalbeToService _RalbeToService;

        /// <summary>
        /// Any exception thrown inside f, such as a network error, timeout or SOAP fault, becomes a
        /// ServiceResult with ResultOK false and the exception text. Callers then need to check
        /// only ResultOK.
        /// </summary>
        public static RalbeToNS.ServiceResult Try(Func<RalbeToNS.RalbeToService, RalbeToNS.ServiceResult> f)
        {
            try
            {
                return f(_RalbeToService);
            }
            catch (Exception ex)
            {
                return new RalbeToNS.ServiceResult { ResultOK = false, Exceptionmessage = ex.Message };
            }
        }

        public static T TryGeneric<T>(Func<RalbeToNS.RalbeToService, T> f)
        {
            try
            {
                return f(_RalbeToService);
            }
            catch (Exception ex)
            {
                // For T equal to ServiceResult the failure object matches the one Try builds. The
                // cast goes through object because C# cannot convert a concrete class straight to
                // a type parameter. Any other T gets default(T): null for reference types and 0 or
                // false for value types. A failure is then indistinguishable from a call that
                // really returned that default.
                if (typeof(T) == typeof(RalbeToNS.ServiceResult))
                    return (T)(object)new RalbeToNS.ServiceResult { ResultOK = false, Exceptionmessage = ex.Message };
                return default(T);
            }
        }
    }
}
