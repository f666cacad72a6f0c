using System;
using System.IO;
using System.Windows.Forms;

using MyRepositoryClient.Sound;

namespace MyRepositoryClient.Forms
{
    /// <summary>
    /// Records a voice comment into a temporary WAV file: Record starts, Stop ends, OK keeps the
    /// recording in OutputFileName. The caller removes the file with CleanFile.
    /// </summary>
    public partial class RecordSoundForm : BaseClientForm
    {
        #region Fields

        private readonly SoundCapture capture = new SoundCapture();

        #endregion

        #region Constructors

        public RecordSoundForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The recorded file, or null before a recording is stopped.
        /// </summary>
        public string OutputFileName { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Deletes the recorded file.
        /// </summary>
        public void CleanFile()
        {
            if (OutputFileName != null && File.Exists(OutputFileName))
            {
                File.Delete(OutputFileName);
            }
        }

        #endregion

        #region Event Handlers

        private void btnRecord_Click(object sender, EventArgs e)
        {
            CleanFile();
            OutputFileName = null;
            capture.Start();
            timer.Start();
            SetControls();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopRecording();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            lblTime.Text = capture.Elapsed.ToString(@"mm\:ss");
        }

        private void RecordSoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopRecording();
        }

        private void StopRecording()
        {
            if (!capture.IsRecording)
            {
                return;
            }
            timer.Stop();
            OutputFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wav");
            capture.Stop(OutputFileName);
            lblTime.Text = capture.Elapsed.ToString(@"mm\:ss");
            SetControls();
        }

        private void SetControls()
        {
            btnRecord.Enabled = !capture.IsRecording;
            btnStop.Enabled = capture.IsRecording;
            btnOk.Enabled = !capture.IsRecording && OutputFileName != null;
        }

        #endregion
    }
}
