/*
 * Checks connecting to a repository server and what the connected client then holds, the connect
 * dialog's reaction to a dead port, login from a saved password, offline mode over the cache an
 * online login leaves, and a cache at level zero. Most tests get a server, a folder and logins
 * from a disposable Session. Several tests write the static BaseClientForm.CurrentClientLogic or
 * the shared Session.Settings. The settings changes are undone in finally blocks so later tests
 * start from the same state.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Common.CBO;
using MyRepositoryClient.Forms;
using MyRepositoryClient.Logic;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepository.Utils.Exceptions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Connecting, the lists a session loads, and the offline mode from the cache that it leaves.
    /// </summary>
    public class ConnectTests
    {
        [Fact]
        public void ConnectLoadsUsersPropertiesCategoriesAndAlbums()
        {
            // The using block disposes the session when the test ends, whether or not an assertion
            // has failed first.
            using (Session session = new Session())
            {
                // Connect with no arguments logs in as the administrator, as the LoggedUser
                // assertions below confirm.
                ClientLogic logic = session.Connect();
                // The returned category id links the album inserted next and is used again to
                // count the albums in that category.
                uint categoryId = logic.InsertCategory(new CategoryItem("Trips"));
                logic.InsertAlbum(new AlbumItem("Alps") { CategoryId = categoryId });
                logic.InsertCustomProperty(new CustomPropertyInfo { Name = "Place", Type = TypeCode.String });
                // The assertions read the client-side lists that these three reloads fill after
                // the inserts above.
                logic.ReloadCustomProperties();
                logic.ReloadCategories();
                logic.ReloadAlbums();

                Assert.True(logic.Connected);
                Assert.Equal("Ann Admin", logic.LoggedUser.ToString());
                Assert.True(logic.LoggedUser.IsAdministrator);
                // The offline test below logs in as the second of these users, bob.
                Assert.Equal(2, logic.Users.Count);
                Assert.Equal("Place", logic.CustomProperties[0].Name);
                // The name is found by going from the album's id to its CategoryId, so it tests
                // the link made by the two inserts.
                Assert.Equal("Trips", logic.GetCategoryNameByAlbumId(((AlbumItem)logic.Albums[0]).Id));
                Assert.Equal(1, logic.GetAlbumsCountInCategory(categoryId));
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            using (Session session = new Session())
                Assert.Throws<AuthenticationException>(() => session.Connect("admin", "wrong"));
        }

        [Fact]
        public void EnterOnAConnectionErrorReachesTheProgramsHandlerAndTheDialogGoesOn()
        {
            // Binding to port 0 lets the system choose a free port, and stopping the listener at
            // once leaves a port that nothing listens on, so connecting to it fails with a socket
            // error.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();

            // ConnectForm works through this static slot, so it gets a fresh, unconnected logic
            // object.
            BaseClientForm.CurrentClientLogic = new ClientLogic(null);
            Exception handled = null;
            // Records the exception the form hands to Application.ThreadException instead of
            // letting it escape the key handler; the finally block detaches it so other tests are
            // not affected.
            ThreadExceptionEventHandler handler = (s, e) => handled = e.Exception;
            Application.ThreadException += handler;
            try
            {
                using (ConnectForm form = new ConnectForm())
                {
                    form.Show();
                    Session.Field<TextBox>(form, "mPTServerAdrressTextBox").Text = "127.0.0.1";
                    Session.Field<ComboBox>(form, "cbPort").Text = port.ToString();
                    TextBox userName = Session.Field<TextBox>(form, "txbUserName");
                    userName.Text = "admin";
                    // Enter as the message loop hands it on: a key down message pre-processed by the focused field.
                    Message enter = Message.Create(userName.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
                    // PreProcessMessage returns true when the field handled Enter, and the form
                    // must still be visible after the failed connect.
                    Assert.True(userName.PreProcessMessage(ref enter));
                    Assert.True(form.Visible);
                }
            }
            finally
            {
                Application.ThreadException -= handler;
            }
            Assert.IsType<SocketException>(handled);
        }

        [Fact]
        public void ASavedPasswordIsStoredEncryptedAndLogsInAgain()
        {
            // Two rounds run: the first logs in from the hex hash and must replace it with the
            // encrypted form, and the second must log in from what the first round wrote.
            using (Session session = new Session())
            {
                // The password as saved before it was stored encrypted.
                string hash = Session.User("admin", "secret").PasswordAsHash.ByteArrayToHexaString();
                Session.Settings["DefaultPassword"] = hash;
                try
                {
                    for (int i = 0; i < 2; i++)
                    {
                        BaseClientForm.CurrentClientLogic = new ClientLogic(null);
                        using (ConnectForm form = new ConnectForm())
                        {
                            form.Show();
                            Session.Field<TextBox>(form, "mPTServerAdrressTextBox").Text = "127.0.0.1";
                            Session.Field<ComboBox>(form, "cbPort").Text = session.Server.Port.ToString();
                            Session.Field<TextBox>(form, "txbUserName").Text = "admin";
                            // No password is typed, so the dialog must take it from the
                            // DefaultPassword setting.
                            Session.Field<Button>(form, "btnConnect").PerformClick();
                            Assert.Equal(DialogResult.OK, form.DialogResult);
                        }
                        // Ends the connection that the dialog opened, so the next round connects
                        // again.
                        BaseClientForm.CurrentClientLogic.StopService();
                        Assert.NotEqual(hash, Session.Settings["DefaultPassword"]);
                    }
                }
                finally
                {
                    // The saved password is cleared and saved to disk so that later runs do not
                    // start with it.
                    Session.Settings["DefaultPassword"] = String.Empty;
                    Session.Settings.Save();
                }
            }
        }

        [Fact]
        public void OfflineModeOpensTheCacheOfAnOnlineSession()
        {
            using (Session session = new Session())
            {
                // An online login as bob comes first, so that offline mode has this session's
                // cache folder to open.
                ClientLogic online = session.Connect("bob", "pass");
                // The repository identity is static and is read while still connected, because the
                // offline start needs it.
                uint repositoryId = ClientLogic.RepositoryIdentity;
                online.StopService();

                ClientLogic offline = new ClientLogic(null);
                // The user name is given in upper case and still logs in, so the offline name
                // check ignores case.
                offline.StartService_Offline(Session.User("BOB", "pass"), session.Folder + "cache" + Path.DirectorySeparatorChar, repositoryId);
                offline.ReloadCategories();
                offline.ReloadAlbums();
                Assert.False(offline.Connected);
                Assert.Equal("Bob User", offline.LoggedUser.ToString());

                // A wrong password is refused offline with the same exception type as online.
                Assert.Throws<AuthenticationException>(() => new ClientLogic(null).StartService_Offline(Session.User("bob", "wrong"), session.Folder + "cache" + Path.DirectorySeparatorChar, repositoryId));
            }
        }

        [Fact]
        public void CacheLevelZeroWritesNothing()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            // At level 0 the adds are accepted but write no files, and reading afterwards throws
            // UnavailableCacheException instead of returning empty lists.
            FileCache cache = new FileCache(folder, 0);
            cache.AddUsers(new System.Collections.Specialized.OrderedDictionary());
            cache.AddCategories(new System.Collections.Specialized.OrderedDictionary());
            Assert.Empty(Directory.GetFiles(folder));
            Assert.Throws<UnavailableCacheException>(() => cache.GetUsers());
        }
    }
}
