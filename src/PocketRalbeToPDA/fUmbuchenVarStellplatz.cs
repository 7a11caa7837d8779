/*
 * Subclasses fUmbuchenStellplatz without adding any members, so all its behaviour is inherited.
 */
using System.Windows.Forms;
using Pocket.RALNONO.Radix;

namespace PocketRalbeToPDA
{
    public class fUmbuchenVarStellplatz : fUmbuchenStellplatz
    {
        /// <summary>
        /// The body is empty; only the base class's parameterless constructor runs.
        /// </summary>
        public fUmbuchenVarStellplatz()
        {
        }
    }
}
