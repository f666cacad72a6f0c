using System;
using System.Windows.Forms;

using Common.CBO;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepositoryClient.Properties;

namespace MyRepositoryClient.Forms
{
    /// <summary>
    /// Creates a category or edits one: its name, comment, public flag and the users who hold a
    /// right on it.
    /// </summary>
    public partial class CategoryDetailForm : BaseClientForm
    {
        #region Fields

        private CategoryItem category;

        #endregion

        #region Properties

        /// <summary>
        /// The id the server gave the new category, after OK.
        /// </summary>
        public uint InsertedCategoryId { get; private set; }

        #endregion

        #region Constructors

        public CategoryDetailForm()
        {
            InitializeComponent();
            btnSave.Text = Resources.T096;
            LoadUsers();
        }

        public CategoryDetailForm(CategoryItem category)
        {
            InitializeComponent();
            this.category = category;
            btnSave.Text = Resources.T097;
            txbName.Text = category.Name;
            txbComment.Text = category.Comment;
            chbPublic.Checked = category.IsPublic;
            LoadUsers();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Lists the repository's users, checking those who hold a right on the edited category.
        /// Saving needs the server.
        /// </summary>
        private void LoadUsers()
        {
            foreach (UserItem user in CurrentClientLogic.Users.Values)
            {
                chLbUsers.Items.Add(user, category != null && category.GetUserRight(user.Id) != null);
            }
            btnSave.Enabled = CurrentClientLogic.Connected;
        }

        #endregion

        #region Event Handlers

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txbName.Text.Trim()))
            {
                MessageBoxUtils.WarningOk(Resources.T043);
                return;
            }
            CategoryItem item = new CategoryItem(txbName.Text.Trim());
            item.Comment = txbComment.Text;
            item.IsPublic = chbPublic.Checked;
            foreach (UserItem user in chLbUsers.CheckedItems)
            {
                item.UserRights.Add(new UserRight { UserId = user.Id });
            }
            if (category != null)
            {
                item.Id = category.Id;
                item.DateOfInsertToSystem = category.DateOfInsertToSystem;
                item.TimeStamp = category.TimeStamp;
                CurrentClientLogic.UpdateCategory(item);
            }
            else
            {
                InsertedCategoryId = CurrentClientLogic.InsertCategory(item);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
