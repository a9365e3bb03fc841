// Stand-in for the framework's application layer: raises the start-up events and runs the first form.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace MicroFour.StrataFrame.Application
{
    public static class StrataFrameApplication
    {
        public delegate void ShowGatewayEventHandler(ShowGatewayEventArgs e);
        public delegate void InitializingApplicationEventHandler(InitializingApplicationEventArgs e);
        public delegate void SetDataSourcesEventHandler();
        public delegate void UnhandledExceptionFoundEventHandler(UnhandledExceptionFoundEventArgs e);
        public delegate void ShowLoginAndInitializeFormEventHandler(ShowLoginAndInitFormEventArgs e);

        public static event ShowGatewayEventHandler ShowGateway;
        public static event InitializingApplicationEventHandler InitializingApplication;
        public static event SetDataSourcesEventHandler SetDataSources;
        public static event UnhandledExceptionFoundEventHandler UnhandledExceptionFound;
        public static event ShowLoginAndInitializeFormEventHandler ShowLoginAndInitializeForm;

        /// <summary>
        /// Raises the start-up events, then runs the first form type in Forms until it closes.
        /// </summary>
        public static void RunApplication()
        {
            SetDataSources?.Invoke();
            ShowLoginAndInitializeForm?.Invoke(new ShowLoginAndInitFormEventArgs());
            var init = new InitializingApplicationEventArgs();
            InitializingApplication?.Invoke(init);
            ShowGateway?.Invoke(new ShowGatewayEventArgs());

            System.Windows.Forms.Application.ThreadException -= OnThreadException;
            System.Windows.Forms.Application.ThreadException += OnThreadException;
            System.Windows.Forms.Application.Run((Form)Activator.CreateInstance(init.Forms[0]));
        }

        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            UnhandledExceptionFound?.Invoke(new UnhandledExceptionFoundEventArgs());
            MessageBox.Show(e.Exception.Message, "Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public class ShowGatewayEventArgs : EventArgs
    {
        public bool ShowGatewayAfterMainFormClose { get; set; } = true;
    }

    public class InitializingApplicationEventArgs : EventArgs
    {
        public List<Type> Forms { get; } = new List<Type>();
    }

    public class ShowLoginAndInitFormEventArgs : EventArgs
    {
    }

    public class UnhandledExceptionFoundEventArgs : EventArgs
    {
    }
}
