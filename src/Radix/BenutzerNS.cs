// Pocket.RALNONO.Radix.BenutzerNS: client of the BenutzerService and its data classes

using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace Pocket.RALNONO.Radix.BenutzerNS
{
    /// <summary>
    /// Url, timeout and credentials are set by CommonSetting.ReadSettings. Each method passes its
    /// in-parameters to Invoke in declaration order. It reads the reply array, where element 0 is
    /// the return value and any later elements are the out values.
    /// </summary>
    [WebServiceBinding(Name = "BasicHttpBinding_IBenutzerService", Namespace = "http://tempuri.org/")]
    public class BenutzerService : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://tempuri.org/IBenutzerService/Login", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult Login(string inBenutzer, string inPasswort, out UserContext outUserContext)
        {
            // Only the name and password are sent; outUserContext is taken from reply element 1.
            object[] results = this.Invoke("Login", new object[] { inBenutzer, inPasswort });
            outUserContext = ((UserContext)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/IBenutzerService/GetBenutzer", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult GetBenutzer(string inBenutzer, out Benutzer outBenutzer)
        {
            object[] results = this.Invoke("GetBenutzer", new object[] { inBenutzer });
            outBenutzer = ((Benutzer)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        /// <summary>
        /// There are no out values, so only reply element 0 is read.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IBenutzerService/CreateProtokollEintrag", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResult CreateProtokollEintrag(UserContext inUserContext, string inProgramm, string inFunktion, string inText)
        {
            object[] results = this.Invoke("CreateProtokollEintrag", new object[] { inUserContext, inProgramm, inFunktion, inText });
            return ((ServiceResult)(results[0]));
        }
    }

    /// <summary>
    /// Same shape as the ServiceResult classes of the other service namespaces, but a separate
    /// type; code that has to handle any of them goes through IServiceResult.
    /// </summary>
    public class ServiceResult : IServiceResult
    {
        public bool ResultOK { get; set; }
        public bool ResultWithWarning { get; set; }
        public string Exceptionmessage { get; set; }
        public Errormessage[] Errormessage { get; set; }

        /// <summary>
        /// The explicit implementation returns the same array typed as IErrormessage[], through
        /// array covariance, so Common.GetErrorFromServiceResult can read it.
        /// </summary>
        IErrormessage[] IServiceResult.Errormessage { get { return Errormessage; } }
    }

    public class Errormessage : IErrormessage
    {
        public string Language { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// A separate type from the UserContext classes of the other namespaces;
    /// CommonSetting.oUserContext holds this one.
    /// </summary>
    public class UserContext
    {
        public string UserID { get; set; }
    }

    public class Benutzer
    {
        public string Name { get; set; }
        public string SprID { get; set; }
    }
}
