/*
 * Sets up and tears down a test run of the forms and drives them without a user. Umgebung starts a
 * RadixServer on a free loopback port and rewrites the saved settings to use it. When a user is
 * given, it logs in and fills fMain.oBenutzer and the texts. Dispose closes every open form and
 * stops the server. The static helpers reach form fields by reflection and raise their own events.
 * Dialoge polls for new modal dialogs and answers them from a queue in order. Because Settings,
 * fMain.oBenutzer and the open forms are shared, tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.BenutzerNS;
using PocketRalbeToPDA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PocketRalbeToPDA.Tests
{
    /// <summary>
    /// Stand-in server on a free loopback port, settings pointed at it and, when a user is given, logged in as fMain does.
    /// </summary>
    public class Umgebung : IDisposable
    {
        public RadixServer.Server oServer;
        public string sWebService;

        public Umgebung(string sBenutzer = "mueller", string sPasswort = "lager")
        {
            // Port 0 makes the system choose a free port; the listener is stopped again so the
            // server can bind that port.
            TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
            oListener.Start();
            int iPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
            oListener.Stop();
            // The seed file is looked up in the folder of the server's assembly.
            string sSeed = Path.Combine(Path.GetDirectoryName(typeof(RadixServer.Server).Assembly.Location), "seed.xml");
            oServer = new RadixServer.Server(sSeed, iPort);
            oServer.Start();
            sWebService = "http://127.0.0.1:" + iPort;

            // Deletes the ini in the base directory before loading, so no earlier test's settings
            // are read back.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PocketRalbeToTechnik.ini"));
            PocketRalbeToTechnik.Settings = Common.LoadSettings<PocketRalbeToTechnikSettings>("PocketRalbeToTechnik");
            PocketRalbeToTechnik.Settings.WebService = sWebService;
            PocketRalbeToTechnik.Settings.Timeout = 10000;
            PocketRalbeToTechnik.Settings.SaveSettings();
            // The settings are loaded again after saving, so the test uses the values as read back
            // rather than the object that was edited.
            PocketRalbeToTechnik.Settings = Common.LoadSettings<PocketRalbeToTechnikSettings>("PocketRalbeToTechnik");
            // Cleared before the early return, so passing a null user leaves the run logged out.
            fMain.oBenutzer = null;
            if (sBenutzer == null) return;

            UserContext oUserContext = null;
            // The failure message for the assert is the service error in German.
            ServiceResult oResult = BenutzerProxy.Try(q => q.Login(sBenutzer, sPasswort, out oUserContext));
            Assert.True(oResult.ResultOK, Common.GetErrorFromServiceResult(oResult, "DE"));
            PocketRalbeToTechnik.Settings.User = sBenutzer;
            PocketRalbeToTechnik.Settings.oUserContext = oUserContext;
            Benutzer oBenutzer = null;
            Assert.True(BenutzerProxy.Try(q => q.GetBenutzer(sBenutzer, out oBenutzer)).ResultOK);
            fMain.oBenutzer = oBenutzer;
            new PocketRalbeToTechnikText().Initialization(PocketRalbeToTechnik.getSprache());
        }

        public void Dispose()
        {
            // ToList takes a copy first, because closing a form removes it from OpenForms while
            // the loop runs.
            foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList()) oForm.Close();
            oServer.Stop();
        }

        /// <summary>Opens a form as the menu does (Load runs) without blocking.</summary>
        public static T Oeffnen<T>(T oForm) where T : Form
        {
            oForm.Show();
            Application.DoEvents();
            return oForm;
        }

        public static TControl Feld<TControl>(Form oForm, string sName) where TControl : class
        {
            // Walks up the base types because GetField does not return private fields declared on
            // a base class.
            for (Type t = oForm.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo oField = t.GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                // Returns null if the field is unset and throws InvalidCastException if it holds
                // another type.
                if (oField != null) return (TControl)oField.GetValue(oForm);
            }
            throw new ArgumentException(sName);
        }

        public static string Text(Form oForm, string sName)
        {
            return Feld<Control>(oForm, sName).Text;
        }

        /// <summary>Types a text into a field and presses Enter, raising the field's own KeyPress.</summary>
        public static void Scannen(Form oForm, string sName, string sText)
        {
            Control oControl = Feld<Control>(oForm, sName);
            oControl.Text = sText;
            // OnKeyPress is protected, so it is called by reflection; this runs the handlers on
            // KeyPress, and '\r' is Enter.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(oControl, new object[] { new KeyPressEventArgs('\r') });
            // Lets messages queued by the handler run before the test checks the result.
            Application.DoEvents();
        }

        /// <summary>Clicks a button, raising its own Click.</summary>
        public static void Klicken(Form oForm, string sName)
        {
            Control oControl = Feld<Control>(oForm, sName);
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(oControl, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while it lives: each answer gets the open dialog and returns true when it
    /// handled it. The texts of the message boxes seen are kept.
    /// </summary>
    public class Dialoge : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so it only fires while a dialog's modal
        /// loop or DoEvents pumps messages.
        /// </summary>
        private readonly Timer oTimer = new Timer { Interval = 50 };
        private readonly Queue<Func<Form, bool>> liAntworten = new Queue<Func<Form, bool>>();
        /// <summary>
        /// Forms already open at construction are never recorded or answered.
        /// </summary>
        private readonly HashSet<Form> liBekannt;
        /// <summary>
        /// Ticks repeat every 50 ms, so this set makes each message box text be recorded only once.
        /// </summary>
        private readonly HashSet<Form> liGelesen = new HashSet<Form>();
        public readonly List<string> liMeldungen = new List<string>();
        private Exception exFehler;

        public Dialoge(params Func<Form, bool>[] liAntwort)
        {
            foreach (var a in liAntwort) liAntworten.Enqueue(a);
            liBekannt = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            oTimer.Tick += (s, e) => Pruefen();
            oTimer.Start();
        }

        private void Pruefen()
        {
            foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
            {
                if (liBekannt.Contains(oForm) || !oForm.Visible || !oForm.Modal) continue;
                if (oForm.GetType().Name == "MessageBoxForm" && liGelesen.Add(oForm))
                {
                    FieldInfo oText = oForm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    string sMeldung = oText != null ? (string)oText.GetValue(oForm) : oForm.Text;
                    liMeldungen.Add(sMeldung);
                }
                // Texts are still recorded after the answers run out; only the answering stops.
                if (liAntworten.Count == 0) return;
                try
                {
                    // An answer leaves the queue only when it returns true. With (Meldung(Yes),
                    // Formular<X>(…)), a form of type X that opens first is not handled; the
                    // answer stays at the head until a message box gets Yes. The handled form is
                    // marked known so it is not answered twice.
                    if (liAntworten.Peek()(oForm)) { liAntworten.Dequeue(); liBekannt.Add(oForm); }
                }
                catch (Exception ex)
                {
                    // a failed check inside a dialog closes it and fails the test when the answers end
                    if (exFehler == null) exFehler = ex;
                    liAntworten.Clear();
                    oForm.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>An answer that closes a message box with the given result.</summary>
        public static Func<Form, bool> Meldung(DialogResult eResult)
        {
            // Setting DialogResult on a modal form closes it and makes ShowDialog return that
            // result.
            return f => { if (f.GetType().Name != "MessageBoxForm") return false; f.DialogResult = eResult; return true; };
        }

        /// <summary>An answer for a dialog of type T.</summary>
        public static Func<Form, bool> Formular<T>(Action<T> oAktion) where T : Form
        {
            return f => { if (!(f is T)) return false; oAktion((T)f); return true; };
        }

        public void Dispose()
        {
            oTimer.Stop();
            oTimer.Dispose();
            // Only the first failure is kept, and ExceptionDispatchInfo rethrows it with its
            // original stack trace.
            if (exFehler != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exFehler).Throw();
        }
    }
}
