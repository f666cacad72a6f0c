/*
 * Finds plugin classes in the DLLs of a folder and adds a toolbar button for each one to the main
 * form. The instances are kept in a static list used by the click handler and the insert hooks. A
 * button click wraps the list view's members into Document objects, once for all items and once
 * for the selected ones, and hands both lists to the plugin stored in the button's Tag.
 * DoBeforeInsert runs every plugin over one document before an insert and stops at the first error
 * message, and InsertingStart notifies each plugin.
 */
using Raltanex.Common.CBO;
using Raltanex.Common.Types;
using Raltanex.MyRepository.Utils.Exceptions;
using MyRepositoryClient.Forms;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MyRepositoryClient.Logic
{
    public class PluginContainer
    {
        /// <summary>
        /// Provides the toolbar the buttons are added to and the list view read on each click.
        /// </summary>
        private MainClientForm mainClientForm;

        /// <summary>
        /// Static, so every instance shares one list, and each new container replaces it.
        /// </summary>
        public static List<ClientPlugin> ClientPlugins { get; private set; }

        /// <summary>
        /// Every concrete exported type assignable to ClientPlugin is created through its
        /// parameterless constructor. A DLL that fails to load, or a type that throws while being
        /// created, is skipped silently. Because the try covers the whole file, plugins already
        /// added from that DLL stay.
        /// </summary>
        public PluginContainer(String pluginsFolder, MainClientForm mainClientForm)
        {
            ClientPlugins = new List<ClientPlugin>();

            this.mainClientForm = mainClientForm;
            if (Directory.Exists(pluginsFolder))
            {
                foreach (String dllPath in Directory.GetFiles(pluginsFolder, "*.dll"))
                {
                    try
                    {
                        Assembly asm = Assembly.LoadFrom(dllPath);
                        foreach (Type type in asm.GetExportedTypes())
                        {
                            if (typeof(ClientPlugin).IsAssignableFrom(type) && !type.IsAbstract)
                            {
                                ClientPlugin cp = (ClientPlugin)Activator.CreateInstance(type);
                                ToolStripButton tsBtn = new ToolStripButton(type.Name, cp.ButtonIcon);
                                tsBtn.ToolTipText = cp.ToolTipText;
                                tsBtn.Tag = cp;
                                tsBtn.Click += new EventHandler(tsBtn_Click);
                                // Only the icon is shown; the type name passed as the button text
                                // is kept on the item but not displayed.
                                tsBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
                                mainClientForm.tsPlugins.Items.Add(tsBtn);

                                ClientPlugins.Add(cp);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Builds two lists in list view order: every item, and the selected items, each Tag cast
        /// to AlbumMember. Each member becomes a Document with no file path, its album and category
        /// names looked up by id, and the current ClientLogic.
        /// </summary>
        private void tsBtn_Click(object sender, EventArgs e)
        {
            List<Common.CBO.AlbumMember> albumMembers =
                (from ListViewItem item
                   in mainClientForm.listViewAlbumMembers.Items
                 select (Common.CBO.AlbumMember)item.Tag).ToList();

            //prekopirovanie vybranych clenov do noveho listu
            List<Common.CBO.AlbumMember> selectedMembers =
                (from ListViewItem item
                   in mainClientForm.listViewAlbumMembers.SelectedItems
                 select (Common.CBO.AlbumMember)item.Tag).ToList();

            List<Document> documents = (from Common.CBO.AlbumMember albumMember in albumMembers select new Document(
                BaseClientForm.CurrentClientLogic.LoggedUser,
                albumMember,
                null,
                BaseClientForm.CurrentClientLogic.GetAlbumById(albumMember.AlbumId).Name,
                BaseClientForm.CurrentClientLogic.GetCategoryById(BaseClientForm.CurrentClientLogic.GetAlbumById(albumMember.AlbumId).CategoryId).Name,
                Common.CBO.AlbumMember.WrapCustomProp(albumMember, BaseClientForm.CurrentClientLogic.CustomProperties), BaseClientForm.CurrentClientLogic)).ToList();
            List<Document> selectedDocuments = (from Common.CBO.AlbumMember selectedAlbumMember in selectedMembers select new Document(
                BaseClientForm.CurrentClientLogic.LoggedUser,
                selectedAlbumMember,
                null,
                BaseClientForm.CurrentClientLogic.GetAlbumById(selectedAlbumMember.AlbumId).Name,
                BaseClientForm.CurrentClientLogic.GetCategoryById(BaseClientForm.CurrentClientLogic.GetAlbumById(selectedAlbumMember.AlbumId).CategoryId).Name,
                Common.CBO.AlbumMember.WrapCustomProp(selectedAlbumMember, BaseClientForm.CurrentClientLogic.CustomProperties), BaseClientForm.CurrentClientLogic)).ToList();

            ((ClientPlugin)((ToolStripButton)sender).Tag).OnUserClick(documents, selectedDocuments);
        }

        /// <summary>
        /// Runs before an insert. Returns without calling any plugin when none are loaded or when
        /// the member's album or category cannot be found.
        /// </summary>
        public void DoBeforeInsert(Common.CBO.UserItem user, bool isInsertingNewVersion, Common.CBO.AlbumMember albumMember, string filePath, List<string> fullTextKeys)
        {
            //ak je plugin uplne prazdny tak mozem hned vyskocit
            if (ClientPlugins == null || ClientPlugins.Count == 0)
                return;

            Common.CBO.AlbumItem albumItem = BaseClientForm.CurrentClientLogic.GetAlbumById(albumMember.AlbumId);
            //pokial sa nemoze najst album tak vyskocim
            if (albumItem == null)
                return;

            Common.CBO.CategoryItem categoryItem = BaseClientForm.CurrentClientLogic.GetCategoryById(albumItem.CategoryId);
            //pokial sa nemoze najst category tak vyskocim
            if (categoryItem == null)
                return;

            // Unlike the click handler, this document gets the path of the file being inserted and
            // no ClientLogic.
            Document document = new Document(user, albumMember, filePath, albumItem.Name, categoryItem.Name, Common.CBO.AlbumMember.WrapCustomProp(albumMember, BaseClientForm.CurrentClientLogic.CustomProperties), null);
            // Shared by ref across the plugins. Because any non-empty value throws at once, each
            // plugin starts with it null or empty.
            string errorMessage = null;
            foreach (ClientPlugin cp in ClientPlugins)
            {
                cp.BeforeInsert(isInsertingNewVersion, document, fullTextKeys, ref errorMessage);
                // The first plugin that sets a message stops the loop: later plugins do not run
                // and the unwrap below is skipped.
                if (!string.IsNullOrEmpty(errorMessage))
                    throw new NoticeException(errorMessage);
            }

            // The member and the document reach UnwrapCustomProp only after every plugin has run
            // without setting an error message.
            Common.CBO.AlbumMember.UnwrapCustomProp(albumMember, document);
        }

        /// <summary>
        /// Calls each plugin in load order. It relies on the constructor having run so that
        /// ClientPlugins is set.
        /// </summary>
        public void InsertingStart()
        {
            foreach (ClientPlugin cp in ClientPlugins)
                cp.InsertingStart();
        }
    }
}
