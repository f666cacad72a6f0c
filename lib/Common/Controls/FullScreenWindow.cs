using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// Turns a form into a borderless window over the whole screen and back into the window it
    /// was before.
    /// </summary>
    public class FullScreenWindow
    {
        #region Fields

        private readonly Form form;
        private FormWindowState windowState;
        private FormBorderStyle borderStyle;
        private Rectangle bounds;
        private Color backColor;

        #endregion

        #region Constructors

        public FullScreenWindow(Form form)
        {
            this.form = form;
        }

        #endregion

        #region Properties

        public bool IsFullScreen { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Remembers the form's state, then shows it borderless and maximized over the screen it
        /// is on, with the given back colour.
        /// </summary>
        public void SetFullScreen(Color backColor)
        {
            if (IsFullScreen)
            {
                return;
            }
            windowState = form.WindowState;
            borderStyle = form.FormBorderStyle;
            bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            this.backColor = form.BackColor;

            form.WindowState = FormWindowState.Normal;
            form.FormBorderStyle = FormBorderStyle.None;
            form.BackColor = backColor;
            // The bounds cover the screen also where no window manager maximizes the window.
            form.Bounds = Screen.FromControl(form).Bounds;
            form.WindowState = FormWindowState.Maximized;
            IsFullScreen = true;
        }

        /// <summary>
        /// Gives the form back its border, colour, bounds and window state.
        /// </summary>
        public void ExitFullScreen()
        {
            if (!IsFullScreen)
            {
                return;
            }
            form.WindowState = FormWindowState.Normal;
            form.FormBorderStyle = borderStyle;
            form.BackColor = backColor;
            form.Bounds = bounds;
            form.WindowState = windowState;
            IsFullScreen = false;
        }

        #endregion
    }
}
