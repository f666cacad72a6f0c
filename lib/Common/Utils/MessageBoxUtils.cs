/*
 * Wraps MessageBox.Show so that every box carries Application.ProductName as its caption, since
 * all public methods go through the private Show. The public methods differ only in their buttons
 * and icon, and the Format variants run string.Format on their arguments before passing the text
 * on. Each returns the DialogResult of the click, so callers can test it for OK or Cancel.
 */
using System.Windows.Forms;

namespace Raltanex.MyRepository.Utils
{
    /// <summary>
    /// Message boxes with the program's caption.
    /// </summary>
    public static class MessageBoxUtils
    {
        /// <summary>
        /// This is the single place where the caption is chosen; no owner window is passed.
        /// </summary>
        private static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, Application.ProductName, buttons, icon);
        }

        public static DialogResult InfoOk(string text)
        {
            return Show(text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// A bad format, such as a placeholder index beyond args, throws FormatException before any
        /// box appears.
        /// </summary>
        public static DialogResult InfoOkFormat(string format, params object[] args)
        {
            return InfoOk(string.Format(format, args));
        }

        public static DialogResult InfoOkCancel(string text)
        {
            return Show(text, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
        }

        public static DialogResult InfoOkCancelFormat(string format, params object[] args)
        {
            return InfoOkCancel(string.Format(format, args));
        }

        public static DialogResult WarningOk(string text)
        {
            return Show(text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult WarningOkCancel(string text)
        {
            return Show(text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }

        public static DialogResult WarningOkCancelFormat(string format, params object[] args)
        {
            return WarningOkCancel(string.Format(format, args));
        }

        public static DialogResult ErrorOk(string text)
        {
            return Show(text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ErrorOkFormat(string format, params object[] args)
        {
            return ErrorOk(string.Format(format, args));
        }

        /// <summary>
        /// Closing the box with Escape returns DialogResult.Cancel.
        /// </summary>
        public static DialogResult QuestionOkCancel(string text)
        {
            return Show(text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }
    }
}
