/*
 * Drives the category and album dialogs, the main window's tree and activity panel, and the
 * progress window. Most tests use one ClientLogic from a Session that the test itself disposes.
 * Forms read BaseClientForm.CurrentClientLogic, so tests that build forms assign it first, and
 * TreeTexts reassigns it to show the tree as a given user sees it. Fields are filled through
 * Session.Field and Save presses a dialog's save button. Reload calls then refresh the logic's
 * lists before the results are read back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.CBO;
using MyRepositoryClient.Controls;
using MyRepositoryClient.Forms;
using MyRepositoryClient.Logic;
using MyRepositoryNetwork;
using Raltanex.Common.Controls;
using Raltanex.MyRepository.Utils.Exceptions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Categories and albums. The forms share BaseClientForm.CurrentClientLogic: one collection.
    /// </summary>
    [Collection("BaseClientForm")]
    public class CategoryAlbumTests
    {
        /// <summary>
        /// The name is set before Show and the click comes after it, so the form is displayed when
        /// it saves.
        /// </summary>
        private static void Save(Form form, string name)
        {
            Session.Field<TextBox>(form, "txbName").Text = name;
            form.Show();
            Session.Field<Button>(form, "btnSave").PerformClick();
        }

        private static AlbumItem Album(ClientLogic logic, string name, uint categoryId)
        {
            // The category is set before the insert, and the returned id is stored on the item so
            // later updates address it.
            AlbumItem album = new AlbumItem(name) { CategoryId = categoryId };
            album.Id = logic.InsertAlbum(album);
            return album;
        }

        [Fact]
        public void CategoryDialogCreatesAndEditsACategoryWithRights()
        {
            using (Session session = new Session())
            {
                // The account at Users[1] is the one given a right to the non-public category.
                ClientLogic logic = BaseClientForm.CurrentClientLogic = session.Connect();
                UserItem bob = (UserItem)logic.Users[1];
                CategoryDetailForm create = new CategoryDetailForm();
                // Unticking public saves the category as non-public, which is checked below.
                Session.Field<CheckBox>(create, "chbPublic").Checked = false;
                CheckedListBox users = Session.Field<CheckedListBox>(create, "chLbUsers");
                // Items holds user objects, so IndexOf finds that account's box.
                users.SetItemChecked(users.Items.IndexOf(bob), true);
                Save(create, "Family");
                // The category list is reloaded so the lookup sees the dialog's insert.
                logic.ReloadCategories();
                CategoryItem category = logic.GetCategoryById(create.InsertedCategoryId);
                Assert.False(category.IsPublic);
                Assert.Equal(new[] { bob.Id }, category.UserRights.Select(r => r.UserId));

                // An edit dialog pre-checks the users that hold rights; unchecking the only one
                // must clear the rights on save.
                CategoryDetailForm edit = new CategoryDetailForm(category);
                users = Session.Field<CheckedListBox>(edit, "chLbUsers");
                Assert.Equal(new object[] { bob }, users.CheckedItems.Cast<object>());
                users.SetItemChecked(users.Items.IndexOf(bob), false);
                Save(edit, "Relatives");
                logic.ReloadCategories();
                Assert.Equal("Relatives", logic.GetCategoryById(category.Id).Name);
                Assert.Empty(logic.GetCategoryById(category.Id).UserRights);
            }
        }

        [Fact]
        public void AlbumDialogCreatesAnAlbumInItsCategoryAndEditsIt()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = BaseClientForm.CurrentClientLogic = session.Connect();
                CategoryItem category = new CategoryItem("Trips");
                category.Id = logic.InsertCategory(category);
                // Given only a category, the dialog creates an album in it.
                AlbumDetailForm create = new AlbumDetailForm(category);
                Save(create, "Alps");
                logic.ReloadAlbums();
                AlbumItem album = logic.GetAlbumById(create.InsertedAlbumId);
                Assert.Equal(category.Id, album.CategoryId);

                // Given an album as well, the same dialog edits that album.
                AlbumDetailForm edit = new AlbumDetailForm(category, album);
                Session.Field<TextBox>(edit, "txbComment").Text = "Summer";
                Save(edit, "Dolomites");
                logic.ReloadAlbums();
                album = logic.GetAlbumById(album.Id);
                // Name and comment are compared together: the rename to Dolomites plus the comment
                // Summer.
                Assert.Equal("Dolomites Summer", album.Name + " " + album.Comment);
            }
        }

        [Fact]
        public void EmptyNamesAreRefusedByTheDialogAndTheServer()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = BaseClientForm.CurrentClientLogic = session.Connect();
                CategoryDetailForm dialog = new CategoryDetailForm();
                dialog.Show();
                // Forms already open before saving are recorded, so only windows the save opens
                // get counted.
                Form[] before = Application.OpenForms.Cast<Form>().ToArray();
                int messages = 0;
                // A WinForms Timer ticks on the UI thread even while a message box runs its own
                // loop, so it can close the box that would otherwise block the click.
                Timer closer = new Timer { Interval = 300 };
                closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Except(before).ToList().ForEach(f => { messages++; f.Close(); });
                closer.Start();
                // A name of spaces counts as empty: exactly one message appears, and the dialog
                // stays open with no result.
                Save(dialog, "  ");
                closer.Stop();
                Assert.Equal(1, messages);
                Assert.Equal(DialogResult.None, dialog.DialogResult);

                // The logic refuses blank names by itself too: for categories on insert and for
                // albums on update.
                Assert.Throws<NoticeException>(() => logic.InsertCategory(new CategoryItem(" ")));
                // Category 0 is accepted here; only the later blank name is refused.
                AlbumItem album = Album(logic, "Alps", 0);
                album.Name = "";
                Assert.Throws<NoticeException>(() => logic.UpdateAlbum(album));
            }
        }

        [Fact]
        public void MovedAlbumKeepsItsFilesGivesTheirCurrentVersionsAndGoesWithItsNewCategory()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = session.Connect();
                uint from = logic.InsertCategory(new CategoryItem("From"));
                uint to = logic.InsertCategory(new CategoryItem("To"));
                AlbumItem album = Album(logic, "Notes", from);
                string file = Path.Combine(session.Folder, "note.txt");
                // The same file path is reused, and its text at each insert becomes that version's
                // content.
                File.WriteAllText(file, "first");
                AlbumMember member = logic.InsertAlbumMember(MptCommandsEnum.C023_CreateAlbumMember, new AlbumMember { Name = "note.txt", AlbumId = album.Id }, file, null, null);
                File.WriteAllText(file, "second");
                logic.InsertAlbumMember(MptCommandsEnum.C024_CreateNewVersionOfAlbumMember, member, file, null, null);

                album.CategoryId = to;
                // Moving the album must carry both versions with it.
                logic.UpdateCategoryOfAlbum(album);
                logic.ReloadAlbums();
                Assert.Equal(1, logic.GetAlbumsCountInCategory(to));
                member = (AlbumMember)logic.RetreiveAlbumMembers(album)[0];
                // After the move the current version is still the second one, whose text is
                // "second".
                Assert.Equal("second", File.ReadAllText(logic.RetreiveAlbumMemberFile(member, member.CurrentVersionNumber, null, false)));

                Album(logic, "Kept", from);
                // Removing the category To also removes the album moved into it, leaving only the
                // album created in From.
                logic.RemoveCategoryItem(new CategoryItem("To") { Id = to });
                logic.ReloadAlbums();
                Assert.Equal(new[] { "Kept" }, logic.Albums.Values.Cast<AlbumItem>().Select(a => a.Name));
            }
        }

        [Fact]
        public void TreeShowsNonPublicCategoriesByRightAndSelectsTheGivenNode()
        {
            using (Session session = new Session())
            {
                ClientLogic admin = session.Connect();
                admin.InsertCategory(new CategoryItem("Open"));
                CategoryItem shared = new CategoryItem("Shared") { IsPublic = false };
                // Only the account at Users[1] gets a right to Shared; Secret has no rights at
                // all.
                shared.UserRights.Add(new UserRight { UserId = ((UserItem)admin.Users[1]).Id });
                uint sharedId = admin.InsertCategory(shared);
                admin.InsertCategory(new CategoryItem("Secret") { IsPublic = false });
                // The album's id equals the category Open's: the saved type must decide.
                Assert.Equal(1u, Album(admin, "Inside", sharedId).Id);

                // For that account Secret is hidden, and selecting album id 1 selects the node
                // Inside.
                Assert.Equal(new[] { "Open", "Shared" }, TreeTexts(session.Connect("bob", "pass"), typeof(AlbumItem), 1, "Inside"));
                // The admin sees non-public categories without a right as starred no-access nodes,
                // and such a node can still be selected.
                Assert.Equal(new[] { "Open", "*Secret (no access)", "*Shared (no access)" }, TreeTexts(admin, typeof(CategoryItem), sharedId, "*Shared (no access)"));
            }
        }

        [Fact]
        public void ActivityPanelListsNewestFirstHighlightsWhatIsNewAndCopiesTheRows()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = BaseClientForm.CurrentClientLogic = session.Connect();
                logic.InsertCategory(new CategoryItem("Trips"));
                using (MainClientForm main = new MainClientForm())
                {
                    main.listViewAlbumMembers.ListViewItemSorter = new ListViewColumnSorter();
                    // The parameterless overload is picked by its empty type list.
                    MethodInfo reload = typeof(MainClientForm).GetMethod("ReloadDatabase", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
                    reload.Invoke(main, null);
                    logic.InsertCategory(new CategoryItem("Lakes"));
                    // The second reload comes after adding Lakes, which is then the new activity.
                    reload.Invoke(main, null);

                    ServerActivityPanel panel = Session.Field<ServerActivityPanel>(main, "serverActivityPanel");
                    ListViewItem[] rows = panel.InnerListView.Items.Cast<ListViewItem>().ToArray();
                    // SubItem 4 is the target column, and newest first puts Lakes above Trips.
                    Assert.Equal(new[] { "Lakes", "Trips" }, rows.Select(r => r.SubItems[4].Text));
                    // Only the row that is new since the previous reload has the highlight colour.
                    Assert.Equal(new[] { true, false }, rows.Select(r => r.BackColor == Color.FromArgb(0xE6, 0xFF, 0xDC)));

                    MethodInfo key = typeof(ServerActivityPanel).GetMethod("listViewServerActivity_PreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Ctrl+A selects every row, and Ctrl+C then copies them as tab-separated
                    // lines.
                    key.Invoke(panel, new object[] { panel.InnerListView, new PreviewKeyDownEventArgs(Keys.Control | Keys.A) });
                    key.Invoke(panel, new object[] { panel.InnerListView, new PreviewKeyDownEventArgs(Keys.Control | Keys.C) });
                    string[] lines = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    // The header starts with an empty number column and ends with a tab.
                    Assert.Equal("\tDate\tUser\tAction\tTarget\t", lines[0]);
                    // Rows are numbered from 1 in display order, so row 2 is Trips.
                    Assert.Equal(new[] { "1", "2" }, lines.Skip(1).Select(l => l.Split('\t')[0]));
                    // The Trips row ends with the connected user's name, the create action and the
                    // target.
                    Assert.EndsWith("\tAnn Admin\tCreated category\tTrips\t", lines[2]);
                }
            }
        }

        [Fact]
        public void HiddenProgressWindowGivesTheFocusBackToItsOwner()
        {
            using (Form owner = new Form())
            {
                TextBox box = new TextBox();
                owner.Controls.Add(box);
                owner.Show();
                box.Focus();
                // Lets the focus change take effect before the progress window appears.
                Application.DoEvents();
                BaseClientForm.SimpleProgressForm.ShowProgress(owner);
                BaseClientForm.SimpleProgressForm.StopAndClose();
                // Processes the closing window's messages so focus can return to the box.
                Application.DoEvents();
                Assert.True(box.Focused);
            }
        }

        /// <summary>
        /// The main window's tree, as the logic's user sees it, selecting the given item.
        /// </summary>
        private static string[] TreeTexts(ClientLogic logic, Type selectType, uint selectId, string selectedText)
        {
            // Forms read the logic from this static property, so the viewing user is chosen before
            // the window is built.
            BaseClientForm.CurrentClientLogic = logic;
            using (MainClientForm main = new MainClientForm())
            {
                // A sorter is set before any reload, as in each test here that builds
                // MainClientForm.
                main.listViewAlbumMembers.ListViewItemSorter = new ListViewColumnSorter();
                // This overload reloads and then selects the item named by its type and id.
                typeof(MainClientForm).GetMethod("ReloadDatabase", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Type), typeof(uint) }, null)
                    .Invoke(main, new object[] { selectType, selectId });
                TreeView tree = Session.Field<TreeView>(main, "treeViewAlbums");
                Assert.Equal(selectedText, tree.SelectedNode.Text);
                // Top-level node texts are sorted with any leading star ignored, so starred and
                // plain names interleave alphabetically.
                return tree.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t.TrimStart('*')).ToArray();
            }
        }
    }
}
