using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Common.CBO;
using MyRepositoryClient.Logic;
using MyRepositoryServer;
using Xunit;

// The client keeps its logic and repository id in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A stand-in server in its own temporary folder, and clients logged in to it as the program
    /// logs in: through ClientLogic.StartService with the hash the connect dialog makes.
    /// </summary>
    public class Session : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "repo-tests", Guid.NewGuid().ToString()) + Path.DirectorySeparatorChar;
        public readonly RepositoryServer Server;

        public Session(int resultLimit = 500)
        {
            Server = new RepositoryServer(Folder + "server", resultLimit, new[] { RepositoryServer.CreateUser("admin", "secret", "Ann Admin", true), RepositoryServer.CreateUser("bob", "pass", "Bob User", false) });
            Server.Start(IPAddress.Loopback, 0);
        }

        /// <summary>
        /// A private field of a form or control, as its own code sees it.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// The client's settings, Properties.Settings.Default, which the client keeps internal.
        /// </summary>
        public static ApplicationSettingsBase Settings
        {
            get { return (ApplicationSettingsBase)typeof(ClientLogic).Assembly.GetType("Raltanex.MyRepositoryClient.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>
        /// Runs the action, answering OK to each modal dialog it opens; gives their number.
        /// </summary>
        public static int Answer(Action action)
        {
            HashSet<Form> answered = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 200, Enabled = true })
            {
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && answered.Add(f)).ToList().ForEach(f => f.DialogResult = DialogResult.OK);
                action();
            }
            return answered.Count;
        }

        public static UserItem User(string name, string password)
        {
            return RepositoryServer.CreateUser(name, password, null, false);
        }

        public ClientLogic Connect(string name = "admin", string password = "secret")
        {
            ClientLogic logic = new ClientLogic(null);
            logic.StartService("127.0.0.1", Server.Port, User(name, password), Folder + "cache" + Path.DirectorySeparatorChar);
            logic.ReloadUsers();
            logic.ReloadCustomProperties();
            logic.ReloadCategories();
            logic.ReloadAlbums();
            return logic;
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }
}
