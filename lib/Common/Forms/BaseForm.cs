using System;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// Base of the forms that do not need the client's shared state, such as the connect dialog,
    /// and of the client's own forms.
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// Under Mono the message loop pre-processes a key (Enter pressing the default button)
        /// outside its handler of exceptions, so an error in the click the key made would end the
        /// dialog or the program. It is handed to the program's handler, as a mouse click's is.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            try
            {
                return base.ProcessDialogKey(keyData);
            }
            catch (Exception ex)
            {
                Application.OnThreadException(ex);
                return true;
            }
        }
    }
}
