using System;
using System.IO;
using System.Media;
using System.Threading;
using System.Windows.Forms;

namespace MyRepositoryClient.Controls
{
    /// <summary>
    /// Plays a WAV file with a Play and a Stop button. Play raises PlayClicked first, so the owner
    /// can fetch the file and set FileToPlay, and then plays it on a background thread.
    /// </summary>
    public class PlaybackUserControl : UserControl
    {
        #region Fields

        private SoundPlayer player;
        private Button btnPlay;
        private Button btnStop;

        #endregion

        #region Constructors

        public PlaybackUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised when Play is clicked, before the file is played.
        /// </summary>
        public event EventHandler PlayClicked;

        #endregion

        #region Properties

        /// <summary>
        /// The WAV file that Play plays.
        /// </summary>
        public string FileToPlay { get; set; }

        /// <summary>
        /// True while the file is playing.
        /// </summary>
        public bool IsPlaying { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Stops the file that is playing, if any.
        /// </summary>
        public void StopPlayback()
        {
            if (player != null)
            {
                player.Stop();
            }
            IsPlaying = false;
            SetButtons();
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (IsPlaying)
            {
                return;
            }
            if (PlayClicked != null)
            {
                PlayClicked(this, EventArgs.Empty);
            }
            if (string.IsNullOrEmpty(FileToPlay) || !File.Exists(FileToPlay))
            {
                return;
            }

            player = new SoundPlayer(FileToPlay);
            player.Load();
            IsPlaying = true;
            SetButtons();

            SoundPlayer playing = player;
            Thread thread = new Thread(() =>
            {
                try
                {
                    playing.PlaySync();
                }
                finally
                {
                    // A later Play may have started another player; only the current one ends
                    // the playing state. The control may be closed meanwhile.
                    try
                    {
                        BeginInvoke(new MethodInvoker(() =>
                        {
                            if (player == playing)
                            {
                                IsPlaying = false;
                                SetButtons();
                            }
                        }));
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopPlayback();
        }

        private void SetButtons()
        {
            btnPlay.Enabled = !IsPlaying;
            btnStop.Enabled = IsPlaying;
        }

        private void InitializeComponent()
        {
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(0, 0);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(100, 28);
            this.btnPlay.TabIndex = 0;
            this.btnPlay.Text = "Play";
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(106, 0);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(100, 28);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // PlaybackUserControl
            // 
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.btnStop);
            this.Name = "PlaybackUserControl";
            this.Size = new System.Drawing.Size(210, 30);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
