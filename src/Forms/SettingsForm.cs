using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Raltanex.MyRepositoryClient.Properties;

namespace MyRepositoryClient.Forms
{
    /// <summary>
    /// Edits the user settings: the server defaults of the connect dialog, the local cache, the
    /// fonts and colours of the main window and the automatic update check. OK saves them; the
    /// main window follows fonts and colours at once through its bindings. The cache folder and
    /// level are used from the next connection on.
    /// </summary>
    public partial class SettingsForm : BaseClientForm
    {
        #region Constructors

        public SettingsForm()
        {
            InitializeComponent();
            Text = Application.ProductName;

            txbServerAddress.Text = Settings.Default.MPTServerAdrress;
            txbPort.Text = Settings.Default.TCPPort;
            txbUserName.Text = Settings.Default.DefaultUserName;
            nudConnectionTimeout.Value = Settings.Default.ConnectionTimeout;
            txbCacheFolder.Text = Settings.Default.LocalCacheFolder;
            nudCacheLevel.Value = Settings.Default.CacheLevel;
            nudMaxSearchResults.Value = Settings.Default.MaxSearchResultsInOfflineMode;
            btnClearCache.Enabled = CurrentFileCache != null;
            ShowFont(btnTreeViewFont, Settings.Default.TreeViewFont);
            ShowFont(btnListFont, Settings.Default.AlbumMembersListFont);
            ShowFont(btnMainWindowFont, Settings.Default.MainWindowFont);
            btnTreeViewBackColor.BackColor = Settings.Default.TreeViewBackColor;
            btnListViewBackColor.BackColor = Settings.Default.ListViewBackColor;
            chbAutoCheckUpdate.Checked = Settings.Default.AutoCheckUpdate;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Keeps the chosen font in the button's Tag and names it on the button.
        /// </summary>
        private static void ShowFont(Button button, Font font)
        {
            button.Tag = font;
            button.Text = string.Format("{0}, {1}pt", font.Name, font.SizeInPoints);
        }

        #endregion

        #region Event Handlers

        private void btnFont_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            fontDialog.Font = (Font)button.Tag;
            if (fontDialog.ShowDialog(this) == DialogResult.OK)
            {
                ShowFont(button, fontDialog.Font);
            }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            colorDialog.Color = button.BackColor;
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                button.BackColor = colorDialog.Color;
            }
        }

        private void btnCacheFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = txbCacheFolder.Text;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The repository's folder name is appended to this path without a separator.
                txbCacheFolder.Text = folderBrowserDialog.SelectedPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            }
        }

        private void btnClearCache_Click(object sender, EventArgs e)
        {
            CurrentFileCache.ClearCache();
            // Setting the root again makes the repository's cache and temporary folders anew.
            CurrentClientLogic.CacheDirRoot = CurrentClientLogic.CacheDirRoot;
            btnClearCache.Enabled = false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Settings.Default.MPTServerAdrress = txbServerAddress.Text;
            Settings.Default.TCPPort = txbPort.Text;
            Settings.Default.DefaultUserName = txbUserName.Text;
            Settings.Default.ConnectionTimeout = (int)nudConnectionTimeout.Value;
            Settings.Default.LocalCacheFolder = txbCacheFolder.Text;
            Settings.Default.CacheLevel = (byte)nudCacheLevel.Value;
            Settings.Default.MaxSearchResultsInOfflineMode = nudMaxSearchResults.Value;
            Settings.Default.TreeViewFont = (Font)btnTreeViewFont.Tag;
            Settings.Default.AlbumMembersListFont = (Font)btnListFont.Tag;
            Settings.Default.MainWindowFont = (Font)btnMainWindowFont.Tag;
            Settings.Default.TreeViewBackColor = btnTreeViewBackColor.BackColor;
            Settings.Default.ListViewBackColor = btnListViewBackColor.BackColor;
            Settings.Default.AutoCheckUpdate = chbAutoCheckUpdate.Checked;
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
