using System;
using System.Windows.Forms;

using MyRepositoryClient.Logic;

namespace MyRepositoryClient.Forms
{
    /// <summary>
    /// Base of the client's forms. Holds what all of them share: the client logic, the local
    /// cache, the plug-ins and the two progress windows.
    /// </summary>
    public class BaseClientForm : Common.BaseForm
    {
        #region Fields

        private static readonly bool isRunningOnMono = Type.GetType("Mono.Runtime") != null;
        private static ProgressForm progressForm;
        private static SimpleProgressForm simpleProgressForm;

        #endregion

        #region Properties

        /// <summary>
        /// The logic of the client, set by the main form on start.
        /// </summary>
        public static ClientLogic CurrentClientLogic { get; set; }

        /// <summary>
        /// The local cache of the connected (or offline) repository.
        /// </summary>
        public static FileCache CurrentFileCache { get; set; }

        /// <summary>
        /// The plug-ins loaded from the ClientPlugins folder.
        /// </summary>
        public static PluginContainer PluginContainer { get; set; }

        /// <summary>
        /// The progress window of transfers. It is created on first use and reused.
        /// </summary>
        public static ProgressForm ProgressForm
        {
            get
            {
                if (progressForm == null || progressForm.IsDisposed)
                {
                    progressForm = new ProgressForm();
                }
                return progressForm;
            }
        }

        /// <summary>
        /// The progress window of longer work that is counted in steps. It is created on first
        /// use and reused.
        /// </summary>
        public static SimpleProgressForm SimpleProgressForm
        {
            get
            {
                if (simpleProgressForm == null || simpleProgressForm.IsDisposed)
                {
                    simpleProgressForm = new SimpleProgressForm();
                }
                return simpleProgressForm;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Hides both progress windows, for example when the program closes or after an error.
        /// </summary>
        public static void StopProgressForms()
        {
            if (progressForm != null && !progressForm.IsDisposed)
            {
                progressForm.StopAndClose();
            }
            if (simpleProgressForm != null && !simpleProgressForm.IsDisposed)
            {
                simpleProgressForm.StopAndClose();
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Under Mono a form's window appears only after its Load handlers return, so a Load
        /// handler that opens a dialog (the main window opens the connect dialog) would leave the
        /// dialog with no window behind it. A form that is not modal is therefore put on screen
        /// before its Load handlers run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (isRunningOnMono && !Modal && TopLevel)
            {
                Visible = false;
                Visible = true;
            }
            base.OnLoad(e);
        }

        #endregion
    }
}
