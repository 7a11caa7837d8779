// Pocket.RALNONO.Radix: the proxies call the configured service clients; an exception becomes a failed ServiceResult

using System;
using Pocket.RALNONO.Radix.BenutzerNS;
using Pocket.RALNONO.Radix.InventurNS;
using Pocket.RALNONO.Radix.LagerNS;
using Pocket.RALNONO.Radix.StammdatenNS;
using Pocket.RALNONO.Radix.VerkaufNS;

namespace Pocket.RALNONO.Radix
{
    /// <summary>
    /// Holds one shared client for the user service and wraps calls to it, so that a thrown
    /// exception comes back to the caller as a result object instead of propagating; the four proxy
    /// classes below repeat this pattern, each with its own client and result type.
    /// </summary>
    public static class BenutzerProxy
    {
        /// <summary>
        /// Public and static, so whatever assigns it sets the client for every later Try and
        /// TryGeneric call. If it is still null, the delegate's call on it throws
        /// NullReferenceException, which the catch turns into a failed result carrying that
        /// message.
        /// </summary>
        public static BenutzerService _BenutzerService;

        /// <summary>
        /// Runs the delegate against the shared client and returns its result unchanged, including
        /// null if the delegate returns null; only exceptions are converted.
        /// </summary>
        public static BenutzerNS.ServiceResult Try(Func<BenutzerService, BenutzerNS.ServiceResult> f)
        {
            try
            {
                return f(_BenutzerService);
            }
            catch (Exception ex)
            {
                // ResultOK is false and the exception text goes into Exceptionmessage;
                // Errormessage stays null and ResultWithWarning stays false.
                return new BenutzerNS.ServiceResult { ResultOK = false, Exceptionmessage = ex.Message };
            }
        }

        /// <summary>
        /// Used for calls whose result is not this namespace's ServiceResult, such as a plain value
        /// or a list.
        /// </summary>
        public static T TryGeneric<T>(Func<BenutzerService, T> f)
        {
            try
            {
                return f(_BenutzerService);
            }
            catch (Exception ex)
            {
                // The check is for this exact type: a T of IServiceResult, or of another
                // namespace's ServiceResult, does not match and falls through to default.
                if (typeof(T) == typeof(BenutzerNS.ServiceResult))
                    return (T)(object)new BenutzerNS.ServiceResult { ResultOK = false, Exceptionmessage = ex.Message };
                // On failure, any other T yields its default, for example null for a reference
                // type, 0 for int and false for bool, so a failure looks the same as a genuine
                // default answer and the exception message is not kept.
                return default(T);
            }
        }
    }

    /// <summary>
    /// Same wrapping as BenutzerProxy, for the master data client; fACSArtikelinfo uses its Try for
    /// the serial number and article lookups.
    /// </summary>
    public static class StammdatenProxy
    {
        public static StammdatenService _StammdatenService;

        public static StammdatenNS.ServiceResult Try(Func<StammdatenService, StammdatenNS.ServiceResult> f)
        {
            try
            {
                return f(_StammdatenService);
            }
            catch (Exception ex)
            {
                return new StammdatenNS.ServiceResult { ResultOK = false, Exceptionmessage = ex.Message };
            }
        }

        public static T TryGeneric<T>(Func<StammdatenService, T> f)
        {
            try
            {
                return f(_StammdatenService);
            }
            catch (Exception ex)
            {
                if (typeof(T) == typeof(StammdatenNS.ServiceResult))
                    return (T)(object)new StammdatenNS.ServiceResult { ResultOK = false, Exceptionmessage = ex.Message };
                return default(T);
            }
        }
    }

    /// <summary>
    /// Same wrapping, for the stock client; fACSArtikelinfo calls its Try for the per-location
    /// quantities.
    /// </summary>
    public static class LagerProxy
    {
        public static LagerService _LagerService;

        public static LagerNS.ServiceResult Try(Func<LagerService, LagerNS.ServiceResult> f)
        {
            try
            {
                return f(_LagerService);
            }
            catch (Exception ex)
            {
                return new LagerNS.ServiceResult { ResultOK = false, Exceptionmessage = ex.Message };
            }
        }

        public static T TryGeneric<T>(Func<LagerService, T> f)
        {
            try
            {
                return f(_LagerService);
            }
            catch (Exception ex)
            {
                if (typeof(T) == typeof(LagerNS.ServiceResult))
                    return (T)(object)new LagerNS.ServiceResult { ResultOK = false, Exceptionmessage = ex.Message };
                return default(T);
            }
        }
    }

    /// <summary>
    /// Same wrapping, for the sales client; its failure objects are VerkaufNS.ServiceResult.
    /// </summary>
    public static class VerkaufProxy
    {
        public static VerkaufService _VerkaufService;

        public static VerkaufNS.ServiceResult Try(Func<VerkaufService, VerkaufNS.ServiceResult> f)
        {
            try
            {
                return f(_VerkaufService);
            }
            catch (Exception ex)
            {
                return new VerkaufNS.ServiceResult { ResultOK = false, Exceptionmessage = ex.Message };
            }
        }

        public static T TryGeneric<T>(Func<VerkaufService, T> f)
        {
            try
            {
                return f(_VerkaufService);
            }
            catch (Exception ex)
            {
                if (typeof(T) == typeof(VerkaufNS.ServiceResult))
                    return (T)(object)new VerkaufNS.ServiceResult { ResultOK = false, Exceptionmessage = ex.Message };
                return default(T);
            }
        }
    }

    /// <summary>
    /// Same wrapping, for the inventory client.
    /// </summary>
    public static class InventurProxy
    {
        public static InventurService _InventurService;

        public static InventurNS.ServiceResult Try(Func<InventurService, InventurNS.ServiceResult> f)
        {
            try
            {
                return f(_InventurService);
            }
            catch (Exception ex)
            {
                return new InventurNS.ServiceResult { ResultOK = false, Exceptionmessage = ex.Message };
            }
        }

        public static T TryGeneric<T>(Func<InventurService, T> f)
        {
            try
            {
                return f(_InventurService);
            }
            catch (Exception ex)
            {
                if (typeof(T) == typeof(InventurNS.ServiceResult))
                    return (T)(object)new InventurNS.ServiceResult { ResultOK = false, Exceptionmessage = ex.Message };
                return default(T);
            }
        }
    }
}
