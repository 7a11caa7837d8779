/*
 * Reads and writes this app's device settings on top of the shared CommonSetting base.
 * ReadSettings calls the base read first, then rebuilds the shared RalbetoProxy service from the
 * inherited WebService, Timeout and credentials. It then reads the printer number, the article
 * scan mode and the target-quantity flag from the "Server" section. WriteSettings stores the same
 * three keys in the formats ReadSettings parses back.
 */
using System.Xml.Serialization;
using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.LagerNS;
using Pocket.RALNONO.Radix.StammdatenNS;
using Pocket.RALNONO.Radix.VerkaufNS;
using Pocket.RALNONO.Radix.BenutzerNS;
using PocketRalbeToPDA.RalbeToNS;
using System.Net;

namespace PocketRalbeToPDA
{
    public class PocketRalbeToTechnikSettings : CommonSetting
    {
        /// <summary>
        /// Implicit enum values are stored in the config as numbers: normal is 0,
        /// kundenr_artikelkode_variante is 1 and nur_artikelkode is 2.
        /// </summary>
        public enum Artikelscanart
        {
            normal,
            kundenr_artikelkode_variante,
            nur_artikelkode
        }

        public Artikelscanart artArtikelscan = Artikelscanart.normal;

        public bool anzeigenSollmenge = true;
        public short Druckernummer = 0;

        protected override void ReadSettings()
        {
            base.ReadSettings();

            // The service path is appended to WebService, and the Url, Timeout and Credentials
            // take whatever the base read left in those inherited members.
            RalbetoProxy._RalbeToService = new RalbeToService
            {
                Url = WebService + "/RalbeToService.svc",
                Timeout = Timeout,
                Credentials = new NetworkCredential( WSUsername, WSPassword)
            };

            try
            {
                // TryParse writes 0 to Druckernummer when the entry is missing or isn't a valid
                // short.
                short.TryParse(ACS.Config.ReadConfig("Server", "Druckernummer"), out Druckernummer);
                // An empty entry resets the mode to normal, and "2" yields nur_artikelkode.
                // Non-numeric text throws in Convert, and the catch then keeps the previous mode
                // and skips the flag below.
                if (!string.IsNullOrEmpty(ACS.Config.ReadConfig("Server", "ArtikelscanArt")))
                    artArtikelscan = (Artikelscanart)System.Convert.ToInt16(ACS.Config.ReadConfig("Server", "ArtikelscanArt"));
                else artArtikelscan = Artikelscanart.normal;
                // Only "1" gives true. Any other non-empty text gives false, and an empty entry
                // gives true.
                if (!string.IsNullOrEmpty(ACS.Config.ReadConfig("Server", "anzeigenSollmenge")))
                    anzeigenSollmenge = ACS.Config.ReadConfig("Server", "anzeigenSollmenge") == "1" ? true : false;
                else anzeigenSollmenge = true;
            }
            catch
            {
                // ignore
            }
        }

        protected override void WriteSettings()
        {
            base.WriteSettings();
            ACS.Config.WriteConfig("Server", "Druckernummer", Druckernummer.ToString());
            ACS.Config.WriteConfig("Server", "ArtikelscanArt", ((short)artArtikelscan).ToString());
            if(anzeigenSollmenge)
                ACS.Config.WriteConfig("Server", "anzeigenSollmenge", 1.ToString());
            else ACS.Config.WriteConfig("Server", "anzeigenSollmenge", 0.ToString());
        }
    }
}
