using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Common.CBO;
using Raltanex.MyRepository.Utils;

namespace MyRepositoryClient.Forms
{
    /// <summary>
    /// Edits a user's full name and, when asked, sets a new password typed twice.
    /// </summary>
    public partial class UserDetail : BaseClientForm
    {
        #region Constructors

        /// <param name="user">The user to edit; it is changed only when the dialog ends with OK.</param>
        /// <param name="changePassword">Whether the new password fields start ticked.</param>
        public UserDetail(UserItem user, bool changePassword)
        {
            InitializeComponent();
            Text = Application.ProductName;
            UserItem = user;
            txbUserName.Text = user.Identity.Name;
            txbFullName.Text = user.FullName;
            chbChangePassword.Checked = changePassword;
            chbChangePassword_CheckedChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The edited user, with the new password's hash when ChangePassword is set.
        /// </summary>
        public UserItem UserItem { get; private set; }

        /// <summary>
        /// Whether the server is to store the new password.
        /// </summary>
        public bool ChangePassword { get; private set; }

        #endregion

        #region Event Handlers

        private void chbChangePassword_CheckedChanged(object sender, EventArgs e)
        {
            txbPassword.Enabled = txbPasswordAgain.Enabled = chbChangePassword.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (chbChangePassword.Checked && txbPassword.Text != txbPasswordAgain.Text)
            {
                MessageBoxUtils.WarningOk("The two passwords differ.");
                return;
            }
            UserItem.FullName = txbFullName.Text;
            ChangePassword = chbChangePassword.Checked;
            if (ChangePassword)
            {
                // The same hash as the connect dialog sends on login.
                UserItem.PasswordAsHash = SHA1Managed.Create().ComputeHash(UnicodeEncoding.Unicode.GetBytes(txbPassword.Text));
            }
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
