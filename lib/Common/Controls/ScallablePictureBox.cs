// TODO: shell; zooming, scrolling and the download progress belong to the image browser issue.
using System.ComponentModel;
using System.Windows.Forms;
using Common.Interfaces;

namespace Common.Controls
{
    public class ScallablePictureBox : PictureBox, IProgressable
    {
        public bool Cancel { get; set; }
        public bool Resizing { get; set; }
        public string Title { get; set; }
        public string ProgressInfo { get; set; }

        public ScallablePictureBox(IContainer container)
        {
            container.Add(this);
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        public void InitScalablePictureBox(Form form, Panel container)
        {
        }

        public void ShowPictureScale(float factor)
        {
        }

        public void SetSize()
        {
        }

        public void SetProgress(long done, long total)
        {
        }

        public void StopAndClose()
        {
        }
    }
}
