// Stand-in for the Radix ERP server, written from the client's calls: BenutzerService (login, users, protocol).

using System;
using System.Linq;
using Pocket.RALNONO.Radix.BenutzerNS;

namespace RadixServer
{
    public class BenutzerDienst : Dienst
    {
        public BenutzerDienst(Daten oDaten) : base(oDaten) { }

        RadixServer.Benutzer GetBenutzerVonKode(string sBenutzer)
        {
            return Daten.Benutzer.FirstOrDefault(q => Gleich(q.Kode, sBenutzer));
        }

        public ServiceResult Login(string inBenutzer, string inPasswort, out UserContext outUserContext)
        {
            outUserContext = null;
            var oBenutzer = GetBenutzerVonKode(inBenutzer);
            if (oBenutzer == null || oBenutzer.Passwort != (inPasswort ?? ""))
                return Fehler<ServiceResult>("Benutzer oder Passwort falsch", "Utente o password errati");
            outUserContext = new UserContext { UserID = oBenutzer.UserID };
            return OK<ServiceResult>();
        }

        public ServiceResult GetBenutzer(string inBenutzer, out Pocket.RALNONO.Radix.BenutzerNS.Benutzer outBenutzer)
        {
            outBenutzer = Kopie<Pocket.RALNONO.Radix.BenutzerNS.Benutzer>(GetBenutzerVonKode(inBenutzer));
            if (outBenutzer == null)
                return Fehler<ServiceResult>("Benutzer '" + inBenutzer + "' nicht gefunden", "Utente '" + inBenutzer + "' non trovato");
            return OK<ServiceResult>();
        }

        public ServiceResult CreateProtokollEintrag(UserContext inUserContext, string inProgramm, string inFunktion, string inText)
        {
            if (inUserContext == null || BenutzerVonID(inUserContext.UserID) == null)
                return Fehler<ServiceResult>(BenutzerFehltDE, BenutzerFehltIT);
            Daten.Protokoll.Add(new Protokolleintrag
            {
                UserID = inUserContext.UserID, Programm = inProgramm, Funktion = inFunktion, Text = inText, Zeit = DateTime.Now,
            });
            return OK<ServiceResult>();
        }
    }
}
