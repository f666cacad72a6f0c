using System;
using System.Drawing;
using System.Windows.Forms;

using Common.Interfaces;

namespace MyRepositoryClient.Forms
{
    /// <summary>
    /// A small window over its owner that shows the progress of a transfer. It is not modal and it
    /// is reused: StopAndClose hides it, and the next ShowProgress shows it again.
    /// </summary>
    public partial class ProgressForm : Form, IProgressable
    {
        #region Fields

        /// <summary>
        /// The least time between two repaints that pump the messages, in milliseconds.
        /// </summary>
        private const int RepaintInterval = 100;

        private DateTime lastRepaint = DateTime.MinValue;

        #endregion

        #region Constructors

        public ProgressForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// True from ShowProgress until StopAndClose.
        /// </summary>
        public bool isInProgress { get; private set; }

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
                SetText(lblTitle, value);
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
                SetText(lblProgressInfo, value);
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
                progressBar.Value = 0;
            }
            isInProgress = true;
            ShowOver(owner);
        }

        /// <summary>
        /// Shows how much of a transfer is done. Transfers call it on the thread that runs them,
        /// which is usually the UI thread, so the window is repainted from here now and then.
        /// </summary>
        public void SetProgress(long done, long total)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<long, long>(SetProgress), done, total);
                return;
            }
            int value = 0;
            if (total > 0)
            {
                value = (int)(Math.Max(0, Math.Min(done, total)) * progressBar.Maximum / total);
            }
            if (progressBar.Value != value)
            {
                progressBar.Value = value;
                Repaint(false);
            }
        }

        /// <summary>
        /// Hides the window; it does nothing when the window is not shown.
        /// </summary>
        public void StopAndClose()
        {
            isInProgress = false;
            HideWindow();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Shows the window centred over the owner (over the screen without a visible owner).
        /// </summary>
        private void ShowOver(Form owner)
        {
            if (owner != null && (owner.IsDisposed || !owner.Visible || owner == this))
            {
                owner = null;
            }
            if (!Visible)
            {
                Owner = owner;
                Rectangle area = owner != null && owner.WindowState != FormWindowState.Minimized
                    ? owner.Bounds
                    : Screen.PrimaryScreen.WorkingArea;
                Location = new Point(area.X + (area.Width - Width) / 2,
                                     area.Y + (area.Height - Height) / 2);
                Show();
            }
            else if (owner != null && Owner != owner)
            {
                Owner = owner;
            }
            Repaint(true);
        }

        /// <summary>
        /// Hides the window and gives it up from its owner, so that closing the owner does not
        /// dispose it.
        /// </summary>
        private void HideWindow()
        {
            if (IsDisposed)
            {
                return;
            }
            Form owner = Owner;
            bool wasActive = Form.ActiveForm == this;
            // Under Mono the shown window takes the keyboard focus while its owner stays the
            // active form; the focus goes back to the control that had it in the owner.
            bool hadFocus = ContainsFocus;
            Hide();
            Owner = null;
            if (owner == null || owner.IsDisposed || !owner.Visible)
            {
                return;
            }
            if (wasActive)
            {
                owner.Activate();
            }
            else if (hadFocus)
            {
                Control focused = owner;
                while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
                {
                    focused = ((ContainerControl)focused).ActiveControl;
                }
                focused.Focus();
            }
        }

        /// <summary>
        /// Sets a label's text and paints the label at once.
        /// </summary>
        private void SetText(Label label, string text)
        {
            if (label.Text == text)
            {
                return;
            }
            label.Text = text;
            if (Visible)
            {
                label.Refresh();
                Repaint(false);
            }
        }

        /// <summary>
        /// Paints the window and lets the program handle its waiting messages, at most once in
        /// RepaintInterval unless forced.
        /// </summary>
        protected void Repaint(bool force)
        {
            if (!Visible)
            {
                return;
            }
            DateTime now = DateTime.UtcNow;
            if (!force && (now - lastRepaint).TotalMilliseconds < RepaintInterval)
            {
                return;
            }
            lastRepaint = now;
            Refresh();
            Application.DoEvents();
        }

        #endregion

        #region Event Handlers

        private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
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
