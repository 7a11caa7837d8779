/*
 * Builds one readable error text from a service result: exception text first, then a
 * language-matched message, else a fixed fallback.
 */
using System.Linq;

namespace Pocket.RALNONO.Radix
{
    public static class RalbeTo
    {


        public static string GetErrorFromServiceResult(PocketRalbeToPDA.RalbeToNS.ServiceResult inResult, string sLanguage)
        {
            if (!string.IsNullOrEmpty(inResult.Exceptionmessage))
                return "Exception: " + inResult.Exceptionmessage;

            if (inResult.Errormessage != null)
            {
                // With sLanguage "it", an "it" entry wins; with none, the first entry is used,
                // even if its Message is null.
                var e = inResult.Errormessage.FirstOrDefault(q => q.Language == sLanguage)
                        ?? inResult.Errormessage.FirstOrDefault();
                
                if (e != null)
                    return e.Message;
            }
            return "Internal error";
        }

    }
}
