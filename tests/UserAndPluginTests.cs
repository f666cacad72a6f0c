/*
 * Tests user editing, the update check, the example plug-in and the ClientTests helpers, each
 * against a server of its own. Each test opens a Session, connects clients through it, and
 * disposing the Session stops the server. EditUser drives the UserDetail form by reflection, so
 * the form's own checks build the item before ClientLogic.UpdateUser sends it. The update test
 * first checks against a port with nothing listening, then against an HttpListener that serves the
 * product-info file to every request.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common.CBO;
using MyRepositoryClient.Forms;
using MyRepositoryClient.Logic;
using MyRepositoryNetwork;
using Raltanex.MyRepository.Utils.Exceptions;
using Raltanex.MyRepository.Utils.Updater;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Changing the password, the update check, the example plug-in and ClientTests.
    /// </summary>
    [Collection("BaseClientForm")]
    public class UserAndPluginTests
    {
        private static readonly string baseFolder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Fills UserDetail's fields and clicks OK through the form's own handler.
        /// </summary>
        private static UserDetail EditUser(UserItem user, string fullName, string password, bool changePassword)
        {
            // The changePassword flag goes to the form, and the form's ChangePassword is passed on
            // to UpdateUser. With false, the name-only test shows the typed password is not
            // stored.
            UserDetail detail = new UserDetail(user, changePassword);
            foreach (string field in new[] { "txbPassword", "txbPasswordAgain" })
                Session.Field<Control>(detail, field).Text = password;
            Session.Field<Control>(detail, "txbFullName").Text = fullName;
            // Calling btnOk_Click directly runs the handler without showing the form. It gets a
            // null sender and empty event arguments.
            typeof(UserDetail).GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(detail, new object[] { null, EventArgs.Empty });
            // Any result other than OK means the handler refused the typed values.
            Assert.Equal(DialogResult.OK, detail.DialogResult);
            return detail;
        }

        [Fact]
        public void ChangedPasswordLogsInAndTheOldOneIsRefused()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = session.Connect("bob", "pass");
                UserDetail detail = EditUser(logic.LoggedUser, "Robert User", "n3w", true);
                logic.UpdateUser(detail.UserItem, detail.ChangePassword);

                // Each Connect is a new login, so the old password's hash is checked against what
                // the server now stores.
                Assert.Throws<AuthenticationException>(() => session.Connect("bob", "pass"));
                // LoggedUser.ToString gives the full name, which is how the new name is compared.
                Assert.Equal("Robert User", session.Connect("bob", "n3w").LoggedUser.ToString());
            }
        }

        [Fact]
        public void NameOnlyChangeKeepsThePassword()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = session.Connect("bob", "pass");
                UserDetail detail = EditUser(logic.LoggedUser, "Bobby", "ignored", false);
                logic.UpdateUser(detail.UserItem, detail.ChangePassword);

                Assert.Equal("Bobby", session.Connect("bob", "pass").LoggedUser.ToString());
            }
        }

        [Fact]
        public void UpdateCheckReadsTheStandInFileAndReportsAnUnreachableServer()
        {
            // Four steps up from the test output folder lead to the stubs folder holding the
            // product-info file.
            string productInfo = File.ReadAllText(Path.Combine(baseFolder, "..", "..", "..", "..", "stubs", "UpdateServer", "MyRepositoryClientProductInfo.xml"));
            // Binding to port 0 lets the system pick a free port. Stopping the listener releases
            // it, so the first check meets a closed port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string url = string.Format("http://127.0.0.1:{0}/MyRepository/MyRepositoryClientProductInfo.xml", port);
            Updater updater = new Updater(url, "00000000-0000-0000-0000-000000000000");

            // Nothing listens on the port yet, so the check throws a WebException instead of
            // returning.
            Assert.Throws<WebException>(() => updater.CheckForNewVersionWithGUI(new Version(1, 0, 0, 0)));

            using (HttpListener listener = new HttpListener())
            {
                // HttpListener prefixes must end with a slash. This one takes every path on the
                // port.
                listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
                listener.Start();
                // The thread is a background thread, so a blocked GetContext cannot keep the test
                // process alive.
                new Thread(() =>
                {
                    while (listener.IsListening)
                    {
                        try
                        {
                            // Once the listener closes at the end of the using block, GetContext
                            // throws one of the two caught exceptions. The loop then sees
                            // IsListening is false and ends.
                            HttpListenerContext context = listener.GetContext();
                            // Every request gets the same body, whatever path it asks for.
                            byte[] body = System.Text.Encoding.UTF8.GetBytes(productInfo);
                            context.Response.OutputStream.Write(body, 0, body.Length);
                            context.Response.Close();
                        }
                        catch (HttpListenerException) { }
                        catch (ObjectDisposedException) { }
                    }
                }) { IsBackground = true }.Start();

                // A newer version asks in a message box, so only the versions it does not offer
                // are checked here: the file's own version and a later one.
                Assert.Null(updater.CheckForNewVersionWithGUI(new Version(1, 1, 0, 0)));
                Assert.Null(updater.CheckForNewVersionWithGUI(new Version(2, 0, 0, 0)));
            }
        }

        [Fact]
        public void ExamplePluginRefusesProgramsAndIndexesTheCategory()
        {
            using (Session session = new Session())
            {
                // The plug-in folder sits in the session's temporary folder, so each run loads its
                // own copy of the DLL.
                string plugins = Path.Combine(session.Folder, "ClientPlugins");
                Directory.CreateDirectory(plugins);
                File.Copy(Path.Combine(baseFolder, "ExamplePlugin.dll"), Path.Combine(plugins, "ExamplePlugin.dll"));
                MainClientForm mainForm = new MainClientForm();
                PluginContainer container = new PluginContainer(plugins, mainForm);
                // Exactly one toolbar button tagged with a ClientPlugin shows that the copied DLL
                // was loaded.
                Assert.Single(mainForm.tsPlugins.Items.OfType<ToolStripButton>(), b => b.Tag is Raltanex.Common.Types.ClientPlugin);

                // The container is given to ClientLogic, which lets inserts pass through the
                // plug-in.
                ClientLogic logic = new ClientLogic(container);
                logic.StartService("127.0.0.1", session.Server.Port, Session.User("admin", "secret"), session.Folder + "cache" + Path.DirectorySeparatorChar);
                logic.ReloadUsers();
                // InsertCategory returns the new category's id. The category's name is the word
                // the search looks for later.
                AlbumItem album = new AlbumItem("Alps") { CategoryId = logic.InsertCategory(new CategoryItem("Expedition")) };
                album.Id = logic.InsertAlbum(album);
                logic.ReloadCategories();
                logic.ReloadAlbums();
                logic.ReloadCustomProperties();
                BaseClientForm.CurrentClientLogic = logic;

                string file = Path.Combine(session.Folder, "notes.txt");
                File.WriteAllText(file, "packing list");
                // The file holds plain text, and the same file is accepted below as notes.txt, so
                // the refusal depends only on the member's name.
                Assert.Throws<NoticeException>(() => logic.InsertAlbumMember(MptCommandsEnum.C023_CreateAlbumMember, new AlbumMember { Name = "setup.EXE", AlbumId = album.Id }, file, null, null));
                // The refused insert leaves the album with no members.
                Assert.Empty(logic.RetreiveAlbumMembers(album));

                logic.InsertAlbumMember(MptCommandsEnum.C023_CreateAlbumMember, new AlbumMember { Name = "notes.txt", AlbumId = album.Id }, file, null, null);
                int limit;
                // Neither the member's name nor its text contains "expedition", so the single hit
                // comes through the album's category. The lowercase query also shows the match
                // ignores case.
                Assert.Single(logic.SearchFulltext("expedition", out limit));
            }
        }

        [Fact]
        public void FullTestPartsFillTheServerThroughInsertWithoutFiles()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = session.Connect();
                ClientTests clientTests = new ClientTests(logic);
                clientTests.CreateCustomProperties();
                AlbumItem album = new AlbumItem("Full") { CategoryId = 0 };
                album.Id = logic.InsertAlbum(album);
                clientTests.CreateAlbumMembers(album, 3);

                // Connect loaded the custom properties before ClientTests created any, so they are
                // loaded again before counting.
                logic.ReloadCustomProperties();
                Assert.Equal(8, logic.CustomProperties.Count);
                System.Collections.Specialized.OrderedDictionary members = logic.RetreiveAlbumMembers(album);
                Assert.Equal(3, members.Count);
                // Each member created by CreateAlbumMembers ends at version 2.
                foreach (AlbumMember member in members.Values)
                    Assert.Equal(2, member.LastVersionNumber);
            }
        }
    }
}
