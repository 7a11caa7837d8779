/*
 * Resolves scanned codes into articles and serial numbers through the master data proxy, and
 * supplies the language and per-service user contexts. All of it reads the shared static Settings,
 * which must be assigned before any method here is called. GetArtikelFromScan picks one of three
 * lookup paths by the configured scan mode. The UserContext helpers copy the user ID from Settings
 * into the context type that each service namespace expects.
 */
using System;
using System.Linq;
using System.Data.SqlTypes;
using System.Data.SqlClient;

using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.LagerNS;
using Pocket.RALNONO.Radix.BenutzerNS;
using Pocket.RALNONO.Radix.StammdatenNS;

namespace PocketRalbeToPDA
{
    public static class PocketRalbeToTechnik
    {
        /// <summary>
        /// Shared configuration for the whole application. It stays null until assigned elsewhere,
        /// so every method below fails if it is called first.
        /// </summary>
        public static PocketRalbeToTechnikSettings Settings = null;

        public static string getSprache()
        {
            // An empty or null configured language falls back to the logged-in user's language ID,
            // trimmed.
            if (string.IsNullOrEmpty(PocketRalbeToTechnik.Settings.Language)) return fMain.oBenutzer.SprID.Trim();
            else return PocketRalbeToTechnik.Settings.Language;
        }

        /// <summary>
        /// The out parameters start as null and are filled only as far as the chosen path gets, so
        /// a caller must check the returned result before trusting them.
        /// </summary>
        public static IServiceResult GetArtikelFromScan(string inArtikelScan, out Artikel outArtikel, out Seriennummer outSeriennummer)
        {
            outSeriennummer = null;
            outArtikel = null;

            Artikel oArtikel = null;
            Seriennummer oSeriennummer = null;
            IServiceResult result = null;

            string Artikelkode = inArtikelScan;
            if (Settings.artArtikelscan == PocketRalbeToTechnikSettings.Artikelscanart.kundenr_artikelkode_variante)
            {
                // The scan is split on hyphens and the second part is taken as the article code,
                // e.g. "K1-ABC-V2" gives "ABC"; a scan with no hyphen is used whole.
                string[] sArtikel_Artikelkode = Artikelkode.Split('-');
                if (sArtikel_Artikelkode.Count() >= 2)
                    Artikelkode = sArtikel_Artikelkode[1];

                result = StammdatenProxy.Try(q => q.GetArtikelFromScan(Artikelkode, out oArtikel));
                outArtikel = oArtikel;
                // On failure the result comes back without a serial number lookup.
                if (!result.ResultOK) return result;

                // For serial-tracked articles the full original scan, not the extracted code, is
                // looked up as the serial number, and that call's result replaces the article
                // lookup's.
                if (oArtikel.Artseriennummer == 1)
                {
                    Pocket.RALNONO.Radix.StammdatenNS.ServiceResult svr = StammdatenProxy.Try(q => q.GetSeriennummer(inArtikelScan, oArtikel.Artid, out oSeriennummer));
                    outSeriennummer = oSeriennummer;
                    return svr;
                }
            }
            else if (Settings.artArtikelscan == PocketRalbeToTechnikSettings.Artikelscanart.nur_artikelkode)
            {
                result = StammdatenProxy.Try(q => q.GetArtikelFromScan(Artikelkode, out oArtikel));
                outArtikel = oArtikel;
            }
            else
            {
                // In the remaining mode the scan is first treated as a serial number, including
                // serials that are not available, with a warning if more than one matches.
                SeriennummerFilter snfilter = new SeriennummerFilter();
                snfilter.inSeriennummer = inArtikelScan;
                snfilter.inVerfuegbar = false;
                snfilter.inVerfuegbarSpecified = true;
                snfilter.inWarnungFallsSeriennummerNichtEindeutigSpecified = true;
                snfilter.inWarnungFallsSeriennummerNichtEindeutig = true;
                snfilter.inWarnungFallsSeriennummerNichtEindeutigSpecified = true;

                Seriennummer[] outList = null;
                result = StammdatenProxy.Try(q => q.GetSeriennummerList(snfilter, out outList));

                // A warning, such as a non-unique serial, is returned before any article lookup,
                // leaving both outputs null.
                if (result.ResultWithWarning) return result;
                if (result.ResultOK)
                {
                    // The first matching serial is taken, and its article's details are loaded by
                    // ID.
                    outSeriennummer = outList[0];
                    result = StammdatenProxy.Try(q => q.GetArtikelDetailData(outList[0].Artikel.Artid, out oArtikel));
                    outArtikel = oArtikel;
                    return result;
                }

                // If the serial lookup neither warned nor succeeded, the raw scan is tried as an
                // article code.
                result = StammdatenProxy.Try(q => q.GetArtikelFromScan(Artikelkode, out oArtikel));
                outArtikel = oArtikel;
            }
            return result;
        }

        #region UserContext

        /// <summary>
        /// Each context carries only the user ID from the settings.
        /// </summary>
        public static Pocket.RALNONO.Radix.BenutzerNS.UserContext GetUserContextBenutzer()
        {
            return new Pocket.RALNONO.Radix.BenutzerNS.UserContext { UserID = PocketRalbeToTechnik.Settings.oUserContext.UserID };
        }

        public static Pocket.RALNONO.Radix.StammdatenNS.UserContext GetUserContextStammdaten()
        {
            return new Pocket.RALNONO.Radix.StammdatenNS.UserContext { UserID = PocketRalbeToTechnik.Settings.oUserContext.UserID };
        }

        public static Pocket.RALNONO.Radix.VerkaufNS.UserContext GetUserContextVerkauf()
        {
            return new Pocket.RALNONO.Radix.VerkaufNS.UserContext { UserID = PocketRalbeToTechnik.Settings.oUserContext.UserID };
        }

        public static Pocket.RALNONO.Radix.LagerNS.UserContext GetUserContextLager()
        {
            return new Pocket.RALNONO.Radix.LagerNS.UserContext { UserID = PocketRalbeToTechnik.Settings.oUserContext.UserID };
        }

        public static Pocket.RALNONO.Radix.InventurNS.UserContext GetUserContextInventur()
        {
            return new Pocket.RALNONO.Radix.InventurNS.UserContext { UserID = PocketRalbeToTechnik.Settings.oUserContext.UserID };
        }

        #endregion UserContext
    }
}
