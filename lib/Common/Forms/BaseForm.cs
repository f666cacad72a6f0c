using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// Base of the forms that do not need the client's shared state, such as the connect dialog.
    /// </summary>
    public class BaseForm : Form
    {
    }
}
