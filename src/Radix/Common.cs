// Pocket.RALNONO.Radix: settings shared by the programs, service results and their error texts

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using Pocket.RALNONO.Radix.BenutzerNS;
using Pocket.RALNONO.Radix.InventurNS;
using Pocket.RALNONO.Radix.LagerNS;
using Pocket.RALNONO.Radix.StammdatenNS;
using Pocket.RALNONO.Radix.VerkaufNS;

namespace Pocket.RALNONO.Radix
{
    public interface IErrormessage
    {
        string Language { get; }
        string Message { get; }
    }

    /// <summary>
    /// Shared view of the per-namespace ServiceResult classes, so one error routine serves every
    /// service client.
    /// </summary>
    public interface IServiceResult
    {
        bool ResultOK { get; }
        bool ResultWithWarning { get; }
        string Exceptionmessage { get; }
        IErrormessage[] Errormessage { get; }
    }

    /// <summary>
    /// Connection settings kept in the [Server] section of the ini file. Subclasses can override
    /// ReadSettings and WriteSettings, and LoadSettings and SaveSettings are the entry points that
    /// call them.
    /// </summary>
    public class CommonSetting
    {
        public string WebService = "";
        /// <summary>
        /// Milliseconds per call, the unit of SoapHttpClientProtocol.Timeout.
        /// </summary>
        public int Timeout = 100000;
        public string WSUsername = "";
        public string WSPassword = "";
        public string User = "";
        public string Language = "";
        public BenutzerNS.UserContext oUserContext;

        protected virtual void ReadSettings()
        {
            WebService = ACS.Config.ReadConfig("Server", "WebService");
            int iTimeout;
            // Only a positive integer replaces the timeout: "30000" gives 30000, while "", "abc",
            // "0" or "-5" keep the previous value, 100000 on a fresh object.
            if (int.TryParse(ACS.Config.ReadConfig("Server", "Timeout"), out iTimeout) && iTimeout > 0) Timeout = iTimeout;
            WSUsername = ACS.Config.ReadConfig("Server", "WSUsername");
            WSPassword = ACS.Config.ReadConfig("Server", "WSPassword");
            User = ACS.Config.ReadConfig("Server", "User");
            Language = ACS.Config.ReadConfig("Server", "Language");

            // One credential object is shared by all five clients. The clients are rebuilt on
            // every read, so each picks up the values read above.
            NetworkCredential oCredentials = new NetworkCredential(WSUsername, WSPassword);
            // Each url is the WebService value plus the service's .svc name; a base of "srv" gives
            // "srv/BenutzerService.svc".
            BenutzerProxy._BenutzerService = new BenutzerService { Url = WebService + "/BenutzerService.svc", Timeout = Timeout, Credentials = oCredentials };
            StammdatenProxy._StammdatenService = new StammdatenService { Url = WebService + "/StammdatenService.svc", Timeout = Timeout, Credentials = oCredentials };
            LagerProxy._LagerService = new LagerService { Url = WebService + "/LagerService.svc", Timeout = Timeout, Credentials = oCredentials };
            VerkaufProxy._VerkaufService = new VerkaufService { Url = WebService + "/VerkaufService.svc", Timeout = Timeout, Credentials = oCredentials };
            InventurProxy._InventurService = new InventurService { Url = WebService + "/InventurService.svc", Timeout = Timeout, Credentials = oCredentials };
        }

        protected virtual void WriteSettings()
        {
            ACS.Config.WriteConfig("Server", "WebService", WebService);
            // Each WriteConfig call reads and rewrites the whole file, and keys missing from it
            // are added in this call order.
            ACS.Config.WriteConfig("Server", "Timeout", Timeout.ToString());
            ACS.Config.WriteConfig("Server", "WSUsername", WSUsername);
            ACS.Config.WriteConfig("Server", "WSPassword", WSPassword);
            ACS.Config.WriteConfig("Server", "User", User);
            ACS.Config.WriteConfig("Server", "Language", Language);
        }

        internal void LoadSettings()
        {
            ReadSettings();
        }

        public void SaveSettings()
        {
            WriteSettings();
        }
    }

    public static class Common
    {
        public static CommonSetting Settings;

        /// <summary>
        /// Points ACS.Config at appName.ini in the executing assembly's directory before the new
        /// settings object reads from it, then publishes the object in Settings. If reading throws,
        /// Settings keeps its previous value.
        /// </summary>
        public static T LoadSettings<T>(string appName) where T : CommonSetting, new()
        {
            string sDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            ACS.Config.FileName = Path.Combine(sDirectory, appName + ".ini");
            T oSettings = new T();
            oSettings.LoadSettings();
            Settings = oSettings;
            return oSettings;
        }

        /// <summary>
        /// Chooses the text to show in this order: the exception message if there is one, then the
        /// message whose Language equals sLanguage, then the first message. When the array is null
        /// or empty the result is "Internal error".
        /// </summary>
        public static string GetErrorFromServiceResult(IServiceResult inResult, string sLanguage)
        {
            if (!string.IsNullOrEmpty(inResult.Exceptionmessage))
                return "Exception: " + inResult.Exceptionmessage;

            if (inResult.Errormessage != null)
            {
                var e = inResult.Errormessage.FirstOrDefault(q => q.Language == sLanguage)
                        ?? inResult.Errormessage.FirstOrDefault();

                if (e != null)
                    return e.Message;
            }
            return "Internal error";
        }

        /// <summary>
        /// Returns the larger decimal count, e.g. 2 and 3 give 3.
        /// </summary>
        public static int GetMaxdezimalstellen(int inDezimalstellen1, int inDezimalstellen2)
        {
            return Math.Max(inDezimalstellen1, inDezimalstellen2);
        }
    }
}
