/*
 * Checks the search dialog's condition rows and the searches built from them, online and then
 * offline over the cache. It also checks full-text search with its result limit and the forms that
 * create, change and remove custom properties. The helpers press buttons while closing any message
 * boxes, upload text files with property values, and pick a property in a condition row. The
 * collection attribute runs these tests one after another with the other class in it, because they
 * set the static BaseClientForm.CurrentClientLogic.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.CBO;
using Common.Enums;
using MyRepositoryClient.Controls;
using MyRepositoryClient.Forms;
using MyRepositoryClient.Logic;
using MyRepositoryNetwork;
using Raltanex.MyRepositoryData;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Search (full text and by conditions, online and offline) and custom properties.
    /// </summary>
    [Collection("BaseClientForm")]
    public class SearchTests
    {
        /// <summary>
        /// Clicks the button and closes the message box it opens; tells whether one opened.
        /// </summary>
        private static bool Click(Form form, string button)
        {
            // The form's timer ticks on the UI thread, so it still fires while the message box
            // runs its own modal loop; if no box opens, the click returns before any tick and
            // notice stays false.
            bool notice = false;
            Timer timer = new Timer { Interval = 300, Enabled = true };
            timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => { notice = true; f.Close(); });
            Session.Field<Button>(form, button).PerformClick();
            // Disposing the timer stops it from firing after the click has returned.
            timer.Dispose();
            return notice;
        }

        /// <summary>
        /// Uploads a text file as a new member, or as a new version of a member that has an id.
        /// </summary>
        private static AlbumMember Upload(ClientLogic logic, AlbumMember member, string text, params object[] idsAndValues)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            // The arguments come in pairs of a property id and its value. Each id must be a boxed
            // ushort, because unboxing another type to ushort throws.
            for (int i = 0; i < idsAndValues.Length; i += 2)
                member.CustomProperties.Add((ushort)idsAndValues[i], idsAndValues[i + 1]);
            // An Id of 0 means a new member, so it is created; any other id adds a new version to
            // that member.
            return logic.InsertAlbumMember(member.Id == 0 ? MptCommandsEnum.C023_CreateAlbumMember : MptCommandsEnum.C024_CreateNewVersionOfAlbumMember, member, file, null, null);
        }

        private static ConditioRow Row(SearchForm form, int index, Func<object, bool> property)
        {
            ConditioRow row = Session.Field<List<ConditioRow>>(Session.Field<SearchConditionUserControl>(form, "searchConditionUserControl"), "conditionsControl")[index];
            // The row's property is chosen by the first item that the predicate accepts; if none
            // does, the index is −1, which clears the selection.
            row.PropCombo.SelectedIndex = row.PropCombo.Items.Cast<GenericDuoCBO<string, object>>().ToList().FindIndex(i => property(i.SecondObject));
            return row;
        }

        private static string[] Names(OrderedDictionary members)
        {
            return members.Values.Cast<AlbumMember>().Select(m => m.Name).ToArray();
        }

        [Fact]
        public void SearchDialogConditionsByTypeFindOnlineAndInTheCacheOffline()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = BaseClientForm.CurrentClientLogic = session.Connect();
                uint repositoryId = ClientLogic.RepositoryIdentity;
                ushort pages = logic.InsertCustomProperty(new CustomPropertyInfo { Name = "Pages", Type = TypeCode.Double });
                ushort place = logic.InsertCustomProperty(new CustomPropertyInfo { Name = "Place", Type = TypeCode.String });
                logic.ReloadCustomProperties();
                AlbumItem album = new AlbumItem("Docs");
                album.Id = logic.InsertAlbum(album);
                logic.ReloadAlbums();
                Upload(logic, new AlbumMember { AlbumId = album.Id, Name = "long.txt" }, "x", pages, 12.0, place, "Bratislava");
                Upload(logic, new AlbumMember { AlbumId = album.Id, Name = "short.txt" }, "y", pages, 2.0, place, "Brno");
                logic.RetreiveAlbumMembers(album);

                SearchForm form = new SearchForm();
                form.Show();
                // CustomProperties[0] is Pages, a number property, which offers 9 operators.
                ConditioRow row = Row(form, 0, p => p == logic.CustomProperties[0]);
                Assert.Equal(9, row.OperatorCombo.Items.Count);
                row.OperatorCombo.SelectedValue = (int)SearchOperatorEnum.Greater;
                // Text that is not a number makes OK show a message box and leaves Searcher null.
                row.ValueControl.Text = "ten";
                Assert.True(Click(form, "btnOk"));
                Assert.Null(form.Searcher);
                row.ValueControl.Text = "5";
                Click(form, "btnAddCondition");
                row = Row(form, 1, p => p == logic.CustomProperties[1]);
                row.OperatorCombo.SelectedValue = (int)SearchOperatorEnum.Contains;
                row.ValueControl.Text = "brat";
                // Three header labels and four controls a row: no stray value box over a row.
                Assert.Equal(11, Session.Field<SearchConditionUserControl>(form, "searchConditionUserControl").Controls.Count);
                Click(form, "btnOk");
                Assert.Null(form.phrase);
                int limit;
                // Only long.txt passes both conditions: 12 > 5 and its place contains the text,
                // while short.txt has 2 pages.
                Assert.Equal(new[] { "long.txt" }, Names(logic.Search(form.Searcher, out limit)));

                // By IntegratedPropertyEnum: name, category, user, insert date, change date, size,
                // version, voice comment.
                int[] operators = { 9, 2, 2, 6, 6, 6, 6, 1 };
                Type[] values = { typeof(TextBox), typeof(ComboBox), typeof(ComboBox), typeof(DateTimePicker), typeof(DateTimePicker), typeof(NumericUpDown), typeof(NumericUpDown), typeof(CheckBox) };
                for (int i = 0; i < operators.Length; i++)
                {
                    // Integrated properties appear as their numbers, so p.Equals(i) finds the
                    // property by its int value; the lambda runs at once, inside its own
                    // iteration.
                    row = Row(form, 0, p => p.Equals(i));
                    Assert.Equal(operators[i], row.OperatorCombo.Items.Count);
                    Assert.IsType(values[i], row.ValueControl);
                }
                form.Dispose();

                logic.StopService();
                ClientLogic offline = new ClientLogic(null);
                offline.StartService_Offline(Session.User("admin", "secret"), session.Folder + "cache" + Path.DirectorySeparatorChar, repositoryId);
                offline.ReloadAlbums();
                // The searcher built online still works after the form is disposed, and it finds
                // the same member in the offline cache.
                Assert.Equal(new[] { "long.txt" }, Names(offline.Search(form.Searcher, out limit)));
            }
        }

        [Fact]
        public void FulltextGivesVersionsAndStopsOneMemberPastTheLimit()
        {
            using (Session session = new Session(2))
            {
                ClientLogic logic = session.Connect();
                uint album = logic.InsertAlbum(new AlbumItem("Docs"));
                AlbumMember twice = Upload(logic, new AlbumMember { AlbumId = album, Name = "a.txt" }, "a zebra");
                // The second version also contains the word, so a.txt is reported with versions 1
                // and 2.
                Upload(logic, twice, "the zebra again");
                // Zebra in capitals matches the lower-case key as well.
                Upload(logic, new AlbumMember { AlbumId = album, Name = "b.txt" }, "zebras and a Zebra");
                Upload(logic, new AlbumMember { AlbumId = album, Name = "zebra.dat" }, "not indexed");
                int limit;
                Dictionary<uint, GenericDuoCBO<AlbumMember, List<short>>> found = logic.SearchFulltext("ZEBRA", out limit);
                Assert.Equal(new short[] { 1, 2 }, found[twice.Id].SecondObject);
                // zebra.dat's content is not indexed, so full text finds only the two .txt
                // members; the name search below finds the .dat.
                Assert.Equal(2, found.Count);
                // The main window merges these name matches in by id.
                AlbumMemberSearcher byName = new AlbumMemberSearcher();
                byName.AddCriterium("Name", IntegratedPropertyEnum.AlbumMemberCurrentVersionPostfix, "zebra", SearchOperatorEnum.Contains);
                Assert.Equal(new[] { "zebra.dat" }, Names(logic.Search(byName, out limit)));

                Upload(logic, new AlbumMember { AlbumId = album, Name = "c.txt" }, "zebra");
                // A third text member pushes the full-text results past the reported limit.
                Assert.True(logic.SearchFulltext("zebra", out limit).Count > limit);
                // Four members exist, yet the plain search returns 3.
                Assert.Equal(3, logic.Search(new AlbumMemberSearcher(), out limit).Count);
            }
        }

        [Fact]
        public void CustomPropertiesAreCreatedModifiedWithTheirTypeAndRemoved()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = BaseClientForm.CurrentClientLogic = session.Connect();
                CustomPropertyDetailForm create = new CustomPropertyDetailForm();
                create.Show();
                Session.Field<TextBox>(create, "txbName").Text = "Code";
                Session.Field<CheckBox>(create, "chbRegEx").Checked = true;
                // The pattern has an unclosed group, so saving must show a message and create
                // nothing.
                Session.Field<TextBox>(create, "txbRegEx").Text = "^[a-z]+(";
                Assert.True(Click(create, "btnSave"));
                Session.Field<TextBox>(create, "txbRegEx").Text = "^[a-z]+$";
                Click(create, "btnSave");
                ushort pages = logic.InsertCustomProperty(new CustomPropertyInfo { Name = "Pages", Type = TypeCode.Double });

                CustomPropertiesForm list = new CustomPropertiesForm();
                list.Show();
                CustomPropertiesGrid grid = Session.Field<CustomPropertiesGrid>(list, "customPropertiesGrid");
                // Column 0 holds the name, 1 the type and 2 the pattern. The Double property shows
                // as Number in row 1, and the first property saved with its default type shows as
                // Text.
                Assert.Equal(new object[] { "Code", "Text", "^[a-z]+$", "Number" }, new[] { grid[0, 0].Value, grid[1, 0].Value, grid[2, 0].Value, grid[1, 1].Value });
                grid.SelectLastRow();
                CustomPropertyDetailForm modify = new CustomPropertyDetailForm(grid.CurrentPropInfo);
                modify.Show();
                // When an existing property is changed, its type can't be switched, so the Text
                // option is disabled and unchecked for a number property.
                Assert.False(Session.Field<RadioButton>(modify, "rdTypeText").Enabled || Session.Field<RadioButton>(modify, "rdTypeText").Checked);
                Session.Field<TextBox>(modify, "txbName").Text = "Page count";
                Click(modify, "btnSave");
                logic.ReloadCustomProperties();
                CustomPropertyInfo changed = logic.CustomProperties.Single(p => p.Id == pages);
                Assert.Equal("Page count", changed.Name);
                Assert.Equal(TypeCode.Double, changed.Type);

                logic.RemoveCustomProperty(changed);
                // The rows are cleared first and the reloaded list is loaded afresh, so the
                // removed property no longer appears.
                grid.Rows.Clear();
                logic.ReloadCustomProperties();
                grid.LoadCustomProperties(logic.CustomProperties);
                grid.SelectRow(1);
                Assert.Equal("Code", grid.CurrentPropInfo.Name);
                list.Dispose();
            }
        }
    }
}
