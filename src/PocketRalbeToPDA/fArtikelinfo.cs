/*
 * Opens the base article information form for the given article code, with stock from the
 * goods-receipt location and negative stock both counted. The language comes from the settings.
 */
using System.Windows.Forms;
using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.StammdatenNS;
using Pocket.RALNONO.Radix.VerkaufNS;
using Pocket.RALNONO;

namespace PocketRalbeToPDA
{
    public partial class fArtikelinfo : Pocket.RALNONO.Radix.fACSArtikelinfo
    {
        public fArtikelinfo(string artikelkode)
            : base(artikelkode)
        {
            InitializeComponent();
            wareneingangsstellplatzBeruecksichtigen = true;
            negativeBeruecksichtigen = true;
            sprID = PocketRalbeToTechnik.Settings.Language;
            // If no language is configured, this form uses "IT", not the user's language that
            // getSprache would fall back to.
            if (string.IsNullOrEmpty(sprID)) sprID = "IT";
        }
    }
}
