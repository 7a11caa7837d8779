/*
 * Holds the user-interface texts in static fields shared by the whole process. Initialization
 * fills every field for one language code: German for "DE", Italian for "IT", and English for
 * anything else. Until it runs, the fields are null. Because the fields are static, the last call
 * on any instance decides the texts everywhere, and code that reads them has to run after that
 * call.
 */
using System.Windows.Forms;

namespace PocketRalbeToPDA
{
    public class ACSText
    {
        /// <summary>
        /// Static, so every instance and every form sees the same value. It is null until
        /// Initialization has run.
        /// </summary>
        public static string Configuration;
        public static string Close;
        public static string ErrorMessage;
        public static string ErrorDetails;
        public static string Exit;
        public static string Confirm;
        public static string Cancelation;
        public static string GoOn;
        public static string User;
        public static string Menu;
        public static string Language;
        
        /// <summary>
        /// The code is compared exactly and is case-sensitive, so "de", "FR" or null all fall
        /// through to English. Each branch sets all eleven fields, so a later call fully replaces
        /// the earlier texts.
        /// </summary>
        public virtual void Initialization(string inLanguage)
        {
            if (inLanguage == "DE")
            {
                Configuration = "Konfiguration";
                Close = "Abbrechen";
                ErrorMessage = "Fehlermeldungen";
                ErrorDetails = "Detailmeldung anzeigen";
                Exit = "Schliessen";
                Confirm = "Bestätigen";
                Cancelation = "Abbruch";
                GoOn = "Weiter";
                User = "Benutzer";
                Menu = "Menü";
                Language = "Sprache";
            }
            else if (inLanguage == "IT")
            {
                Configuration = "Configurazione";
                Close = "Chiudi";
                ErrorMessage = "Errore";
                ErrorDetails = "Dettagli errore";
                Exit = "Esci";
                Confirm = "Conferma";
                Cancelation = "Cancella";
                GoOn = "Avanti";
                User = "Utente";
                Menu = "Menù";
                Language = "Lingua";
            }
            else
            {
                Configuration = "Configuration";
                Close = "Close";
                ErrorMessage = "Error message";
                ErrorDetails = "Error details";
                Exit = "Exit";
                Confirm = "Confirm";
                Cancelation = "Cancellation";
                GoOn = "Go on";
                User = "User";
                Menu = "Menu";
                Language = "Language";
            }
        }
    }
}
