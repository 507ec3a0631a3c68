/*
 * Picks the page shown at startup from a "leht" value, read first from the browser's query string
 * and then from the plugin's init parameters, and falls back to MainPage. The constructor wires
 * the startup, exit and unhandled-exception handlers before InitializeComponent loads the XAML.
 * Outside a debugger, unhandled exceptions are marked handled and later passed to the hosting page
 * as a JavaScript error.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SilverlightNaited
{
    public partial class App : Application
    {

        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            

            string param = null;

            // The query string wins; init params are read only when the URL has no "leht" key.
            HtmlPage.Document.QueryString.TryGetValue("leht", out param);

            if (param == null)
            {
                e.InitParams.TryGetValue("leht", out param);
            }

            // Returning here keeps a missing value out of the name checks below, which would throw
            // on null.
            if (param == null)
            {
                RootVisual = new MainPage();
                return;
            }

            // Matching is exact and case-sensitive, so "arvutus" selects no page.
            if (param.Equals("RuuduLoomine"))
            {
                RootVisual = new RuuduLoomine();
            }

            if (param.Equals("Arvutus"))
            {
                RootVisual = new Arvutus();
            }

            if (param.Equals("Tervitus"))
            {
                RootVisual = new Tervitus();
            }
            if (param.Equals("GridPaigutus"))
            {
                RootVisual = new GridPaigutus();
            }
            if (param.Equals("GridJaStack"))
            {
                RootVisual = new GridJaStack();
            }
            if (param.Equals("NuppudeLoomine"))
            {
                RootVisual = new NuppudeLoomine();
            }
            if (param.Equals("NupudLouendil"))
            {
                RootVisual = new NupudLouendil();
            }
            if (param.Equals("RuuduLiikumine"))
            {
                RootVisual = new RuuduLiikumine();
            }
            if(param.Equals("RuuduHiir"))
            {
                RootVisual = new RuuduHiir();
            }
            // An unrecognised name leaves RootVisual unset, so it falls back to the same default
            // as a missing value.
            if (RootVisual == null)
            {
                RootVisual = new MainPage();
            }
        }

        private void Application_Exit(object sender, EventArgs e)
        {

        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // If the app is running outside of the debugger then report the exception using
            // the browser's exception mechanism.
            if (!Debugger.IsAttached)
            {

                // NOTE: This will allow the application to continue running after an exception has been thrown
                // but not handled. 
                e.Handled = true;
                // Queuing the report on the dispatcher runs it after this handler has returned.
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }
        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            // The empty catch means a failed report never raises a further exception.
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Replacing quotes and CRLF pairs lets the text sit inside the double-quoted
                // JavaScript string literal built below.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");

                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
