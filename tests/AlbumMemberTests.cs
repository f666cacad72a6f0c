/*
 * Drives the client's album-member screens and ClientLogic against a freshly connected session.
 * xUnit builds a new instance for each test: the constructor connects, publishes the logic through
 * BaseClientForm.CurrentClientLogic, and creates one category holding one album. Dispose ends the
 * session. Tests fill private controls, found by name through Session.Field or by type through
 * All, press buttons with PerformClick, and then read the stored state back through the logic.
 * Insert and Picture supply members, and each picture gets its own folder so one file name can
 * back several versions. The forms read static BaseClientForm state, so the class belongs to the
 * BaseClientForm collection, whose tests xUnit does not run in parallel.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Common.CBO;
using MyRepositoryClient.Controls;
using MyRepositoryClient.Forms;
using MyRepositoryClient.Logic;
using MyRepositoryNetwork;
using Raltanex.Common.Controls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Album members and voice comments through the client's forms, in an album of a new session.
    /// </summary>
    [Collection("BaseClientForm")]
    public class AlbumMemberTests : IDisposable
    {
        /// <summary>
        /// Binding flags for reaching MainClientForm's private instance methods through reflection,
        /// as the last test does.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly Session session = new Session();
        private readonly ClientLogic logic;
        /// <summary>
        /// Every member is inserted into this album; the constructor fills its CategoryId and Id.
        /// </summary>
        private readonly AlbumItem album = new AlbumItem("Alps");

        public AlbumMemberTests()
        {
            // Forms take their logic from this static property, so it must be set before any form
            // is built.
            BaseClientForm.CurrentClientLogic = logic = session.Connect();
            album.CategoryId = logic.InsertCategory(new CategoryItem("Trips"));
            // Insert reads album.Id, so the album must be stored before any test body runs.
            album.Id = logic.InsertAlbum(album);
        }

        public void Dispose()
        {
            session.Dispose();
        }

        /// <summary>
        /// Collects the controls of type T below parent: direct children come first, then each
        /// child's descendants, depth-first. Indexes such as [0] or [1] therefore follow this
        /// order, not the screen layout. The parent itself is never included, and no control
        /// appears twice.
        /// </summary>
        private static T[] All<T>(Control parent)
        {
            return parent.Controls.OfType<T>().Concat(parent.Controls.Cast<Control>().SelectMany(c => All<T>(c))).ToArray();
        }

        private string Picture(string name)
        {
            // A fresh GUID folder for each call lets two files share a name without the second
            // overwriting the first, e.g. photo.png for version 1 and again for version 2.
            string file = Path.Combine(session.Folder, Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // A blank 40 by 30 bitmap is enough content, and it is written under the given name
            // whatever its extension.
            using (Bitmap bitmap = new Bitmap(40, 30))
                bitmap.Save(file);
            return file;
        }

        private AlbumMember Insert(string name)
        {
            // Creates a member in the test album with command C023, uploading a new picture that
            // has the member's own name.
            return logic.InsertAlbumMember(MptCommandsEnum.C023_CreateAlbumMember, new AlbumMember { AlbumId = album.Id, Name = name }, Picture(name), null, null);
        }

        [Fact]
        public void MemberDialogListsTheVersionsOfTheHistoryAndSavesItsProperties()
        {
            // The new property's id is kept so the saved value can be read back at the end.
            ushort place = logic.InsertCustomProperty(new CustomPropertyInfo { Name = "Place", Type = TypeCode.String });
            AlbumMember member = logic.UpdateAlbumMember(Insert("photo.png"));
            // C024 adds version 2 to the same member.
            member = logic.InsertAlbumMember(MptCommandsEnum.C024_CreateNewVersionOfAlbumMember, member, Picture("photo.png"), null, null);
            // Making version 1 current puts the check on the first row rather than the latest,
            // which the second assertion relies on.
            member.CurrentVersionNumber = 1;
            using (AlbumMemberDetail form = new AlbumMemberDetail(logic.UpdateCurrentVersionOfAlbumMember(member)))
            {
                form.Show();
                // Insert, UpdateProperties, UpdateFromClient, ChangeCurrentVersion: two versions.
                DataGridViewRow[] versions = Session.Field<DataGridView>(form, "dataGridViewVersions").Rows.Cast<DataGridViewRow>().ToArray();
                // Column 1 holds the version number and column 0 the current-version check: the
                // rows are 1 and 2, and only version 1 is checked.
                Assert.Equal(new object[] { 1, 2 }, versions.Select(r => r.Cells[1].Value));
                Assert.Equal(new[] { true, false }, versions.Select(r => Equals(r.Cells[0].Value, true)));

                // The only custom property's text box is the first TextBox inside that control.
                All<TextBox>(Session.Field<Control>(form, "customPropertiesUserControl"))[0].Text = "Bern";
                Session.Field<Button>(form, "btnInserAlbumMember").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // The value is read back through the logic, which proves the click stored it and did
            // not only change the form.
            Assert.Equal("Bern", ((AlbumMember)logic.RetreiveAlbumMembers(album)[0]).CustomProperties[place]);
        }

        [Fact]
        public void VersionButtonsReadTheCurrentVersionsRowAndNeedOne()
        {
            AlbumMember member = Insert("photo.png");
            member = logic.InsertAlbumMember(MptCommandsEnum.C024_CreateNewVersionOfAlbumMember, member, Picture("photo.png"), null, null);
            using (AlbumMemberDetail form = new AlbumMemberDetail(member))
            {
                form.Show();
                // After C024 the member's current version is the new one, so the selected row is
                // the second one, at index 1.
                Assert.Equal(1, Session.Field<DataGridView>(form, "dataGridViewVersions").CurrentRow.Index);
            }
            // Built from the album alone, the dialog has no member and therefore no version rows.
            using (AlbumMemberDetail form = new AlbumMemberDetail(album))
            {
                form.Show();
                // No versions row yet: the click does nothing.
                Session.Field<Button>(form, "btnDownloadSelectedVersion").PerformClick();
            }
        }

        [Fact]
        public void CachedFilesStayInTheAlbumsFolderWhateverTheMembersName()
        {
            // An album's cache files sit directly in this folder, under names built from the
            // member id, the version and the bare file name.
            string folder = ClientLogic.GetAlbumPath(album.Id, logic.CacheDir.FullName);
            // Both separator styles of a parent-directory name must reduce to the bare name: id 5,
            // version 1 and x.png give 5_1_x.png inside the album folder.
            foreach (string name in new[] { "../x.png", "..\\x.png" })
                Assert.Equal(folder + "5_1_x.png", ClientLogic.GetOriginalFilePath(new AlbumMember { Id = 5, AlbumId = album.Id, Name = name }, 1, logic.CacheDir.FullName));
        }

        [Theory]
        [InlineData(TypeCode.Double, null, RegexOptions.None, "1e3", true)]
        [InlineData(TypeCode.Double, null, RegexOptions.None, "3x", false)]
        [InlineData(TypeCode.Double, "^\\d+$", RegexOptions.None, "1e3", false)]
        [InlineData(TypeCode.String, "^[a-z]+$", RegexOptions.None, "Bern", false)]
        [InlineData(TypeCode.String, "^[a-z]+$", RegexOptions.IgnoreCase, "Bern", true)]
        [InlineData(TypeCode.String, "^[a-z]+$", RegexOptions.None, "", true)]
        public void PropertyValuesFollowTypePatternAndOptions(TypeCode type, string pattern, RegexOptions options, string value, bool valid)
        {
            AlbumMember member = new AlbumMember();
            // Key 4 starts as "old", so the empty-value case shows whether saving replaces an
            // existing value.
            member.CustomProperties[4] = "old";
            CustomPropertiesUserControl control = new CustomPropertiesUserControl();
            // A failed pattern shows RegExErrorMessage whatever the pattern checks, while a value
            // that is not a number gets a built-in message naming the property.
            control.LoadCustomProperties(new List<CustomPropertyInfo> { new CustomPropertyInfo { Id = 4, Name = "P", Type = type, RegularExpression = pattern, RegExOptions = options, RegExErrorMessage = "Letters only" } }, member);
            All<TextBox>(control)[0].Text = value;

            // The cases trace as follows: 1e3 parses as a Double, 3x does not, 1e3 fails the
            // digits-only pattern, Bern fails the lower-case pattern unless IgnoreCase is set, and
            // the empty string passes even that pattern.
            Assert.Equal(valid, control.ValidateAll());
            // In All's order the second Label carries the error text, and it is empty when the
            // value is valid.
            Assert.Equal(valid ? "" : value == "3x" ? "The value for P is not a valid number." : "Letters only", All<Label>(control)[1].Text);
            if (valid)
            {
                control.SaveCustomProperties();
                // A Double is stored as the parsed number, so 1e3 becomes 1000.0. An empty value
                // leaves key 4 absent or null instead of keeping "old".
                Assert.Equal(value == "" ? null : type == TypeCode.Double ? (object)1000.0 : value, member.CustomProperties.ContainsKey(4) ? member.CustomProperties[4] : null);
            }
        }

        [Fact]
        public void VoiceCommentIsRecordedPlayedAndRemoved()
        {
            AlbumMember member = Insert("photo.png");
            byte[] recorded;
            using (RecordSoundForm record = new RecordSoundForm())
            {
                record.Show();
                Session.Field<Button>(record, "btnRecord").PerformClick();
                // Half a second of recording gives roughly 11025 samples at 22050 Hz.
                Thread.Sleep(500);
                Session.Field<Button>(record, "btnStop").PerformClick();
                // The bytes are read before CleanFile deletes the file. Bytes 40 to 43 of the
                // 44-byte header hold the data size, which the check divides by 44100 bytes per
                // second: 0.5 s gives 22050 bytes, which is 0.5.
                recorded = File.ReadAllBytes(record.OutputFileName);
                // The voice comment is uploaded from the recorded file while that file still
                // exists.
                member = logic.AppendVoiceComment(member, record.OutputFileName, null);
                record.CleanFile();
                Assert.False(File.Exists(record.OutputFileName));
            }
            // 16-bit mono at 22050 Hz, as long as the recording.
            Assert.InRange(BitConverter.ToInt32(recorded, 40) / 44100.0, 0.4, 1.5);

            using (Form host = new Form())
            {
                PlaybackUserControl playback = new PlaybackUserControl();
                host.Controls.Add(playback);
                host.Show();
                // The handler fetches the comment when Play is pressed, so it must be attached
                // before the click. The byte comparison then shows the download matches the
                // recording.
                playback.PlayClicked += (s, e) => playback.FileToPlay = logic.RetreiveVoiceComment(member, null);
                Session.Field<Button>(playback, "btnPlay").PerformClick();
                Assert.Equal(recorded, File.ReadAllBytes(playback.FileToPlay));
                Assert.True(playback.IsPlaying);
                // StopPlayback ends playback at once, since IsPlaying is false right after the
                // call.
                playback.StopPlayback();
                Assert.False(playback.IsPlaying);
                Thread.Sleep(300);
                Application.DoEvents(); // the player's end, while the control lives
            }
            // Removal returns the updated member, and its flag is checked directly.
            Assert.False(logic.RemoveVoiceComment(member).HasVoiceComment);
        }

        [Fact]
        public void MultiEditSetsOnlyTheCheckedPropertiesOnTheSelectedMembers()
        {
            // The lower-case pattern makes the unchecked text set below invalid, so the OK result
            // also shows that unchecked properties are not validated.
            ushort place = logic.InsertCustomProperty(new CustomPropertyInfo { Name = "Place", Type = TypeCode.String, RegularExpression = "^[a-z]+$" });
            ushort rating = logic.InsertCustomProperty(new CustomPropertyInfo { Name = "Rating", Type = TypeCode.Double });
            logic.ReloadCustomProperties();
            AlbumMember first = Insert("a.png");
            // Only the first member gets a Place value, which is the baseline for the last
            // assertion.
            first.CustomProperties[place] = "bern";
            logic.UpdateAlbumMember(first);
            Insert("b.png");
            Insert("c.png");
            // These in-memory members are handed to the form and are checked later alongside the
            // stored ones.
            OrderedDictionary current = logic.RetreiveAlbumMembers(album);
            ListView list = new ListView();
            list.Items.AddRange(current.Values.Cast<AlbumMember>().Select(m => new ListViewItem(m.Name) { Tag = m }).ToArray());
            // Reading Handle creates the list's window before its items are selected.
            IntPtr handle = list.Handle;
            foreach (ListViewItem item in list.Items)
                item.Selected = true;

            using (MultiEditForm form = new MultiEditForm(list.SelectedItems, current))
            {
                form.Show();
                Control control = Session.Field<Control>(form, "customPropertiesUserControl");
                // Index 0 is Place and index 1 is Rating, in the order the properties were
                // inserted.
                All<TextBox>(control)[0].Text = "not checked";
                // Only Rating is checked, so only Rating is applied.
                All<CheckBox>(control)[1].Checked = true;
                All<TextBox>(control)[1].Text = "3";
                Session.Field<Button>(form, "btnOk").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            AlbumMember[] stored = logic.RetreiveAlbumMembers(album).Values.Cast<AlbumMember>().ToArray();
            // Rating 3 reaches every member, both as stored and in the dictionary given to the
            // form.
            Assert.All(stored.Concat(current.Values.Cast<AlbumMember>()), m => Assert.Equal(3.0, m.CustomProperties[rating]));
            // Place stays only on the first member: the unchecked text was neither saved nor used
            // to clear values.
            Assert.Equal(new[] { true, false, false }, stored.Select(m => m.CustomProperties.ContainsKey(place)));
        }

        [Fact]
        public void NewVersionKeepsTheExtensionAndADeletedMemberLeavesNoCacheFiles()
        {
            BaseClientForm.CurrentFileCache = new FileCache(logic.CacheDir.FullName, 1);
            AlbumMember member = Insert("photo.png");
            using (MainClientForm main = new MainClientForm())
            {
                main.listViewAlbumMembers.ListViewItemSorter = new ListViewColumnSorter();
                BaseClientForm.PluginContainer = new PluginContainer("NoPlugins", main);
                ListViewItem item = main.listViewAlbumMembers.Items.Add(new ListViewItem(member.Name) { Tag = member });
                MethodInfo insertVersion = typeof(MainClientForm).GetMethod("InsertVersion", Private);

                // Asked, then refused for its extension; another name is asked about.
                Assert.Equal(2, Session.Answer(() => insertVersion.Invoke(main, new object[] { item, Picture("photo.jpg") })));
                // The refused .jpg left the member at version 1.
                Assert.Equal(1, ((AlbumMember)logic.RetreiveAlbumMembers(album)[0]).LastVersionNumber);
                // An upper-case .PNG extension is accepted for a .png member and makes version 2.
                Assert.Equal(2, Session.Answer(() => insertVersion.Invoke(main, new object[] { item, Picture("other.PNG") })));
                // InsertVersion replaced the item's Tag with the updated member.
                member = (AlbumMember)item.Tag;
                Assert.Equal(2, member.LastVersionNumber);

                // Fills the cache with the version 1 file, a version 2 thumbnail and the voice
                // comment. The range of 3 to 4 files below allows for how many files these leave.
                logic.RetreiveAlbumMemberFile(member, 1, null, false);
                logic.RetreiveThumb(member, 2, "MiddleThumb");
                item.Tag = member = logic.AppendVoiceComment(member, Picture("voice.wav"), null);
                logic.RetreiveVoiceComment(member, null);
                string cache = ClientLogic.GetAlbumPath(album.Id, logic.CacheDir.FullName);
                Assert.InRange(Directory.GetFiles(cache).Length, 3, 4);

                // Reading Handle creates the list's window before the item is selected.
                IntPtr handle = main.listViewAlbumMembers.Handle;
                item.Selected = true;
                // The delete handler is invoked directly, and the deletion must be confirmed once.
                Assert.Equal(1, Session.Answer(() => main.GetType().GetMethod("tsDeleteAlbumMember_Click", Private).Invoke(main, new object[] { main, null })));
                Assert.Empty(logic.RetreiveAlbumMembers(album));
                // Deleting the member must also remove each of its cached files, leaving the album
                // folder empty.
                Assert.Empty(Directory.GetFiles(cache));
            }
        }
    }
}
