/*
 * Drives ClientLogic as a load generator. RandomTest picks a random file and chooses actions from
 * the loop counter: category, album and member inserts, updates, new versions and deletions.
 * FullTest creates a fixed number of albums, and CreateAlbumMembers fills each one. Both use the
 * ClientLogic given to the constructor and one shared Random instance. The GetRandom helpers
 * reload the matching list from logic before picking an index, so each pick comes from the latest
 * reloaded list rather than from the state at the start of the run.
 */
using Common.CBO;
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepository.Utils.Exceptions;
using MyRepositoryNetwork;
using System.Threading;
using System.Collections.Generic;

namespace MyRepositoryClient.Logic
{
    public class ClientTests
    {
        /// <summary>
        /// Every insert, update, removal and reload goes through this instance. The test holds no
        /// data of its own apart from the random generator.
        /// </summary>
        private ClientLogic logic;
        private Random random = new Random();

        public ClientTests(ClientLogic clientLogic)
        {
            this.logic = clientLogic;
        }

        /// <summary>
        /// Runs albumMembersCount passes, and the counter i decides what each pass does. A multiple
        /// of 1000 adds a category, a multiple of 20 adds an album, and a multiple of 5 updates a
        /// member and may add a new version. A multiple of 10 removes that member, and a multiple
        /// of 100 removes the album instead of inserting a member. Any exception is appended to
        /// errors.txt and the loop goes on.
        /// </summary>
        public void RandomTest(string filesStore, ToolStripStatusLabel infoControl, int albumMembersCount, UserItem user)
        {
            logic.ReloadCustomProperties();
            logic.ReloadCategories();
            logic.ReloadAlbums();

            // With zero or one property present, the eight standard properties are created. With
            // two or more, nothing is added.
            if (logic.CustomProperties.Count <= 1)
                CreateCustomProperties();

            string[] filePaths = Directory.GetFiles(filesStore);
            for (int i = 0; i < albumMembersCount; i++)
            {
                logic.ReloadCustomProperties();
                logic.ReloadCategories();
                logic.ReloadAlbums();
                // Reloading and sleeping on every pass keeps the lists in step with the changes of
                // earlier passes. It also paces the run at about one pass per second plus the time
                // the calls take.
                Thread.Sleep(1000);

                try
                {
                    // If filesStore holds no files, random.Next(0) returns 0 and filePaths[0]
                    // throws inside the try. Every pass is then logged as an error and nothing is
                    // inserted.
                    string filePath = filePaths[random.Next(filePaths.Length)];
                    AlbumItem album; 
                    CategoryItem category;

                    // This branch is also forced when no category exists, so GetRandomCategory
                    // never indexes an empty list here. At i = 0 both this branch and the album
                    // branch run, so the first pass always builds a fresh category and album.
                    if (i % 1000 == 0 || logic.Categories.Count == 0)
                    {
                        category = new CategoryItem(string.Format("Cat_{0}_{1}", user.Identity.Name, i));
                        category.Comment = "Založil " + user.FullName;
                        category.Id = logic.InsertCategory(category);

                        logic.ReloadCategories();
                        // Re-read from the reloaded list so the local object matches what logic
                        // now holds under the returned id.
                        category = logic.GetCategoryById(category.Id);
                    }
                    else
                        category = GetRandomCategory();

                    // The Count check guarantees that GetRandomAlbum has at least one album to
                    // pick from in the else branch.
                    if (i % 20 == 0 || logic.Albums.Count == 0)
                    {
                        album = new AlbumItem(string.Format("Album_{0}_{1}", user.Identity.Name, i));
                        album.Comment = "Založil " + user.FullName;
                        album.CategoryId = category.Id;
                        album.Id = logic.InsertAlbum(album);

                        logic.ReloadAlbums();
                        album = logic.GetAlbumById(album.Id);

                        infoControl.Text = string.Format("Spracovava sa {0} album.", i.ToString());
                    }
                    else
                        album = GetRandomAlbum();

                    // Null when the album has no members, in which case the update and removal
                    // blocks below are skipped.
                    AlbumMember selectedAlbumMember = GetRandomAlbumMember(album);
                    if (i % 5 == 0 && selectedAlbumMember != null)
                    {
                        //update
                        List<UInt16> keys = new List<ushort>();
                        // The keys are copied into a list first so that assigning values does not
                        // change the collection being enumerated.
                        foreach (UInt16 key in selectedAlbumMember.CustomProperties.Keys)
                            keys.Add(key);

                        // Doubles become 1984.264 and every other value becomes a fixed text, so
                        // each property keeps its kind.
                        foreach (UInt16 key in keys)
                            if (selectedAlbumMember.CustomProperties[key] is double)
                                selectedAlbumMember.CustomProperties[key] = 1984.264;
                            else
                                selectedAlbumMember.CustomProperties[key] = "UDPDATE_1984.264";

                        // The returned member replaces the local one, so the version insert below
                        // works on the updated object.
                        selectedAlbumMember = logic.UpdateAlbumMember(selectedAlbumMember);

                        //pridanie novej verzie iba v pripade ze je to rovnaky typ suboru
                        if (Path.GetExtension(filePath).ToLower() == Path.GetExtension(selectedAlbumMember.Name).ToLower())
                            logic.InsertAlbumMember(MptCommandsEnum.C024_CreateNewVersionOfAlbumMember, selectedAlbumMember, filePath, null, null);
                    }
                    // Every multiple of 10 is also a multiple of 5, so at i = 10 or 20 the member
                    // just updated is removed. At i = 15 it is only updated.
                    if (i % 10 == 0 && selectedAlbumMember != null)
                        logic.RemoveAlbumMember(selectedAlbumMember);
                    if (i % 100 == 0)
                    {
                        // Every 100th pass removes the chosen album and skips the member insert.
                        // At i = 0 this removes the album created a few lines earlier.
                        logic.RemoveAlbum(album);
                        continue;
                    }
                    else
                    {
                        AlbumMember albumMember = new AlbumMember();
                        // For example, identity name u1, i = 7 and file a.jpg give the name
                        // u1_7_a.jpg.
                        albumMember.Name = string.Format("{0}_{1}_{2}", user.Identity.Name, i, Path.GetFileName(filePath));
                        albumMember.AlbumId = album.Id;

                        logic.ReloadCustomProperties();
                        // Each current property gets a value of its declared kind: a random double
                        // in [0, 100000000) or a new GUID string.
                        foreach (CustomPropertyInfo cpInfo in logic.CustomProperties)
                        {
                            if (cpInfo.Type == TypeCode.Double)
                                albumMember.CustomProperties.Add(cpInfo.Id, random.NextDouble() * 100000000);
                            else
                                albumMember.CustomProperties.Add(cpInfo.Id, Guid.NewGuid().ToString());
                        }

                        logic.InsertAlbumMember(MptCommandsEnum.C023_CreateAlbumMember, albumMember, filePath, null, null);
                    }
                }
                catch (Exception ex)
                {
                    // errors.txt is resolved against the current working directory. Each entry
                    // records the time, the message chain from AddInnerMessages and the stack
                    // trace.
                    File.AppendAllText("errors.txt", string.Format("\n\n\n{0} ERROR: {1}\nSTACK TRACE {2}", DateTime.Now, ex.AddInnerMessages(), ex.StackTrace));
                }
            }
        }

