using System;
using System.Windows.Forms;

namespace MyRepositoryClient.Forms
{
    /// <summary>
    /// A small window over its owner for work counted in steps whose number is not known ahead:
    /// each step moves the bar on, and it starts again from the left when full. It is not modal
    /// and it is reused: StopAndClose hides it, and the next ShowProgress shows it again.
    /// </summary>
    public partial class SimpleProgressForm : Form
    {
        #region Fields

        private DateTime lastRepaint = DateTime.MinValue;

        #endregion

        #region Constructors

        public SimpleProgressForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The first line: what is being done.
        /// </summary>
        public string Title
        {
            get
            {
                return lblTitle.Text;
            }
            set
            {
                ProgressWindow.SetText(this, lblTitle, value, ref lastRepaint);
            }
        }

        /// <summary>
        /// The second line: details of the current step.
        /// </summary>
        public string ProgressInfo
        {
            get
            {
                return lblProgressInfo.Text;
            }
            set
            {
                ProgressWindow.SetText(this, lblProgressInfo, value, ref lastRepaint);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the window over the owner, or keeps it shown when it already is.
        /// </summary>
        public void ShowProgress(Form owner)
        {
            if (!Visible)
            {
                lblTitle.Text = string.Empty;
                lblProgressInfo.Text = string.Empty;
                progressBar.Value = progressBar.Minimum;
            }
            ProgressWindow.ShowOver(this, owner, ref lastRepaint);
        }

        /// <summary>
        /// Moves the bar one step on.
        /// </summary>
        public void PerformStep()
        {
            if (progressBar.Value + progressBar.Step > progressBar.Maximum)
            {
                progressBar.Value = progressBar.Minimum;
            }
            progressBar.PerformStep();
            ProgressWindow.Repaint(this, ref lastRepaint, false);
        }

        /// <summary>
        /// Hides the window; it does nothing when the window is not shown.
        /// </summary>
        public void StopAndClose()
        {
            ProgressWindow.HideWindow(this);
        }

        #endregion

        #region Event Handlers

        private void SimpleProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user cannot close the window while the work runs; it is hidden by StopAndClose.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        #endregion
    }
}
