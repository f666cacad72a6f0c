/*
 * Shows one album member in a dialog, either to pick a file and insert it as a new member of an
 * album or to view and edit an existing member. The constructor chosen sets the mode; the Load
 * handler then builds the member if needed, fills the history and versions grids from the member's
 * history, and loads the current version's preview. Each action button calls CurrentClientLogic,
 * keeps the member it returns in albumMember, closes with DialogResult.OK, and the caller reads
 * the result through UpdatedAlbumMember. Versions are addressed by grid row, with row index plus
 * one taken as the version number.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Raltanex.MyRepository.Utils;
using Raltanex.MyRepositoryClient.Properties;

using Common;
using Common.Enums;
using Common.CBO;
using Common.Controls;

using MyRepositoryNetwork;

using MyRepositoryClient.Controls;

namespace MyRepositoryClient.Forms
{
    /// <summary>
    /// Dialog for inserting or editing one album member; SetControls decides which actions are
    /// enabled from the mode, the connection state and the versions grid.
    /// </summary>
    public class AlbumMemberDetail : BaseClientForm
    {
        /// <summary>
        /// Target album, set only by the insert-mode constructor and read in Load to give the new
        /// member its AlbumId.
        /// </summary>
        private AlbumItem album;
        /// <summary>
        /// Member being shown; null in insert mode until Load creates it, and replaced by the
        /// object each server call returns.
        /// </summary>
        private AlbumMember albumMember;

        /// <summary>
        /// Fixed by the constructor used: true when built from an AlbumItem, false when built from
        /// an existing AlbumMember.
        /// </summary>
        private bool isInsertMode;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbIdentification;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panelAttachement;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Button btnInserAlbumMember;
        private Common.Controls.PreviewPictureBox pictureBoxPreview;
        private System.Windows.Forms.Button btnFileName;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.GroupBox gbHistory;
        private System.Windows.Forms.GroupBox gbVersions;
        private System.Windows.Forms.DataGridView dataGridViewVersions;
        private System.Windows.Forms.DataGridView dataGridViewHistory;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.Button btnActivateSelectedVersion;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpInfo;
        private System.Windows.Forms.TabPage tpCustomProperties;
        private MyRepositoryClient.Controls.CustomPropertiesUserControl customPropertiesUserControl;
        private System.Windows.Forms.Button btnRecord;
        private System.Windows.Forms.Button btnRemoveVoiceComment;
        private System.Windows.Forms.GroupBox gbVoiceComment;
        private MyRepositoryClient.Controls.PlaybackUserControl playbackUserControl;
        private System.Windows.Forms.TextBox fileSizeTextBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Button btnDownloadSelectedVersion;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

        /// <summary>
        /// Returns whatever albumMember holds when the dialog closes, so after an OK result it is
        /// the member returned by the last server call.
        /// </summary>
        public AlbumMember UpdatedAlbumMember
        {
            get { return albumMember; }
        }
       

        /// <summary>
        /// Insert mode: only the album is known here, and the empty member is created later in
        /// Load.
        /// </summary>
        public AlbumMemberDetail(AlbumItem albumItem)
        {
            InitializeComponent();

            album = albumItem;
            isInsertMode = true;

            this.Text = string.Format(Resources.T073, album.Name);
        }

        /// <summary>
        /// Edit mode: fills the read-only name and size boxes from the given member and titles the
        /// form with its album name and member name.
        /// </summary>
        public AlbumMemberDetail(AlbumMember albumMemberItem)
        {
            InitializeComponent();

            albumMember = albumMemberItem;            
            isInsertMode = false;

            this.Text = CurrentClientLogic.GetAlbumName(albumMember.AlbumId) + " -> " + albumMember.Name;
            
            nameTextBox.Text = albumMember.Name;
            fileSizeTextBox.Text = albumMember.FileSize.ToString();
        }

        /// <summary>
        /// Must run after Load has set albumMember and filled the versions grid, since it reads
        /// both.
        /// </summary>
        private void SetControls()
        {
            // Activating a version and recording a voice comment need an existing member and a
            // live connection.
            btnRecord.Enabled = btnActivateSelectedVersion.Enabled = !isInsertMode && CurrentClientLogic.Connected;
            // Download and activate work on the current versions row, so they need one.
            btnDownloadSelectedVersion.Enabled = dataGridViewVersions.Rows.Count > 0;
            btnActivateSelectedVersion.Enabled &= btnDownloadSelectedVersion.Enabled;

            // Playback and removal depend on the member already having a voice comment; removal
            // also needs the connection.
            playbackUserControl.Enabled = albumMember.HasVoiceComment;
            btnRemoveVoiceComment.Enabled = CurrentClientLogic.Connected && albumMember.HasVoiceComment;

            // Only a new member may choose its file; Save stays available in both modes whenever
            // connected.
            btnFileName.Enabled = isInsertMode && CurrentClientLogic.Connected;
            btnInserAlbumMember.Enabled = CurrentClientLogic.Connected;
        }

        /// <summary>
        /// Reloads custom properties first so the properties control is built from the current
        /// list.
        /// </summary>
        private void AlbumMemberDetail_Load(object sender, EventArgs e)
        {
            CurrentClientLogic.ReloadCustomProperties();
            
            if (isInsertMode)
            {
                albumMember = new AlbumMember();
                albumMember.AlbumId = album.Id;
            }
                        
            customPropertiesUserControl.LoadCustomProperties(CurrentClientLogic.CustomProperties, albumMember);

            // Rechargement de l'historique si on est pas en mode insertion
            int i = 0;

            if (albumMember != null && albumMember.History != null)
            {
                foreach (HistoryItem hi in albumMember.History)
                {
                    dataGridViewHistory.Rows.Add();

                    int lastRow = dataGridViewHistory.Rows.GetLastRow(DataGridViewElementStates.Visible);
                    dataGridViewHistory.Rows[lastRow].Cells[0].Value = hi.OperationType.ToString();
                    dataGridViewHistory.Rows[lastRow].Cells[1].Value = hi.VersionNumber.ToString();
                    dataGridViewHistory.Rows[lastRow].Cells[2].Value = UserItem.GetUserItem(CurrentClientLogic.Users, hi.UserId).ToString();
                    dataGridViewHistory.Rows[lastRow].Cells[3].Value = hi.Date;

                    if (hi.OperationType == HistoryOperationTypeEnum.Insert ||
                        hi.OperationType == HistoryOperationTypeEnum.Update ||
                        hi.OperationType == HistoryOperationTypeEnum.RecallLastForUpdate ||
                        hi.OperationType == HistoryOperationTypeEnum.UpdateFromClient ||
                        hi.OperationType == HistoryOperationTypeEnum.InsertZip)
                    {
                        i++;

                        dataGridViewVersions.Rows.Add();

                        lastRow = dataGridViewVersions.Rows.GetLastRow(DataGridViewElementStates.Visible);
                        // The row whose number matches CurrentVersionNumber is ticked, selected,
                        // and made current, and its thumbnail is loaded directly.
                        if (i == albumMember.CurrentVersionNumber)
                        {
                            dataGridViewVersions.Rows[lastRow].Cells[0].Value = true;
                            dataGridViewVersions.Rows[lastRow].Selected = true;
                            // Download and activate read the current row, so it follows the selection.
                            dataGridViewVersions.CurrentCell = dataGridViewVersions.Rows[lastRow].Cells[1];
                            
                            LoadThumb(albumMember.CurrentVersionNumber);
                        }
                        dataGridViewVersions.Rows[lastRow].Cells[1].Value = i;
                        dataGridViewVersions.Rows[lastRow].Cells[2].Value = UserItem.GetUserItem(CurrentClientLogic.Users, hi.UserId).ToString();
                        dataGridViewVersions.Rows[lastRow].Cells[3].Value = hi.Date;
                    }
                }

                // Selects the most recent history entry, which is the last row added.
                if (dataGridViewHistory.Rows.Count > 0)
                {
                    dataGridViewHistory.Rows[dataGridViewHistory.Rows.GetLastRow(DataGridViewElementStates.Visible)].Selected = true;
                }
            }

            // Subscribed only after the grids are filled, so the selection changes made while
            // loading do not trigger an extra thumbnail load.
            dataGridViewVersions.SelectionChanged += new EventHandler(dataGridViewVersions_SelectionChanged);

            SetControls();
        }
        
        /// <summary>
        /// Validates custom properties first and, on failure, switches to their tab before telling
        /// the user; properties are then saved into the member before the mode-specific call.
        /// </summary>
        private void btnInsertAlbumMember_Click(object sender, EventArgs e)
        {
            if (!customPropertiesUserControl.ValidateAll())
            {
                tabControl.SelectedTab = tpCustomProperties;

                MessageBoxUtils.InfoOk(Resources.T040);

                return;
            }
            
            customPropertiesUserControl.SaveCustomProperties();
            
            if (isInsertMode)
            {
                albumMember.Name = nameTextBox.Text;
                if (string.IsNullOrEmpty(albumMember.Name))
                {
                    MessageBoxUtils.InfoOk(Resources.T010);

                    return;
                }

                // The text box holds the full path from the file dialog: the path is kept for the
                // upload while the member's Name keeps only the file name, so folder\cat.jpg is
                // stored as cat.jpg.
                string fileName = albumMember.Name;
                albumMember.Name = Path.GetFileName(albumMember.Name);

                // The progress form is shown before the insert call and passed into it to report
                // upload progress.
                ProgressForm.ShowProgress(this);
				
				ProgressForm.Title = string.Format(Resources.T046, 1, 1);
				
				PluginContainer.InsertingStart();

                albumMember = CurrentClientLogic.InsertAlbumMember(MptCommandsEnum.C023_CreateAlbumMember, albumMember, fileName, null, ProgressForm);

                ProgressForm.StopAndClose();
            }
            else
            {
                // In edit mode only the member's saved properties change; the file is not sent
                // again.
                albumMember = CurrentClientLogic.UpdateAlbumMember(albumMember);
            }

            DialogResult = DialogResult.OK;

            this.Close();
        }
        
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;

            this.Close();
        }
        
        /// <summary>
        /// Preview fallback order: a thumbnail produced by Media, else the image file itself when
        /// it is an image, else an icon from CurrentClientLogic.
        /// </summary>
        private void btnFileName_Click(object sender, EventArgs e)
         {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                nameTextBox.Text = openFileDialog.FileName;

                using (Stream s = Media.GetThumbFromMediaFile(openFileDialog.FileName, false))
                {
                    if (s != null)
                    {
                        // Copying into a new Bitmap lets the preview outlive the stream, which
                        // GDI+ would otherwise need kept open for the Image.
                        pictureBoxPreview.Image = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(s));
                    }
                    else
                    {
                        if (Media.GetMediaType(openFileDialog.FileName) == MediaType.Image)
                        {
                            using (FileStream fs = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read))
                            {
                                pictureBoxPreview.Image = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(fs, false, false));
                            }
                        }
                        else
                        {
                            pictureBoxPreview.Image = CurrentClientLogic.GetNoPictureFileIcon(openFileDialog.FileName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tries the "MiddleThumb" size, then "Thumb", then the NoFile picture; on an exception it
        /// shows BadFormat and rethrows.
        /// </summary>
        private void LoadThumb(short versionNumber)
        {
            try
            {
                pictureBoxPreview.Image = CurrentClientLogic.RetreiveThumb(albumMember, versionNumber, "MiddleThumb");

                if (pictureBoxPreview.Image == null)
                {
                    pictureBoxPreview.Image = CurrentClientLogic.RetreiveThumb(albumMember, versionNumber, "Thumb");
                }

                if (pictureBoxPreview.Image == null)
                {
                    pictureBoxPreview.Image = Resources.NoFile;
                }
            }
            catch (Exception ex)
            {
                pictureBoxPreview.Image = Resources.BadFormat;
                throw ex;
            }
        }
        
        /// <summary>
        /// Row index is zero-based while version numbers start at 1, so row 2 shows version 3.
        /// </summary>
        private void dataGridViewVersions_SelectionChanged(object sender, EventArgs e)
        {
            LoadThumb((short)(dataGridViewVersions.CurrentRow.Index + 1));
        }

        /// <summary>
        /// Picking the version already active only shows a message; any other row needs
        /// confirmation before the server is asked to switch.
        /// </summary>
        private void btnActivateSelectedVersion_Click(object sender, EventArgs e)
        {
            short newActiveVersion = (short)(dataGridViewVersions.CurrentRow.Index + 1);

            if (newActiveVersion == albumMember.CurrentVersionNumber)
            {
                MessageBoxUtils.InfoOk(Resources.T039);

                return;
            }

            if (MessageBoxUtils.QuestionOkCancel(string.Format(Resources.T032, newActiveVersion)) == DialogResult.OK)
            {
                albumMember.CurrentVersionNumber = newActiveVersion;
                albumMember = CurrentClientLogic.UpdateCurrentVersionOfAlbumMember(albumMember);

                this.DialogResult = DialogResult.OK;

                this.Close();
            }
        }

        /// <summary>
        /// Stops any playing voice comment before the form closes.
        /// </summary>
        private void AlbumMemberDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            playbackUserControl.StopPlayback();
        }

        /// <summary>
        /// Fetches the voice comment file only for an existing member that has one, just before the
        /// control plays it.
        /// </summary>
        private void playbackUserControl_PlayClicked(object sender, EventArgs e)
        {
            if (!isInsertMode && albumMember.HasVoiceComment)
            {
                playbackUserControl.FileToPlay = CurrentClientLogic.RetreiveVoiceComment(albumMember, null);
            }
        }
        
        /// <summary>
        /// Ignored in insert mode or while a comment is playing; the recorded file is uploaded only
        /// when the recorder returns OK and the file exists.
        /// </summary>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            if (isInsertMode || playbackUserControl.IsPlaying) return;

            RecordSoundForm frm = null;
            try
            {

                frm = new RecordSoundForm();
                if (frm.ShowDialog() == DialogResult.OK && File.Exists(frm.OutputFileName))
                {
                    albumMember = CurrentClientLogic.AppendVoiceComment(albumMember, frm.OutputFileName, null);

                    // After the new comment is attached, the member's voice comment entry is
                    // removed from CurrentFileCache.
                    CurrentFileCache.RemoveVoiceComment(albumMember);

                    this.DialogResult = DialogResult.OK;

                    this.Close();
                }
            }
            finally
            {
                // CleanFile runs whether or not the upload happened, including when the recorder
                // was cancelled or an exception was thrown.
                if (frm != null)
                {
                    frm.CleanFile();
                }
            }
        }
        
        /// <summary>
        /// Same guards as recording, plus the member must already have a comment; the user must
        /// confirm before removal.
        /// </summary>
        private void btnRemoveVoiceComment_Click(object sender, EventArgs e)
        {
            if (isInsertMode || !albumMember.HasVoiceComment || playbackUserControl.IsPlaying) return;

            if (MessageBoxUtils.InfoOkCancel(Resources.T059) == DialogResult.OK)
            {
                albumMember = CurrentClientLogic.RemoveVoiceComment(albumMember);

                CurrentFileCache.RemoveVoiceComment(albumMember);

                this.DialogResult = DialogResult.OK;

                this.Close();
            }
        }
        
        /// <summary>
        /// The version is read from the current row before the folder dialog opens; the cached file
        /// is then copied into the chosen folder under the member's name, asking before
        /// overwriting.
        /// </summary>
        private void btnDownloadSelectedVersion_Click(object sender, EventArgs e)
         {
            short version = (short)(dataGridViewVersions.CurrentRow.Index + 1);

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                ProgressForm.Title = string.Format(Resources.T048, 1, 1);
                ProgressForm.ShowProgress(this);

                string cachedFileName = CurrentClientLogic.RetreiveAlbumMemberFile(albumMember, version, ProgressForm, false);
                FileSystemUtils.CopyWithOverwriteYesNoQuestion(this, cachedFileName, MainClientForm.CombineWithinFolder(folderBrowserDialog.SelectedPath, albumMember.Name));

                ProgressForm.StopAndClose();
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the preview picture box, before
        /// the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, their layout, the grid columns and styles, and connects every event
        /// handler except the versions SelectionChanged, which Load attaches.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label nameLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlbumMemberDetail));
            System.Windows.Forms.Label fileSizeLabel;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbVoiceComment = new System.Windows.Forms.GroupBox();
            this.playbackUserControl = new MyRepositoryClient.Controls.PlaybackUserControl();
            this.btnRemoveVoiceComment = new System.Windows.Forms.Button();
            this.btnRecord = new System.Windows.Forms.Button();
            this.customPropertiesUserControl = new MyRepositoryClient.Controls.CustomPropertiesUserControl();
            this.gbHistory = new System.Windows.Forms.GroupBox();
            this.dataGridViewHistory = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnInserAlbumMember = new System.Windows.Forms.Button();
            this.panelAttachement = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpInfo = new System.Windows.Forms.TabPage();
            this.gbVersions = new System.Windows.Forms.GroupBox();
            this.btnDownloadSelectedVersion = new System.Windows.Forms.Button();
            this.btnActivateSelectedVersion = new System.Windows.Forms.Button();
            this.dataGridViewVersions = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBoxPreview = new Common.Controls.PreviewPictureBox(this.components);
            this.tpCustomProperties = new System.Windows.Forms.TabPage();
            this.gbIdentification = new System.Windows.Forms.GroupBox();
            this.fileSizeTextBox = new System.Windows.Forms.TextBox();
            this.btnFileName = new System.Windows.Forms.Button();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            nameLabel = new System.Windows.Forms.Label();
            fileSizeLabel = new System.Windows.Forms.Label();
            this.gbVoiceComment.SuspendLayout();
            this.gbHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistory)).BeginInit();
            this.panelAttachement.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpInfo.SuspendLayout();
            this.gbVersions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVersions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.tpCustomProperties.SuspendLayout();
            this.gbIdentification.SuspendLayout();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            resources.ApplyResources(nameLabel, "nameLabel");
            nameLabel.Name = "nameLabel";
            // 
            // fileSizeLabel
            // 
            resources.ApplyResources(fileSizeLabel, "fileSizeLabel");
            fileSizeLabel.Name = "fileSizeLabel";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.close;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gbVoiceComment
            // 
            resources.ApplyResources(this.gbVoiceComment, "gbVoiceComment");
            this.gbVoiceComment.Controls.Add(this.playbackUserControl);
            this.gbVoiceComment.Controls.Add(this.btnRemoveVoiceComment);
            this.gbVoiceComment.Controls.Add(this.btnRecord);
            this.gbVoiceComment.Name = "gbVoiceComment";
            this.gbVoiceComment.TabStop = false;
            // 
            // playbackUserControl
            // 
            resources.ApplyResources(this.playbackUserControl, "playbackUserControl");
            this.playbackUserControl.FileToPlay = null;
            this.playbackUserControl.IsPlaying = false;
            this.playbackUserControl.Name = "playbackUserControl";
            this.playbackUserControl.PlayClicked += new System.EventHandler(this.playbackUserControl_PlayClicked);
            // 
            // btnRemoveVoiceComment
            // 
            resources.ApplyResources(this.btnRemoveVoiceComment, "btnRemoveVoiceComment");
            this.btnRemoveVoiceComment.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.close;
            this.btnRemoveVoiceComment.Name = "btnRemoveVoiceComment";
            this.btnRemoveVoiceComment.UseVisualStyleBackColor = true;
            this.btnRemoveVoiceComment.Click += new System.EventHandler(this.btnRemoveVoiceComment_Click);
            // 
            // btnRecord
            // 
            resources.ApplyResources(this.btnRecord, "btnRecord");
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.UseVisualStyleBackColor = true;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // customPropertiesUserControl
            // 
            resources.ApplyResources(this.customPropertiesUserControl, "customPropertiesUserControl");
            this.customPropertiesUserControl.Name = "customPropertiesUserControl";
            this.customPropertiesUserControl.ShowCheckBoxes = false;
            // 
            // gbHistory
            // 
            resources.ApplyResources(this.gbHistory, "gbHistory");
            this.gbHistory.Controls.Add(this.dataGridViewHistory);
            this.gbHistory.Name = "gbHistory";
            this.gbHistory.TabStop = false;
            // 
            // dataGridViewHistory
            // 
            this.dataGridViewHistory.AllowUserToAddRows = false;
            this.dataGridViewHistory.AllowUserToDeleteRows = false;
            this.dataGridViewHistory.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.PapayaWhip;
            this.dataGridViewHistory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewHistory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewHistory.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Column5,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.dataGridViewHistory.DataBindings.Add(new System.Windows.Forms.Binding("Font", global::Raltanex.MyRepositoryClient.Properties.Settings.Default, "AlbumMembersListFont", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.333333F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewHistory.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewHistory, "dataGridViewHistory");
            this.dataGridViewHistory.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewHistory.Font = global::Raltanex.MyRepositoryClient.Properties.Settings.Default.AlbumMembersListFont;
            this.dataGridViewHistory.MultiSelect = false;
            this.dataGridViewHistory.Name = "dataGridViewHistory";
            this.dataGridViewHistory.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.333333F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewHistory.RowHeadersVisible = false;
            this.dataGridViewHistory.RowTemplate.Height = 24;
            this.dataGridViewHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewHistory.ShowCellErrors = false;
            this.dataGridViewHistory.ShowRowErrors = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnInserAlbumMember
            // 
            resources.ApplyResources(this.btnInserAlbumMember, "btnInserAlbumMember");
            this.btnInserAlbumMember.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.save16;
            this.btnInserAlbumMember.Name = "btnInserAlbumMember";
            this.btnInserAlbumMember.UseVisualStyleBackColor = true;
            this.btnInserAlbumMember.Click += new System.EventHandler(this.btnInsertAlbumMember_Click);
            // 
            // panelAttachement
            // 
            this.panelAttachement.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelAttachement.Controls.Add(this.tabControl);
            resources.ApplyResources(this.panelAttachement, "panelAttachement");
            this.panelAttachement.Name = "panelAttachement";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpInfo);
            this.tabControl.Controls.Add(this.tpCustomProperties);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tpInfo
            // 
            this.tpInfo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tpInfo.Controls.Add(this.gbVersions);
            this.tpInfo.Controls.Add(this.pictureBoxPreview);
            resources.ApplyResources(this.tpInfo, "tpInfo");
            this.tpInfo.Name = "tpInfo";
            this.tpInfo.UseVisualStyleBackColor = true;
            // 
            // gbVersions
            // 
            resources.ApplyResources(this.gbVersions, "gbVersions");
            this.gbVersions.Controls.Add(this.btnDownloadSelectedVersion);
            this.gbVersions.Controls.Add(this.btnActivateSelectedVersion);
            this.gbVersions.Controls.Add(this.dataGridViewVersions);
            this.gbVersions.Name = "gbVersions";
            this.gbVersions.TabStop = false;
            // 
            // btnDownloadSelectedVersion
            // 
            resources.ApplyResources(this.btnDownloadSelectedVersion, "btnDownloadSelectedVersion");
            this.btnDownloadSelectedVersion.Name = "btnDownloadSelectedVersion";
            this.btnDownloadSelectedVersion.UseVisualStyleBackColor = true;
            this.btnDownloadSelectedVersion.Click += new System.EventHandler(this.btnDownloadSelectedVersion_Click);
            // 
            // btnActivateSelectedVersion
            // 
            resources.ApplyResources(this.btnActivateSelectedVersion, "btnActivateSelectedVersion");
            this.btnActivateSelectedVersion.Name = "btnActivateSelectedVersion";
            this.btnActivateSelectedVersion.UseVisualStyleBackColor = true;
            this.btnActivateSelectedVersion.Click += new System.EventHandler(this.btnActivateSelectedVersion_Click);
            // 
            // dataGridViewVersions
            // 
            this.dataGridViewVersions.AllowUserToAddRows = false;
            this.dataGridViewVersions.AllowUserToDeleteRows = false;
            this.dataGridViewVersions.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Lavender;
            this.dataGridViewVersions.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.dataGridViewVersions, "dataGridViewVersions");
            this.dataGridViewVersions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewVersions.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewVersions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewVersions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.dataGridViewVersions.DataBindings.Add(new System.Windows.Forms.Binding("Font", global::Raltanex.MyRepositoryClient.Properties.Settings.Default, "AlbumMembersListFont", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dataGridViewVersions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewVersions.Font = global::Raltanex.MyRepositoryClient.Properties.Settings.Default.AlbumMembersListFont;
            this.dataGridViewVersions.MultiSelect = false;
            this.dataGridViewVersions.Name = "dataGridViewVersions";
            this.dataGridViewVersions.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.333333F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewVersions.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewVersions.RowHeadersVisible = false;
            this.dataGridViewVersions.RowTemplate.Height = 24;
            this.dataGridViewVersions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewVersions.ShowCellErrors = false;
            this.dataGridViewVersions.ShowRowErrors = false;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pictureBoxPreview
            // 
            resources.ApplyResources(this.pictureBoxPreview, "pictureBoxPreview");
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.TabStop = false;
            // 
            // tpCustomProperties
            // 
            this.tpCustomProperties.Controls.Add(this.customPropertiesUserControl);
            resources.ApplyResources(this.tpCustomProperties, "tpCustomProperties");
            this.tpCustomProperties.Name = "tpCustomProperties";
            this.tpCustomProperties.UseVisualStyleBackColor = true;
            // 
            // gbIdentification
            // 
            resources.ApplyResources(this.gbIdentification, "gbIdentification");
            this.gbIdentification.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.gbIdentification.Controls.Add(this.fileSizeTextBox);
            this.gbIdentification.Controls.Add(this.btnFileName);
            this.gbIdentification.Controls.Add(this.nameTextBox);
            this.gbIdentification.Controls.Add(nameLabel);
            this.gbIdentification.Controls.Add(fileSizeLabel);
            this.gbIdentification.Name = "gbIdentification";
            this.gbIdentification.TabStop = false;
            // 
            // fileSizeTextBox
            // 
            resources.ApplyResources(this.fileSizeTextBox, "fileSizeTextBox");
            this.fileSizeTextBox.Name = "fileSizeTextBox";
            this.fileSizeTextBox.ReadOnly = true;
            // 
            // btnFileName
            // 
            resources.ApplyResources(this.btnFileName, "btnFileName");
            this.btnFileName.Name = "btnFileName";
            this.btnFileName.UseVisualStyleBackColor = true;
            this.btnFileName.Click += new System.EventHandler(this.btnFileName_Click);
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.ReadOnly = true;
            // 
            // AlbumMemberDetail
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnClose;
            this.ControlBox = false;
            this.Controls.Add(this.gbVoiceComment);
            this.Controls.Add(this.gbHistory);
            this.Controls.Add(this.btnInserAlbumMember);
            this.Controls.Add(this.panelAttachement);
            this.Controls.Add(this.gbIdentification);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "AlbumMemberDetail";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AlbumMemberDetail_FormClosing);
            this.Load += new System.EventHandler(this.AlbumMemberDetail_Load);
            this.gbVoiceComment.ResumeLayout(false);
            this.gbVoiceComment.PerformLayout();
            this.gbHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHistory)).EndInit();
            this.panelAttachement.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tpInfo.ResumeLayout(false);
            this.gbVersions.ResumeLayout(false);
            this.gbVersions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVersions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.tpCustomProperties.ResumeLayout(false);
            this.gbIdentification.ResumeLayout(false);
            this.gbIdentification.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