        /// <summary>
        /// Creates the eight properties unconditionally, then countOfAlbums albums with category id
        /// 0, each filled with albumMembersCount members. TestUtils.StartTest and
        /// EndTestAndShowresult bracket the whole run.
        /// </summary>
        public void FullTest(ToolStripStatusLabel infoControl, int countOfAlbums, int albumMembersCount)
        {
            TestUtils.StartTest();

            CreateCustomProperties();

            for (int i = 0; i < countOfAlbums; i++)
            {
                // The process id keeps the names of parallel test processes apart. For example,
                // album 3 in process 4120 is named 3_Pid-4120.
                AlbumItem album = new AlbumItem(i + "_Pid-" + Process.GetCurrentProcess().Id);
                album.Comment = "Iterácia " + i;
                album.CategoryId = 0;
                album.Id = logic.InsertAlbum(album);
                infoControl.Text = string.Format("Spracovava sa {0} album.", i.ToString());

                CreateAlbumMembers(album, albumMembersCount);
            }

            TestUtils.EndTestAndShowresult();
        }

        /// <summary>
        /// Each call inserts all eight properties again. The four text properties carry the pattern
        /// ^\D*$, which rejects any digit; the other four are doubles.
        /// </summary>
        public void CreateCustomProperties()
        {
            logic.InsertCustomProperty(new CustomPropertyInfo() { Name = "Mesto", RegExErrorMessage = "Bez čísel", RegularExpression = "^\\D*$", Type = TypeCode.String });
            logic.InsertCustomProperty(new CustomPropertyInfo() { Name = "UlicaCislo", Type = TypeCode.Double });
            logic.InsertCustomProperty(new CustomPropertyInfo() { Name = "ICO", RegExErrorMessage = "Bez čísel", RegularExpression = "^\\D*$", Type = TypeCode.String });
            logic.InsertCustomProperty(new CustomPropertyInfo() { Name = "Počet", Type = TypeCode.Double });
            logic.InsertCustomProperty(new CustomPropertyInfo() { Name = "RC", RegExErrorMessage = "Bez čísel", RegularExpression = "^\\D*$", Type = TypeCode.String });
            logic.InsertCustomProperty(new CustomPropertyInfo() { Name = "Cena", Type = TypeCode.Double });
            logic.InsertCustomProperty(new CustomPropertyInfo() { Name = "Titul", RegExErrorMessage = "Bez čísel", RegularExpression = "^\\D*$", Type = TypeCode.String });
            logic.InsertCustomProperty(new CustomPropertyInfo() { Name = "Vek", Type = TypeCode.Double });
        }

