/*
 * Lets the user name and comment an album in a given category, new or existing, and saves it to
 * the server through the shared client logic. The two-argument constructor chains to the
 * one-argument one, then changes the button text and fills in the album's fields. On save, an edit
 * carries over the old id, insert date and timestamp and calls UpdateAlbum; a new album is
 * inserted instead.
 */
using System;
using System.Windows.Forms;

using Common.CBO;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepositoryClient.Properties;

namespace MyRepositoryClient.Forms
{
    /// <summary>
    /// Creates an album in a category or edits one: its name and comment.
    /// </summary>
    public partial class AlbumDetailForm : BaseClientForm
    {
        #region Fields

        private CategoryItem category;
        /// <summary>
        /// Null when creating; a non-null value makes save update rather than insert.
        /// </summary>
        private AlbumItem album;

        #endregion

        #region Properties

        /// <summary>
        /// The id the server gave the new album, after OK.
        /// </summary>
        public uint InsertedAlbumId { get; private set; }

        #endregion

        #region Constructors

        public AlbumDetailForm(CategoryItem category)
        {
            InitializeComponent();
            this.category = category;
            lblCategoryName.Text = category.Name;
            btnSave.Text = Resources.T096;
            // Saving needs the server.
            btnSave.Enabled = CurrentClientLogic.Connected;
        }

        public AlbumDetailForm(CategoryItem category, AlbumItem album)
            : this(category)
        {
            this.album = album;
            btnSave.Text = Resources.T097;
            txbName.Text = album.Name;
            txbComment.Text = album.Comment;
        }

        #endregion

        #region Event Handlers

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A name of only spaces, such as "   ", trims to empty and is refused. The comment is
            // never trimmed.
            if (string.IsNullOrEmpty(txbName.Text.Trim()))
            {
                MessageBoxUtils.WarningOk(Resources.T043);
                return;
            }
            AlbumItem item = new AlbumItem(txbName.Text.Trim());
            item.Comment = txbComment.Text;
            item.CategoryId = category.Id;
            if (album != null)
            {
                item.Id = album.Id;
                item.DateOfInsertToSystem = album.DateOfInsertToSystem;
                item.TimeStamp = album.TimeStamp;
                CurrentClientLogic.UpdateAlbum(item);
            }
            else
            {
                InsertedAlbumId = CurrentClientLogic.InsertAlbum(item);
            }
            // After an edit, InsertedAlbumId stays 0, because only the insert branch sets it.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
