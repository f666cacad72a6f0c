// TODO: shell; playing a voice comment belongs to the voice comment issue.
using System;
using System.Windows.Forms;

namespace MyRepositoryClient.Controls
{
    public class PlaybackUserControl : UserControl
    {
        public event EventHandler PlayClicked;

        public string FileToPlay { get; set; }
        public bool IsPlaying { get; set; }

        public void StopPlayback()
        {
        }
    }
}