        /// <summary>
        /// Reloads first. With no properties, random.Next(0) returns 0 and indexing position 0
        /// throws.
        /// </summary>
        public CustomPropertyInfo GetRandomCustomPropInfo()
        {
            logic.ReloadCustomProperties();
            return logic.CustomProperties[random.Next(logic.CustomProperties.Count)];
        }

        public AlbumMember GetRandomAlbumMember(AlbumItem album)
        {
            var albumMembers = logic.RetreiveAlbumMembers(album);
            // Returns null for an album without members instead of indexing an empty list.
            return albumMembers.Count > 0 ? (AlbumMember)albumMembers[random.Next(albumMembers.Count)] : null;
        }

        /// <summary>
        /// Reloads before picking, so the index is always within the current list. An empty list
        /// makes the indexing throw.
        /// </summary>
        public AlbumItem GetRandomAlbum()
        {
            logic.ReloadAlbums();
            return (AlbumItem)logic.Albums[random.Next(logic.Albums.Count)];
        }
        /// <summary>
        /// Same pattern as GetRandomAlbum, applied to categories.
        /// </summary>
        public CategoryItem GetRandomCategory()
        {
            logic.ReloadCategories();
            return (CategoryItem)logic.Categories[random.Next(logic.Categories.Count)];
        }

        /// <summary>
        /// Each member goes through three steps in order: an insert with no file, an update of the
        /// returned member, and a new version of the updated one. The order matters because each
        /// step works on the result of the previous one.
        /// </summary>
        public void CreateAlbumMembers(AlbumItem parentAlbum, int albumMembersCount)
        {
            for (int i = 0; i < albumMembersCount; i++)
            {
                AlbumMember albumMember = new AlbumMember();
                albumMember.Name = i + " Skusobny Text ako nazov";
                albumMember.AlbumId = parentAlbum.Id;

                //insert
                AlbumMember am = logic.InsertAlbumMember(MptCommandsEnum.C023_CreateAlbumMember, albumMember, null, null, null);

                //update
                AlbumMember am1 = logic.UpdateAlbumMember(am);

                //insert ver
                logic.InsertAlbumMember(MptCommandsEnum.C024_CreateNewVersionOfAlbumMember, am1, null, null, null);
            }
            // Runs once per call, after the whole batch, so the form can process pending messages
            // such as repainting the status label between albums.
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
