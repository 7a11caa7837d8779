// Stand-in for the Radix ERP server, written from the client's calls: the host and the one generic SOAP dispatcher.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace RadixServer
{
    public class Server
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        public Daten Daten { get; private set; }
        public int Port { get; private set; }

        readonly Dictionary<string, Dienst> liDienste;
        static readonly Dictionary<string, Methode> liMethoden = new Dictionary<string, Methode>();
        HttpListener oListener;

        class Methode
        {
            public MethodInfo Client;
            public MethodInfo Handler;
            public XmlSerializer Anfrage;
            public XmlSerializer Antwort;
        }

        // port 0: a free loopback port, read back from Port
        public Server(string seedFile, int port)
        {
            Daten = Daten.Laden(seedFile);
            Port = port;
            if (Port == 0)
            {
                var oTcp = new TcpListener(IPAddress.Loopback, 0);
                oTcp.Start();
                Port = ((IPEndPoint)oTcp.LocalEndpoint).Port;
                oTcp.Stop();
            }
            liDienste = new Dictionary<string, Dienst>
            {
                { "Benutzer", new BenutzerDienst(Daten) },
                { "Stammdaten", new StammdatenDienst(Daten) },
                { "Lager", new LagerDienst(Daten) },
                { "Verkauf", new VerkaufDienst(Daten) },
                { "Inventur", new InventurDienst(Daten) },
                { "RalbeTo", new RalbeToDienst(Daten) },
            };
        }

        public void Start()
        {
            oListener = new HttpListener();
            oListener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            oListener.Start();
            new Thread(Schleife) { IsBackground = true, Name = "RadixServer" }.Start();
        }

        public void Stop()
        {
            if (oListener != null) oListener.Close();
            oListener = null;
        }

        void Schleife()
        {
            var oL = oListener;
            while (oL.IsListening)
            {
                HttpListenerContext oContext;
                try { oContext = oL.GetContext(); }
                catch { return; }
                try { Beantworten(oContext); }
                catch (Exception ex) { Console.Error.WriteLine(ex); }
            }
        }

        void Beantworten(HttpListenerContext oContext)
        {
            var oResponse = oContext.Response;
            byte[] bAntwort;
            try
            {
                string sPfad = oContext.Request.Url.AbsolutePath.Trim('/');
                if (!sPfad.EndsWith("Service.svc") || !liDienste.ContainsKey(sPfad.Substring(0, sPfad.Length - 11)))
                    throw new HttpException(404, "No service at /" + sPfad);
                string sName = sPfad.Substring(0, sPfad.Length - 11);
                if (oContext.Request.HttpMethod != "POST")
                    throw new HttpException(405, sName + "Service of the stand-in Radix server: POST SOAP 1.1 requests here");
                string sAction = (oContext.Request.Headers["SOAPAction"] ?? "").Trim('"');
                Methode oMethode = GetMethode(sName, sAction);

                object[] liEingabe;
                using (var oReader = XmlReader.Create(oContext.Request.InputStream, new XmlReaderSettings { IgnoreWhitespace = true }))
                {
                    if (!oReader.ReadToFollowing("Body", SoapNs)) throw new HttpException(400, "No SOAP body");
                    oReader.Read();
                    oReader.MoveToContent();
                    liEingabe = (object[])oMethode.Anfrage.Deserialize(oReader);
                }

                var liParameter = oMethode.Client.GetParameters();
                var liArgumente = new object[liParameter.Length];
                int i = 0;
                for (int n = 0; n < liParameter.Length; n++)
                    if (!liParameter[n].IsOut) liArgumente[n] = liEingabe[i++];

                object oErgebnis;
                lock (Daten)
                {
                    try { oErgebnis = oMethode.Handler.Invoke(liDienste[sName], liArgumente); }
                    catch (TargetInvocationException ex) { ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
                }

                var liAusgabe = new List<object> { oErgebnis };
                for (int n = 0; n < liParameter.Length; n++)
                    if (liParameter[n].ParameterType.IsByRef) liAusgabe.Add(liArgumente[n]);
                bAntwort = Umschlag(w => oMethode.Antwort.Serialize(w, liAusgabe.ToArray()));
                oResponse.StatusCode = 200;
            }
            catch (Exception ex)
            {
                var exHttp = ex as HttpException;
                if (exHttp == null) Console.Error.WriteLine(ex);
                // a SOAP client reads the fault of a 500; no service (404) and no POST (405) keep their status
                oResponse.StatusCode = exHttp != null && exHttp.Status != 400 ? exHttp.Status : 500;
                bAntwort = Umschlag(w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", exHttp != null ? "soap:Client" : "soap:Server");
                    w.WriteElementString("faultstring", ex.Message);
                    w.WriteEndElement();
                });
            }
            oResponse.ContentType = "text/xml; charset=utf-8";
            oResponse.ContentLength64 = bAntwort.Length;
            oResponse.OutputStream.Write(bAntwort, 0, bAntwort.Length);
            oResponse.Close();
        }

        static byte[] Umschlag(Action<XmlWriter> fInhalt)
        {
            var oStream = new MemoryStream();
            using (var w = XmlWriter.Create(oStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SoapNs);
                fInhalt(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return oStream.ToArray();
        }

        // the client method with this SOAPAction, the handler of the same name and signature, and their serializers
        Methode GetMethode(string sName, string sAction)
        {
            lock (liMethoden)
            {
                Methode oMethode;
                if (liMethoden.TryGetValue(sAction, out oMethode)) return oMethode;

                Type tClient = sName == "RalbeTo"
                    ? typeof(PocketRalbeToPDA.RalbeToNS.RalbeToService)
                    : typeof(Pocket.RALNONO.Radix.IServiceResult).Assembly.GetType("Pocket.RALNONO.Radix." + sName + "NS." + sName + "Service", true);
                MethodInfo miClient = null;
                SoapDocumentMethodAttribute oSoap = null;
                foreach (var mi in tClient.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    var oAttribut = (SoapDocumentMethodAttribute)mi.GetCustomAttributes(typeof(SoapDocumentMethodAttribute), false).FirstOrDefault();
                    if (oAttribut != null && oAttribut.Action == sAction) { miClient = mi; oSoap = oAttribut; }
                }
                if (miClient == null) throw new HttpException(400, "Unknown SOAPAction '" + sAction + "' for " + sName + "Service");

                var liParameter = miClient.GetParameters();
                Dienst oDienst = liDienste[sName];
                MethodInfo miHandler = oDienst.GetType().GetMethod(miClient.Name, liParameter.Select(p => p.ParameterType).ToArray());
                if (miHandler == null || miHandler.ReturnType != miClient.ReturnType
                    || !miHandler.GetParameters().Select(p => p.ParameterType).SequenceEqual(liParameter.Select(p => p.ParameterType)))
                    throw new InvalidOperationException(oDienst.GetType().Name + " has no handler " + miClient + " of the client's signature");

                string sRequestNs = oSoap.RequestNamespace ?? "http://tempuri.org/";
                string sResponseNs = oSoap.ResponseNamespace ?? "http://tempuri.org/";
                var liEin = liParameter.Where(p => !p.IsOut).Select(p => Member(p.Name, p.ParameterType, p));
                var liAus = new[] { Member(miClient.Name + "Result", miClient.ReturnType, miClient.ReturnTypeCustomAttributes) }
                    .Concat(liParameter.Where(p => p.ParameterType.IsByRef).Select(p => Member(p.Name, p.ParameterType, p)));
                var oImporter = new XmlReflectionImporter("http://tempuri.org/");
                var oAnfrage = oImporter.ImportMembersMapping(string.IsNullOrEmpty(oSoap.RequestElementName) ? miClient.Name : oSoap.RequestElementName,
                                                               sRequestNs, liEin.ToArray(), true);
                var oAntwort = oImporter.ImportMembersMapping(string.IsNullOrEmpty(oSoap.ResponseElementName) ? miClient.Name + "Response" : oSoap.ResponseElementName,
                                                               sResponseNs, liAus.ToArray(), true);
                var liSerializer = XmlSerializer.FromMappings(new XmlMapping[] { oAnfrage, oAntwort });
                oMethode = new Methode { Client = miClient, Handler = miHandler, Anfrage = liSerializer[0], Antwort = liSerializer[1] };
                liMethoden[sAction] = oMethode;
                return oMethode;
            }
        }

        static XmlReflectionMember Member(string sName, Type t, ICustomAttributeProvider oAttribute)
        {
            return new XmlReflectionMember
            {
                MemberName = sName,
                MemberType = t.IsByRef ? t.GetElementType() : t,
                XmlAttributes = new XmlAttributes(oAttribute),
            };
        }

        class HttpException : Exception
        {
            public int Status;
            public HttpException(int iStatus, string sMessage) : base(sMessage) { Status = iStatus; }
        }
    }

    // what every service's handlers share: the data, and results and data classes of the client's namespaces
    public abstract class Dienst
    {
        protected readonly Daten Daten;

        protected Dienst(Daten oDaten) { Daten = oDaten; }

        protected static T OK<T>() where T : new()
        {
            return Ergebnis<T>(true, false, null);
        }

        // a failed result with its message in German and in Italian
        protected static T Fehler<T>(string sDE, string sIT) where T : new()
        {
            return Ergebnis<T>(false, false, new[] { sDE, sIT });
        }

        protected static T Warnung<T>(string sDE, string sIT) where T : new()
        {
            return Ergebnis<T>(true, true, new[] { sDE, sIT });
        }

        static T Ergebnis<T>(bool bOK, bool bWarnung, string[] liText) where T : new()
        {
            var oResult = new T();
            typeof(T).GetProperty("ResultOK").SetValue(oResult, bOK, null);
            typeof(T).GetProperty("ResultWithWarning").SetValue(oResult, bWarnung, null);
            if (liText != null)
            {
                var piMeldungen = typeof(T).GetProperty("Errormessage");
                Type tMeldung = piMeldungen.PropertyType.GetElementType();
                var liMeldungen = Array.CreateInstance(tMeldung, 2);
                string[] liSprache = { "DE", "IT" };
                for (int i = 0; i < 2; i++)
                {
                    object oMeldung = Activator.CreateInstance(tMeldung);
                    tMeldung.GetProperty("Language").SetValue(oMeldung, liSprache[i], null);
                    tMeldung.GetProperty("Message").SetValue(oMeldung, liText[i], null);
                    liMeldungen.SetValue(oMeldung, i);
                }
                piMeldungen.SetValue(oResult, liMeldungen, null);
            }
            return oResult;
        }

        // a client data class filled from the members of the same name (and convertible type) of the stand-in's data
        protected static T Kopie<T>(object oQuelle) where T : class, new()
        {
            if (oQuelle == null) return null;
            var oZiel = new T();
            foreach (var piZiel in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                var fiQuelle = oQuelle.GetType().GetField(piZiel.Name);
                var piQuelle = oQuelle.GetType().GetProperty(piZiel.Name);
                if (fiQuelle == null && piQuelle == null) continue;
                object oWert = fiQuelle != null ? fiQuelle.GetValue(oQuelle) : piQuelle.GetValue(oQuelle, null);
                Type tZiel = piZiel.PropertyType;
                if (oWert != null && !tZiel.IsInstanceOfType(oWert))
                {
                    if (!(oWert is IConvertible) || !(tZiel.IsPrimitive || tZiel == typeof(decimal) || tZiel == typeof(string))) continue;
                    oWert = Convert.ChangeType(oWert, tZiel, System.Globalization.CultureInfo.InvariantCulture);
                }
                piZiel.SetValue(oZiel, oWert, null);
                var piSpecified = typeof(T).GetProperty(piZiel.Name + "Specified");
                if (piSpecified != null && piSpecified.PropertyType == typeof(bool)) piSpecified.SetValue(oZiel, true, null);
            }
            return oZiel;
        }

        protected static bool Gleich(string s1, string s2)
        {
            return string.Equals((s1 ?? "").Trim(), (s2 ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        // the user of a booking: a logged-in user's ID is needed
        protected Benutzer BenutzerVonID(string sUserID)
        {
            return Daten.Benutzer.FirstOrDefault(q => q.UserID == sUserID);
        }

        protected const string BenutzerFehltDE = "Kein angemeldeter Benutzer im Benutzerkontext";
        protected const string BenutzerFehltIT = "Nessun utente collegato nel contesto utente";
        protected const string ArtikelFehltDE = "Artikel nicht gefunden";
        protected const string ArtikelFehltIT = "Articolo non trovato";
        protected const string StellplatzFehltDE = "Stellplatz nicht gefunden";
        protected const string StellplatzFehltIT = "Ubicazione non trovata";
        protected const string DepotFehltDE = "Depot nicht gefunden";
        protected const string DepotFehltIT = "Deposito non trovato";
        protected const string SeriennummerFehltDE = "Seriennummer nicht gefunden";
        protected const string SeriennummerFehltIT = "Numero di serie non trovato";
        protected const string LadelisteFehltDE = "Ladeliste nicht gefunden";
        protected const string LadelisteFehltIT = "Packinglist non trovata";
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            int iPort = args.Length > 0 ? int.Parse(args[0]) : 8090;
            string sSeed = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "seed.xml");
            var oServer = new Server(sSeed, iPort);
            oServer.Start();
            Console.WriteLine("Stand-in Radix ERP server: http://127.0.0.1:" + oServer.Port + "/<Name>Service.svc (seed " + sSeed + ")");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
