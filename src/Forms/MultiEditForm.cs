/*
 * Lets the user edit custom properties on several selected files at once. The properties control
 * is loaded with the known custom properties over a new AlbumMember rather than any selected
 * file's values. On OK, once the control validates, its checked values are written into the member
 * held in each selected item's Tag. All the members are then sent in one UpdateAlbumMembers call,
 * and each returned member replaces the old one in the item Tags and, when present, in the shared
 * albumMembers dictionary keyed by id.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

using Common.CBO;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepositoryClient.Properties;

namespace MyRepositoryClient.Forms
{
    /// <summary>
    /// Sets the checked custom properties to the same values on all the selected members; an
    /// empty checked value removes the property from them.
    /// </summary>
    public partial class MultiEditForm : BaseClientForm
    {
        #region Fields

        /// <summary>
        /// Every item's Tag must hold an AlbumMember, or the casts in btnOk_Click throw.
        /// </summary>
        private readonly ListView.SelectedListViewItemCollection selectedItems;
        private readonly OrderedDictionary albumMembers;

        #endregion

        #region Constructors

        /// <summary>
        /// The items carry their members in their Tags; albumMembers, the main window's current
        /// members keyed by id, gets the updated members (it may be null).
        /// </summary>
        public MultiEditForm(ListView.SelectedListViewItemCollection selectedItems, OrderedDictionary albumMembers)
        {
            InitializeComponent();

            this.selectedItems = selectedItems;
            this.albumMembers = albumMembers;
        }

        #endregion

        #region Event Handlers

        private void MultiEditForm_Load(object sender, EventArgs e)
        {
            lblInfo.Text = string.Format("Check the properties to set on the {0} selected file(s); an empty value removes the property.", selectedItems.Count);
            customPropertiesUserControl.LoadCustomProperties(CurrentClientLogic.CustomProperties, new AlbumMember());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!customPropertiesUserControl.ValidateAll())
            {
                // The form stays open so the user can correct the value.
                MessageBoxUtils.InfoOk(Resources.T040);

                return;
            }

            List<AlbumMember> members = new List<AlbumMember>();
            foreach (ListViewItem item in selectedItems)
            {
                AlbumMember albumMember = (AlbumMember)item.Tag;
                customPropertiesUserControl.SaveCustomProperties(albumMember);
                members.Add(albumMember);
            }

            List<AlbumMember> updatedMembers = CurrentClientLogic.UpdateAlbumMembers(members);

            foreach (AlbumMember updated in updatedMembers)
            {
                // OrderedDictionary's indexer would append a missing key, so the Contains check
                // only replaces members the dictionary already has and keeps its order.
                if (albumMembers != null && albumMembers.Contains(updated.Id))
                {
                    albumMembers[updated.Id] = updated;
                }
                // Every selected item with a matching id gets the returned member, so the work
                // grows as selected items times returned members.
                foreach (ListViewItem item in selectedItems)
                {
                    if (((AlbumMember)item.Tag).Id == updated.Id)
                    {
                        item.Tag = updated;
                    }
                }
            }

            // OK has no DialogResult of its own, so it is set here; a member the server does not
            // return keeps its edited Tag.
            DialogResult = DialogResult.OK;

            Close();
        }

        #endregion
    }
}
