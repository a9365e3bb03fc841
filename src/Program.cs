using System;
using System.Windows.Forms;
using MicroFour.StrataFrame.Application;
using MicroFour.StrataFrame.Data;

namespace ExcelHelperSample
{
    /// <summary>
    /// Wires StrataFrame's application events to the handlers below. Only the data source,
    /// initialization and gateway handlers do any work; the login and unhandled exception handlers
    /// are left empty.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            //Enabling visual styles
            Application.EnableVisualStyles();
            
            #region StrataFrameApplication Events
            //ShowGateway event - this event is called after creating the form and before showing it
            StrataFrameApplication.ShowGateway += new StrataFrameApplication.ShowGatewayEventHandler(ShowGateway);

            //InitializeApplication event - this event is called after the login form is close and before the show gateway event
            StrataFrameApplication.InitializingApplication += new StrataFrameApplication.InitializingApplicationEventHandler(InitApplication);

            //SetDataSources event - this event is called before the login form loads to make sure the connection stings are set before the form loads
            StrataFrameApplication.SetDataSources += new StrataFrameApplication.SetDataSourcesEventHandler(SetDataSources);

            //UnhandledException event - this event is called when an unhandled error is found
            StrataFrameApplication.UnhandledExceptionFound += new StrataFrameApplication.UnhandledExceptionFoundEventHandler(UnhandledExceptionFound);

            //ShowLoginAndInitApplicationEvent
            StrataFrameApplication.ShowLoginAndInitializeForm += new StrataFrameApplication.ShowLoginAndInitializeFormEventHandler(ShowLoginAndInitMainForm);
            #endregion

            // RunApplication raises the events subscribed above, so every handler must be attached
            // before this call.
            StrataFrameApplication.RunApplication();
        }

        private static void SetDataSources()
        {
            ConnectionManager.ApplicationKey = "StrataFrameSample";
            ConnectionManager.ApplicationDefaultTitle = "ExcelHelperSample Connection";
            ConnectionManager.ApplicationDefaultDescription = "This application connection is used by ExcelHelperSample";
            ConnectionManager.AddRequiredDataSourceItem("", "SQL Connection", DataSourceTypeOptions.SqlConnection, "StrataFrameSample", "This connection is used by ExcelHelperSample.");
            // SetConnections comes last so the application key, default title, description and
            // required SQL item set above are all in place when it runs.
            ConnectionManager.SetConnections();
        }

        /// <summary>
        /// This method is called after the Main Form is closed and the application exit.
        /// </summary>
        /// <param name="e">ShowGatewayEventArgs</param>
        private static void ShowGateway(ShowGatewayEventArgs e)
        {
            //Do not show the gateway after the main form closes
            e.ShowGatewayAfterMainFormClose = false;
        }

        /// <summary>
        /// Handles the login and main form initialization event; no action is taken.
        /// </summary>
        /// <param name="e">ShowLoginAndInitFormEventArgs</param>
        private static void ShowLoginAndInitMainForm(ShowLoginAndInitFormEventArgs e)
        {
        }

        /// <summary>
        /// Use this event to initialize what's needed at the initialized application level.
        /// This event is called just after the application is initialized.
        /// </summary>
        /// <param name="e">This passes the value of the key </param>
        private static void InitApplication(InitializingApplicationEventArgs e)
        {
            // Form1 is the only form added to the list of forms the application will show.
            e.Forms.Add(typeof(ExcelHelperSample.Form1));

            // Messages are looked up by message code, and the locale comes from the active
            // language for "ExcelHelperSample".
            MicroFour.StrataFrame.UI.Localization.MessageKeyType = MicroFour.StrataFrame.Messaging.MessageKeyDataType.MessageCode;
            MicroFour.StrataFrame.UI.Localization.MessageLocaleID = MicroFour.StrataFrame.UI.Localization.GetActiveLanguage("ExcelHelperSample", "", false);
        }
        
        /// <summary>
        /// This event is called in the Application layer when an exception is unhandled.
        /// </summary>
        /// <param name="e">UnhandledExceptionFoundEventArgs</param>
        private static void UnhandledExceptionFound(UnhandledExceptionFoundEventArgs e)
        {
        }
    }
}
