using System;
using System.Threading;
using System.Windows.Forms;

using MyRepositoryClient.Forms;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepository.Utils.Exceptions;

namespace MyRepositoryClient
{
    /// <summary>
    /// Starts the client: the main window, which opens the connect dialog.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // An exception that a handler lets through is shown to the user and the program goes
            // on.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            Application.Run(new MainClientForm());
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // A progress window left open by the failed work would stay over the main window.
            BaseClientForm.StopProgressForms();

            if (e.Exception is NoticeException)
            {
                MessageBoxUtils.InfoOk(e.Exception.AddInnerMessages());
            }
            else
            {
                MessageBoxUtils.ErrorOk(e.Exception.AddInnerMessages());
            }
        }
    }
}
