// TODO: shell; the full-screen slide show belongs to the image browser issue.
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    public class FullScreenWindow
    {
        public bool IsFullScreen { get; private set; }

        public FullScreenWindow(Form form)
        {
        }

        public void SetFullScreen(Color backColor)
        {
        }

        public void ExitFullScreen()
        {
        }
    }
}
