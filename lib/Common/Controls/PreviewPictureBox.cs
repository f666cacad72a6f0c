using System.ComponentModel;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// A picture box for previews: the image is zoomed to fit the box and keeps its aspect ratio.
    /// </summary>
    public class PreviewPictureBox : PictureBox
    {
        public PreviewPictureBox()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        public PreviewPictureBox(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }
}
