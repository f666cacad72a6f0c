/*
 * Shows one picture at a time from the album list view it is given, and lets the user step
 * through, zoom, copy, delete, switch between thumbnail and full-size file, or run a full-screen
 * slideshow. The constructor builds amView, the image-only members of the list view, and takes
 * currentAM from the list's first selected item. LoadPicture draws currentAM, and MovePrev,
 * MoveNext, the Home and End keys and the slideshow timer each move currentAM within amView before
 * calling it. isDownloading is true while a full-size file is fetched, and the key, wheel, toggle
 * and timer handlers return early while it is set. Window bounds, state and the full-size toggle
 * are read from Settings on construction and written back on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.CBO;
using Raltanex.MyRepositoryClient.Properties;
using Common;
using Common.Controls;

using ArrayTools = Raltanex.MyRepository.Utils.ArrayTools;
using MessageBoxUtils = Raltanex.MyRepository.Utils.MessageBoxUtils;

namespace MyRepositoryClient.Forms
{
    public class BrowserForm : BaseClientForm
    {
        /// <summary>
        /// One Random kept for the form's lifetime, so each shuffle continues a single sequence
        /// instead of reseeding.
        /// </summary>
        private Random random = new Random();
        private ListView _listOfAlbumMembers;
        private AlbumMember currentAM;
        /// <summary>
        /// Navigation indexes into this list, not into the list view, so non-image members are
        /// never stepped onto.
        /// </summary>
        private List<AlbumMember> amView = new List<AlbumMember>();
        private FullScreenWindow fullScreenWindow;
        /// <summary>
        /// Copied from Settings when a slideshow starts; 1 shuffles amView, and the tick advances
        /// only for 0 or 1.
        /// </summary>
        private int slideShowType;
        private SetSlideShowForm setSlideShowForm = new SetSlideShowForm();
        /// <summary>
        /// True only between the start and end of a full-size file retrieval in LoadPicture.
        /// </summary>
        private bool isDownloading;
        private IContainer components;
        private ScallablePictureBox pictureBox;
        private Panel panel1;
        protected Button btnLeft;
        protected Button btnRight;
        protected Button btnPlay;
        private Timer timerForSlideShow;
        private ToolTip toolTipLeft;
        private ToolStrip toolStrip;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton tsCopy;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsDelete;
        private ToolStripButton tsOriginalFile;
        private Panel panelPictureBox;
        private ToolStripButton tsModifyImage;
        private ToolStripButton tsReloadImage;

        /// <summary>
        /// Owner must be set before this is read; with no owner it returns null and the caller's
        /// member access throws.
        /// </summary>
        public MainClientForm ParentClientForm
        {
            get
            {
                return (MainClientForm)Owner;
            }
        }

        /// <summary>
        /// amView is built before currentAM is picked, and currentAM comes from the selection, so
        /// it can be a non-image member outside amView. IndexOf then gives -1: MoveNext goes to
        /// index 0 when amView has items, and MovePrev does nothing.
        /// </summary>
        public BrowserForm(ListView listOfAlbumMembers)
        {
            InitializeComponent();
            fullScreenWindow = new FullScreenWindow(this);
            _listOfAlbumMembers = listOfAlbumMembers;
            ResetAlbumMembersView(false);
            if (listOfAlbumMembers.SelectedItems.Count != 0)
            {
                currentAM = listOfAlbumMembers.SelectedItems[0].Tag as AlbumMember;
            }
            // Restores the saved bounds, window state and full-size toggle.
            this.Size = Settings.Default.BrowserFormSize;
            this.Location = Settings.Default.BrowserFormLocation;
            this.AutoScroll = false;
            this.WindowState = (FormWindowState)Settings.Default.BrowserFormState;
            this.tsOriginalFile.Checked = Settings.Default.BrowserFormShowOriginal;
            if (this.tsOriginalFile.Checked)
            {
                this.tsOriginalFile.Image = Resources.FullImage;
            }
            else
            {
                this.tsOriginalFile.Image = Resources.ThumPricture;
            }
            this.MouseWheel += new MouseEventHandler(this.BrowserForm_MouseWheel);
            // Subscribed after Checked is restored, so restoring the toggle does not trigger
            // LoadPicture before the picture box is initialised.
            this.tsOriginalFile.CheckedChanged += new EventHandler(this.tsOriginalFile_CheckedChanged);
        }

        private void BrowserForm_Load(object sender, EventArgs e)
        {
            // Must run before the first LoadPicture, which Shown triggers after Load.
            pictureBox.InitScalablePictureBox(this, panelPictureBox);
        }

        private void BrowserForm_Shown(object sender, EventArgs e)
        {
            LoadPicture(false, currentAM);
        }

        private void BrowserForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels a running download and releases the shown image before saving settings.
            if (isDownloading)
            {
                pictureBox.Cancel = true;
            }
            if (pictureBox.Image != null)
            {
                pictureBox.Image.Dispose();
            }
            try
            {
                // A minimized window is first made Normal, so the saved state never reopens
                // minimized and the Normal branch records real bounds.
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                if (WindowState == FormWindowState.Normal)
                {
                    Settings.Default.BrowserFormSize = Size;
                    Settings.Default.BrowserFormLocation = Location;
                }
                Settings.Default.BrowserFormState = (int)WindowState;
                Settings.Default.BrowserFormShowOriginal = tsOriginalFile.Checked;
                // Any failure while saving settings is swallowed so the window still closes.
                Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void BrowserForm_MouseWheel(object sender, MouseEventArgs e)
        {
            if (isDownloading)
            {
                return;
            }
            // One notch up scales by 1.2, one down by 0.83333, about 1/1.2, so 1.2 × 0.83333 ≈
            // 0.99999 and the two nearly cancel.
            if (e.Delta > 0)
            {
                pictureBox.ShowPictureScale(1.2f);
                return;
            }
            pictureBox.ShowPictureScale(0.83333f);
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            MovePrev();
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            MoveNext();
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            StartFullScreen();
        }

        /// <summary>
        /// KeyPreview is on, so this sees keys before the focused control; during a download only
        /// Escape gets through.
        /// </summary>
        private void BrowserForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (isDownloading && e.KeyCode != Keys.Escape)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Left:
                    btnLeft_Click(this, null);
                    return;
                case Keys.Right:
                    btnRight_Click(this, null);
                    return;
                case Keys.Home:
                    // amView is empty when the album shows no pictures; the picture then stays.
                    if (amView.Count != 0)
                    {
                        currentAM = amView.First();
                        LoadPicture(false, currentAM);
                    }
                    return;
                case Keys.End:
                    if (amView.Count != 0)
                    {
                        currentAM = amView.Last();
                        LoadPicture(false, currentAM);
                    }
                    return;
                case Keys.Escape:
                    // Escape during a download cancels it and closes the window rather than
                    // leaving full screen.
                    if (isDownloading)
                    {
                        pictureBox.Cancel = true;
                        isDownloading = false;
                        Close();
                        return;
                    }
                    if (fullScreenWindow.IsFullScreen)
                    {
                        StopFullScreen();
                        return;
                    }
                    Close();
                    return;
                case Keys.F11:
                    StartFullScreen();
                    return;
                case Keys.C:
                    // Only Ctrl+C copies; a plain C is ignored.
                    if (e.Control)
                    {
                        copyToolStripButton_Click(this, null);
                    }
                    return;
                case Keys.F5:
                    tsReloadImage_Click(this, null);
                    return;
                case Keys.Delete:
                    // The key does what the button does, and only while the button is enabled.
                    if (tsDelete.Enabled)
                    {
                        tsDelete_Click(this, null);
                    }
                    return;
            }
        }

        private void tsDelete_Click(object sender, EventArgs e)
        {
            // With nothing selected when the window opened, there is no picture to delete.
            if (currentAM == null || MessageBoxUtils.WarningOkCancel(Resources.T035) != DialogResult.OK)
            {
                return;
            }
            // Removes the member from the client logic, then from the list view, the owner's
            // currentAlbumMembers by Id, and the cached thumbnails and voice comment, then closes
            // instead of moving to another picture.
            BaseClientForm.CurrentClientLogic.RemoveAlbumMember(currentAM);
            foreach (ListViewItem lv in _listOfAlbumMembers.Items)
            {
                if (lv.Tag == currentAM)
                {
                    _listOfAlbumMembers.Items.Remove(lv);
                    break;
                }
            }
            // Relies on Owner being a MainClientForm; the cast in ParentClientForm throws for any
            // other owner.
            if (ParentClientForm.currentAlbumMembers != null)
            {
                ParentClientForm.currentAlbumMembers.Remove(currentAM.Id);
            }
            BaseClientForm.CurrentFileCache.RemoveThumbs(currentAM, null);
            BaseClientForm.CurrentFileCache.RemoveVoiceComment(currentAM);
            ParentClientForm.UpdateLocalCache();
            Close();
        }

        private void tsOriginalFile_CheckedChanged(object sender, EventArgs e)
        {
            // During a download the toggle neither relabels the button nor reloads.
            if (isDownloading)
            {
                return;
            }
            SetControls();
            if (tsOriginalFile.Checked)
            {
                tsOriginalFile.Image = Resources.FullImage;
            }
            else
            {
                tsOriginalFile.Image = Resources.ThumPricture;
            }
            LoadPicture(false, currentAM);
        }

        private void tsReloadImage_Click(object sender, EventArgs e)
        {
            // The only path that bypasses the local cache; navigation and the toggle pass false.
            LoadPicture(true, currentAM);
        }

        private void copyToolStripButton_Click(object sender, EventArgs e)
        {
            // Copies with retention, so the image stays on the clipboard after the application
            // exits. With nothing selected when the window opened, no picture is loaded.
            if (pictureBox.Image != null)
            {
                Clipboard.SetDataObject(pictureBox.Image, true);
            }
        }

        private void timerForSlideShow_Tick(object sender, EventArgs e)
        {
            if (isDownloading)
            {
                return;
            }
            if (slideShowType == 0 || slideShowType == 1)
            {
                // At the last picture the slideshow wraps to the first, so it loops until stopped.
                // If currentAM is not in amView, MoveNext goes to the first picture; when the
                // album shows no pictures, it leaves the picture unchanged.
                if (amView.Count != 0 && currentAM == amView.Last())
                {
                    currentAM = amView.First();
                    LoadPicture(false, currentAM);
                    return;
                }
                MoveNext();
            }
        }

        private void SetControls()
        {
            // Modify and Delete depend on the connection; this runs after SetEnableControls(true)
            // in LoadPicture, so it overrides that blanket enable.
            tsModifyImage.Enabled = tsDelete.Enabled = BaseClientForm.CurrentClientLogic.Connected;
            if (tsOriginalFile.Checked)
            {
                tsOriginalFile.Text = Resources.T036;
                return;
            }
            tsOriginalFile.Text = Resources.T037;
        }

        /// <summary>
        /// Turned off while a picture loads so no action runs against a half-loaded image.
        /// </summary>
        private void SetEnableControls(bool value)
        {
            tsReloadImage.Enabled = value;
            btnPlay.Enabled = value;
            tsDelete.Enabled = value;
            tsModifyImage.Enabled = value;
            tsCopy.Enabled = value;
        }

        /// <summary>
        /// Returns when currentAM is null but loads albumMember; every caller here passes
        /// currentAM. With the full-size toggle on but a non-image member, the thumbnail branch is
        /// taken.
        /// </summary>
        private void LoadPicture(bool dontUseLocalCache, AlbumMember albumMember)
        {
            if (currentAM == null)
            {
                return;
            }
            SetEnableControls(false);
            pictureBox.Size = panelPictureBox.Size;
            // The previous image is disposed before replacing it so its memory is released.
            if (pictureBox.Image != null)
            {
                pictureBox.Image.Dispose();
                pictureBox.Image = null;
            }
            this.Text = albumMember.Name;
            if (tsOriginalFile.Checked && Media.GetMediaType(albumMember.Name) == MediaType.Image)
            {
                // isDownloading is reset in finally, so a failed retrieval does not leave the
                // handlers locked out.
                isDownloading = true;
                string fileName = null;
                try
                {
                    fileName = BaseClientForm.CurrentClientLogic.RetreiveAlbumMemberFile(albumMember, albumMember.CurrentVersionNumber, pictureBox, dontUseLocalCache);
                }
                finally
                {
                    pictureBox.StopAndClose();
                    isDownloading = false;
                }
                // A Bitmap copy is kept so the loaded image can be disposed at once while the copy
                // stays on screen.
                using (Image image = Media.LoadImage(fileName))
                {
                    pictureBox.Image = new Bitmap(image);
                }
            }
            else
            {
                // Tries MiddleThumb first and falls back to Thumb when that returns null.
                pictureBox.Image = BaseClientForm.CurrentClientLogic.RetreiveThumb(albumMember, albumMember.CurrentVersionNumber, "MiddleThumb");
                if (pictureBox.Image == null)
                {
                    pictureBox.Image = BaseClientForm.CurrentClientLogic.RetreiveThumb(albumMember, albumMember.CurrentVersionNumber, "Thumb");
                }
            }
            if (pictureBox.Image == null)
            {
                // Falls back to the NoFile resource whenever neither branch produced an image.
                pictureBox.Image = Resources.NoFile;
            }
            // Sizing runs only after the final image is set.
            pictureBox.SetSize();
            SetEnableControls(true);
            SetControls();
        }

        private void StartFullScreen()
        {
            // A second start while already full screen is ignored.
            if (fullScreenWindow.IsFullScreen)
            {
                return;
            }
            // Unless disabled in Settings, the options dialog is shown first; Cancel returns
            // before anything changes.
            if (!Settings.Default.SetSlideShowFormDisabled && setSlideShowForm.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }
            fullScreenWindow.SetFullScreen(Color.Black);
            toolStrip.Visible = panel1.Visible = false;
            pictureBox.Focus();
            // Timer.Interval is in milliseconds, taken from Settings.
            timerForSlideShow.Interval = Settings.Default.TimeToNextSlide;
            timerForSlideShow.Enabled = true;
            this.slideShowType = Settings.Default.SlideShowType;
            if (this.slideShowType == 1)
            {
                // A shuffled slideshow starts from the first item of the shuffled order, not from
                // the picture that was on screen, unless the album shows no pictures.
                ResetAlbumMembersView(true);
                if (amView.Count != 0)
                {
                    currentAM = amView.First();
                }
            }
            else
            {
                // Other types keep list order and the picture already on screen.
                ResetAlbumMembersView(false);
            }
            LoadPicture(false, currentAM);
        }

        /// <summary>
        /// Rebuilds amView from the list view's current items, keeping only images in list order.
        /// Every item's Tag must be an AlbumMember; otherwise albumMember is null and reading Name
        /// throws.
        /// </summary>
        private void ResetAlbumMembersView(bool shuffle)
        {
            amView.Clear();
            foreach (ListViewItem record in _listOfAlbumMembers.Items)
            {
                AlbumMember albumMember = record.Tag as AlbumMember;
                if (Media.GetMediaType(albumMember.Name) == MediaType.Image)
                {
                    amView.Add(albumMember);
                }
            }
            if (!shuffle)
            {
                return;
            }
            // ArrayTools.Shuffle is applied twice with the same Random.
            amView = ArrayTools.Shuffle(random, ArrayTools.Shuffle(random, amView));
        }

        private void StopFullScreen()
        {
            // Restores list order, so the arrows after a shuffled slideshow follow the list again;
            // currentAM is kept.
            fullScreenWindow.ExitFullScreen();
            toolStrip.Visible = panel1.Visible = true;
            timerForSlideShow.Enabled = false;
            ResetAlbumMembersView(false);
        }

        private void MovePrev()
        {
            // At index 0, or when currentAM is not in amView (IndexOf -1), the picture stays.
            if (amView.IndexOf(currentAM) > 0)
            {
                currentAM = amView[amView.IndexOf(currentAM) - 1];
                LoadPicture(false, currentAM);
            }
            pictureBox.Focus();
        }

        private void MoveNext()
        {
            // No wrap here: with three items and currentAM at index 2, 2 < 2 is false and the
            // picture stays; only the timer wraps.
            if (amView.IndexOf(currentAM) < amView.Count - 1)
            {
                currentAM = amView[amView.IndexOf(currentAM) + 1];
                LoadPicture(false, currentAM);
            }
            pictureBox.Focus();
        }

        /// <summary>
        /// Leaves the current member as the list view's only selection and closes with
        /// DialogResult.Retry for whoever opened the window to act on.
        /// </summary>
        private void tsModifyImage_Click(object sender, EventArgs e)
        {
            _listOfAlbumMembers.SelectedItems.Clear();
            foreach (ListViewItem lv in _listOfAlbumMembers.Items)
            {
                if (lv.Tag == currentAM)
                {
                    lv.Selected = true;
                    break;
                }
            }
            this.DialogResult = DialogResult.Retry;
            Close();
        }

        private void BrowserForm_Resize(object sender, EventArgs e)
        {
            // Only flags the picture box; it does not redraw here.
            pictureBox.Resizing = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                // setSlideShowForm is not in components, so it is disposed here, only when
                // components exists.
                setSlideShowForm.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies localized resources and wires every handler; KeyPreview is
        /// set so BrowserForm_KeyDown receives keys first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BrowserForm));
            this.timerForSlideShow = new Timer(this.components);
            this.toolTipLeft = new ToolTip(this.components);
            this.btnPlay = new Button();
            this.btnRight = new Button();
            this.btnLeft = new Button();
            this.pictureBox = new ScallablePictureBox(this.components);
            this.panel1 = new Panel();
            this.toolStrip = new ToolStrip();
            this.toolStripSeparator = new ToolStripSeparator();
            this.tsCopy = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsModifyImage = new ToolStripButton();
            this.tsDelete = new ToolStripButton();
            this.tsOriginalFile = new ToolStripButton();
            this.tsReloadImage = new ToolStripButton();
            this.panelPictureBox = new Panel();
            ((ISupportInitialize)this.pictureBox).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panelPictureBox.SuspendLayout();
            base.SuspendLayout();
            this.timerForSlideShow.Tick += new EventHandler(this.timerForSlideShow_Tick);
            resources.ApplyResources(this.btnPlay, "btnPlay");
            this.btnPlay.CausesValidation = false;
            this.btnPlay.FlatAppearance.BorderSize = 0;
            this.btnPlay.Image = Resources.play;
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.TabStop = false;
            this.toolTipLeft.SetToolTip(this.btnPlay, resources.GetString("btnPlay.ToolTip"));
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new EventHandler(this.btnPlay_Click);
            resources.ApplyResources(this.btnRight, "btnRight");
            this.btnRight.CausesValidation = false;
            this.btnRight.FlatAppearance.BorderSize = 0;
            this.btnRight.Name = "btnRight";
            this.btnRight.TabStop = false;
            this.toolTipLeft.SetToolTip(this.btnRight, resources.GetString("btnRight.ToolTip"));
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new EventHandler(this.btnRight_Click);
            resources.ApplyResources(this.btnLeft, "btnLeft");
            this.btnLeft.CausesValidation = false;
            this.btnLeft.FlatAppearance.BorderSize = 0;
            this.btnLeft.Image = Resources.Left;
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.TabStop = false;
            this.toolTipLeft.SetToolTip(this.btnLeft, resources.GetString("btnLeft.ToolTip"));
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new EventHandler(this.btnLeft_Click);
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Cancel = false;
            this.pictureBox.Cursor = Cursors.Hand;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.ProgressInfo = null;
            this.pictureBox.TabStop = false;
            this.pictureBox.Title = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnPlay);
            this.panel1.Controls.Add(this.btnRight);
            this.panel1.Controls.Add(this.btnLeft);
            this.panel1.Name = "panel1";
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.toolStripSeparator, this.tsCopy, this.toolStripSeparator1, this.tsModifyImage, this.tsDelete, this.tsOriginalFile, this.tsReloadImage });
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            this.tsCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsCopy, "tsCopy");
            this.tsCopy.Name = "tsCopy";
            this.tsCopy.Click += new EventHandler(this.copyToolStripButton_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.tsModifyImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsModifyImage.Image = Resources.Modify;
            resources.ApplyResources(this.tsModifyImage, "tsModifyImage");
            this.tsModifyImage.Name = "tsModifyImage";
            this.tsModifyImage.Click += new EventHandler(this.tsModifyImage_Click);
            this.tsDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsDelete.Image = Resources.Delete24;
            resources.ApplyResources(this.tsDelete, "tsDelete");
            this.tsDelete.Name = "tsDelete";
            this.tsDelete.Click += new EventHandler(this.tsDelete_Click);
            this.tsOriginalFile.Alignment = ToolStripItemAlignment.Right;
            this.tsOriginalFile.CheckOnClick = true;
            resources.ApplyResources(this.tsOriginalFile, "tsOriginalFile");
            this.tsOriginalFile.Name = "tsOriginalFile";
            this.tsReloadImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsReloadImage.Image = Resources.Refresh;
            resources.ApplyResources(this.tsReloadImage, "tsReloadImage");
            this.tsReloadImage.Name = "tsReloadImage";
            this.tsReloadImage.Click += new EventHandler(this.tsReloadImage_Click);
            this.panelPictureBox.Controls.Add(this.pictureBox);
            resources.ApplyResources(this.panelPictureBox, "panelPictureBox");
            this.panelPictureBox.Name = "panelPictureBox";
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.panelPictureBox);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.toolStrip);
            this.DoubleBuffered = true;
            base.KeyPreview = true;
            base.Name = "BrowserForm";
            this.FormClosing += new FormClosingEventHandler(this.BrowserForm_FormClosing);
            base.Load += new EventHandler(this.BrowserForm_Load);
            base.Shown += new EventHandler(this.BrowserForm_Shown);
            base.KeyDown += new KeyEventHandler(this.BrowserForm_KeyDown);
            this.Resize += new EventHandler(this.BrowserForm_Resize);
            ((ISupportInitialize)this.pictureBox).EndInit();
            this.panel1.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelPictureBox.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
