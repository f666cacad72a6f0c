using System;
using System.IO;
using Common.CBO;
using MyRepositoryClient.Logic;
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
            using (Session session = new Session())
            {
                ClientLogic logic = session.Connect();
                uint categoryId = logic.InsertCategory(new CategoryItem("Trips"));
                logic.InsertAlbum(new AlbumItem("Alps") { CategoryId = categoryId });
                logic.InsertCustomProperty(new CustomPropertyInfo { Name = "Place", Type = TypeCode.String });
                logic.ReloadCustomProperties();
                logic.ReloadCategories();
                logic.ReloadAlbums();

                Assert.True(logic.Connected);
                Assert.Equal("Ann Admin", logic.LoggedUser.ToString());
                Assert.True(logic.LoggedUser.IsAdministrator);
                Assert.Equal(2, logic.Users.Count);
                Assert.Equal("Place", logic.CustomProperties[0].Name);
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
        public void OfflineModeOpensTheCacheOfAnOnlineSession()
        {
            using (Session session = new Session())
            {
                ClientLogic online = session.Connect("bob", "pass");
                uint repositoryId = ClientLogic.RepositoryIdentity;
                online.StopService();

                ClientLogic offline = new ClientLogic(null);
                offline.StartService_Offline(Session.User("BOB", "pass"), session.Folder + "cache" + Path.DirectorySeparatorChar, repositoryId);
                offline.ReloadCategories();
                offline.ReloadAlbums();
                Assert.False(offline.Connected);
                Assert.Equal("Bob User", offline.LoggedUser.ToString());

                Assert.Throws<AuthenticationException>(() => new ClientLogic(null).StartService_Offline(Session.User("bob", "wrong"), session.Folder + "cache" + Path.DirectorySeparatorChar, repositoryId));
            }
        }

        [Fact]
        public void CacheLevelZeroWritesNothing()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            FileCache cache = new FileCache(folder, 0);
            cache.AddUsers(new System.Collections.Specialized.OrderedDictionary());
            cache.AddCategories(new System.Collections.Specialized.OrderedDictionary());
            Assert.Empty(Directory.GetFiles(folder));
            Assert.Throws<UnavailableCacheException>(() => cache.GetUsers());
        }
    }
}
