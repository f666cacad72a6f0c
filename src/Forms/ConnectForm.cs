/*
 * Runs the login dialog in one of two ways. Connect validates the port, builds the user's hash,
 * and starts the client service on a worker thread while this UI thread keeps pumping messages.
 * Offline mode picks a repository folder from the local cache directory and starts the service
 * without a server. Both paths create the shared file cache and save the settings only on success.
 * A second click on the connect button cancels a connect that is still running, through the
 * button's Tag and the stopConnecting flag.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Raltanex.MyRepository.Utils.Exceptions;
using Raltanex.MyRepository.Utils;
using MyRepositoryClient.Logic;
using Raltanex.MyRepositoryClient.Properties;
using System.IO;
using System.Security.Cryptography;
using Common.CBO;

namespace MyRepositoryClient.Forms
{
    public partial class ConnectForm : Common.BaseForm
    {
        /// <summary>
        /// Set by EnableControls and read by the wait loop in btnConnect_Click, which aborts the
        /// worker once this is true.
        /// </summary>
        private bool stopConnecting;
        /// <summary>
        /// Holds the identity and password hash that both connect paths pass on; the hash can come
        /// from the saved settings instead of the password box.
        /// </summary>
        UserItem userToLogin = new UserItem();

        public ConnectForm()
        {
            InitializeComponent();
        }

        private void ConnectForm_Load(object sender, EventArgs e)
        {
            try
            {
                Text = Resources.T022;
                btnConnect.Text = Resources.T023;
                btnOfflineMode.Text = Resources.T024;

                // The saved port is added first if the list lacks it; otherwise setting
                // SelectedItem to it would select nothing.
                if (!cbPort.Items.Contains(Settings.Default.TCPPort))
                {
                    cbPort.Items.Add(Settings.Default.TCPPort);
                }
                cbPort.SelectedItem = Settings.Default.TCPPort;
                txbUserName.Text = Settings.Default.DefaultUserName;
                chbSavePass.Checked = !String.IsNullOrEmpty(Settings.Default.DefaultPassword);
                if (chbSavePass.Checked)
                {
                    // Placeholder text, written before the TextChanged handler is attached below,
                    // so passWasChanged stays false and SetUserToLogin keeps the saved hash.
                    mtxbPassword.Text = "----------";
                    byte[] savedPassword = ArrayTools.StringValuesToByteArray(Settings.Default.DefaultPassword);
                    try
                    {
                        this.userToLogin.PasswordAsHash = ProtectedData.Unprotect(savedPassword, null, DataProtectionScope.CurrentUser);
                    }
                    catch (CryptographicException)
                    {
                        // Saved before it was stored encrypted: the next connect saves it encrypted.
                        this.userToLogin.PasswordAsHash = savedPassword;
                    }
                }
            }
            catch
            {
                // On any load failure the user is told, and all settings return to their defaults
                // and are saved, so the next start begins clean.
                MessageBoxUtils.ErrorOk(Resources.T028);
                Settings.Default.Reset();
                Settings.Default.Save();
            }

            // Attached only after the saved values are filled in, so only the user's own typing
            // marks the password as changed.
            mtxbPassword.TextChanged += new EventHandler(mtxbPassword_TextChanged);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // Only validates: a non-number or a value outside 0..65535, such as "70000", shows
                // a warning and stops here.
                ushort.Parse(cbPort.Text);
            }
            catch
            {
                MessageBoxUtils.WarningOk(Resources.T080);
                return;
            }
    
            // Runs before the Tag check, so it also runs on a click that only cancels.
            this.SetUserToLogin();            

            // A non-null Tag means a connect is already waiting in the loop below; this click,
            // reached through DoEvents, cancels it.
            if (btnConnect.Tag != null)
            {
                EnableControls();
                return;
            }

            DisableControls();
            progressBar.Style = ProgressBarStyle.Marquee;
            
            // The arguments follow DoEventsToThreadDelegate's order: host, port, user, cache root.
            ThreadMethodInvoker<object> asyncStart = new ThreadMethodInvoker<object>(new DoEventsToThreadDelegate(BaseClientForm.CurrentClientLogic.StartService), true, mPTServerAdrressTextBox.Text, int.Parse(cbPort.Text), userToLogin, GetLocalDir());

            // Polls every 100 ms and pumps messages, so the cancel click and the rest of the UI
            // still respond.
            while (!asyncStart.IsDone)
            {
                Application.DoEvents();
                if (stopConnecting)
                {
                    asyncStart.Abort();
                    progressBar.Style = ProgressBarStyle.Blocks;
                    return;
                }
                System.Threading.Thread.Sleep(100);
            }
            
            progressBar.Style = ProgressBarStyle.Blocks;

            if (asyncStart.LastError != null)
            {
                EnableControls();

                // A rejected login keeps the dialog open for a retry; any other error is rethrown
                // to the caller.
                if (asyncStart.LastError is AuthenticationException)
                {
                    MessageBoxUtils.InfoOk(Resources.T027);
                    return;
                }
                
                throw asyncStart.LastError;
            }
            
            // The cache is rooted in the directory that the service chose, so it can only be built
            // after a successful start.
            BaseClientForm.CurrentFileCache = new FileCache(BaseClientForm.CurrentClientLogic.CacheDir.FullName, Settings.Default.CacheLevel);

            SaveSettings();

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void SaveSettings()
        {
            Settings.Default.MPTServerAdrress = mPTServerAdrressTextBox.Text; 
            Settings.Default.TCPPort = cbPort.Text;
            Settings.Default.DefaultUserName = txbUserName.Text;
            // The hash is kept only when the box is checked, the password box has text and a hash
            // exists. In any other case the saved value is cleared, so the next load leaves the
            // box unchecked.
            if (chbSavePass.Checked && !String.IsNullOrEmpty(mtxbPassword.Text) && this.userToLogin.PasswordAsHash != null)
            {
                // The hash logs in as the password does, so it is stored encrypted for this user.
                Settings.Default.DefaultPassword = ProtectedData.Protect(userToLogin.PasswordAsHash, null, DataProtectionScope.CurrentUser).ByteArrayToHexaString();
            }
            else
            {
                Settings.Default.DefaultPassword = String.Empty;
            }
            Settings.Default.Save();
        }

        /// <summary>
        /// Returns the form to idle. Setting stopConnecting also makes a running wait loop abort.
        /// </summary>
        private void EnableControls()
        {
            stopConnecting = true;
            btnConnect.Text = Resources.T023;
            btnConnect.Tag = null;
            btnExitApp.Enabled = btnOfflineMode.Enabled = true;
        }

        /// <summary>
        /// Marks a connect as running: the Tag flags it for the next click, and Exit and Offline
        /// stay disabled until it ends.
        /// </summary>
        private void DisableControls()
        {
            btnConnect.Text = Resources.T025;
            btnConnect.Tag = true;
            stopConnecting = false;
            btnExitApp.Enabled = btnOfflineMode.Enabled = false;
        }

        private void SetUserToLogin()
        {
            userToLogin.CreateIdentity(txbUserName.Text);
            // The hash is recomputed only if the user typed in the box or left it empty. Otherwise
            // the hash restored from settings is used.
            if (this.passWasChanged || String.IsNullOrEmpty(mtxbPassword.Text))
            {
                userToLogin.PasswordAsHash = SHA1Managed.Create().ComputeHash(UnicodeEncoding.Unicode.GetBytes(mtxbPassword.Text));
            }
        }

        /// <summary>
        /// If the configured folder name is invalid, falls back to a folder under the user's
        /// documents and saves that choice. The folder is created if it is missing.
        /// </summary>
        private string GetLocalDir()
        {
            string localDir = Settings.Default.LocalCacheFolder;

            if (!FileSystemUtils.IsValidFolderName(localDir))
            {
                localDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "MyRepositoryClientCache" + Path.DirectorySeparatorChar;
                Settings.Default.LocalCacheFolder = localDir;
                Settings.Default.Save();
            }

            if (!Directory.Exists(localDir))
            {
                Directory.CreateDirectory(localDir);
            }
            return localDir;
        }

        private void btnOfflineMode_Click(object sender, EventArgs e)
        {
            BaseClientForm.CurrentClientLogic.StopService();
            BaseClientForm.CurrentFileCache = null;
            this.SetUserToLogin();
            string localDir = this.GetLocalDir();
            uint repositoryId = 0;
            // Where writes repositoryId and Select reads it back. This works because LINQ runs
            // both steps for each folder in turn. Folders "12", "7" and "tmp" give [12, 7].
            uint[] repositoryIds = new DirectoryInfo(localDir).GetDirectories().Where(folder => UInt32.TryParse(folder.Name, out repositoryId)).Select(folder => repositoryId).ToArray();
            if (repositoryIds.Length == 0)
            {                
                MessageBoxUtils.InfoOk(Resources.T078);
                DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            repositoryId = repositoryIds[0];
            if (repositoryIds.Length > 1)
            {
                ListDialog dlg = new ListDialog(Resources.T079, repositoryIds);
                // Cancelling the choice returns with the form still open.
                if (dlg.ShowDialog(this) == DialogResult.Cancel) { return; }
                repositoryId = (uint)dlg.SelectedItem;
            }
            try
            {
                BaseClientForm.CurrentClientLogic.StartService_Offline(this.userToLogin, localDir, repositoryId);
                BaseClientForm.CurrentFileCache = new FileCache(BaseClientForm.CurrentClientLogic.CacheDir.FullName, Settings.Default.CacheLevel);
            }
            catch (AuthenticationException)
            {
                MessageBoxUtils.InfoOk(Resources.T027);
                return;
            }
            catch (UnavailableCacheException ex)
            {
                MessageBoxUtils.InfoOk(ex.Message);
                DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            SaveSettings();
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnExitApp_Click(object sender, EventArgs e)
        {
            if (MessageBoxUtils.InfoOkCancel(Resources.T026) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.Abort;
        }

        private void ConnectForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape only triggers Exit when Exit is enabled, which is not the case while a
            // connect is running.
            if (e.KeyChar == (char)Keys.Escape && btnExitApp.Enabled)
            {
                btnExitApp_Click(this, null);
            }
        }

        private void mtxbPassword_TextChanged(object sender, EventArgs e)
        {
            passWasChanged = true;
        }

        /// <summary>
        /// Never reset here, so after the user's first edit every later SetUserToLogin call
        /// rehashes the typed text.
        /// </summary>
        private bool passWasChanged;

        /// <summary>
        /// Delegado para ser ejecutado en un hilo secundario y que además permita ejecutar el Application.DoEvents()
        /// </summary>        
        public delegate void DoEventsToThreadDelegate(string hostAddress, int serverPort, UserItem userToLogin, string cacheDirRoot);
    }
}
