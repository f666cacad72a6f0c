/*
 * Keeps a disk copy of users, custom properties, categories, albums, album members and thumbnails
 * under one cache directory. Lists are written with BinaryFormatter and read back through a binder
 * that limits which types may be rebuilt. Writes are skipped entirely when cacheLevel is 0 and
 * swallow any error, so a failed write leaves the older file in place. Reads report a missing or
 * unreadable file differently per kind: users, custom properties and categories throw, while
 * albums, album members and thumbnails return null. The remove methods delete per-version files
 * and ignore individual failures.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Common.CBO;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepository.Utils.Exceptions;
using Raltanex.MyRepositoryClient.Properties;
using Raltanex.MyRepositoryData;


namespace MyRepositoryClient.Logic
{
    public class FileCache
    {
        /// <summary>
        /// Used as a raw prefix: file names are appended directly, as in cacheDir + "Users.dat". It
        /// is therefore expected to end with a directory separator.
        /// </summary>
        private String cacheDir;
        /// <summary>
        /// A value of 0 turns off every Add method, and any other value lets them write. Reads and
        /// removals ignore this setting.
        /// </summary>
        private byte cacheLevel = 1;

        public FileCache(String cacheDir, byte cacheLevel)
        {
            this.cacheDir = cacheDir;
            this.cacheLevel = cacheLevel;
        }

        /// <summary>
        /// Deletes the whole cache tree recursively. A failure is shown in a message box rather
        /// than thrown, and the tree may then be only partly deleted.
        /// </summary>
        public void ClearCache()
        {
            try
            {
                if (Directory.Exists(cacheDir))
                    Directory.Delete(cacheDir, true);
            }
            catch (Exception ex)
            {
                MessageBoxUtils.InfoOk(ex.Message);
            }
        }

        #region User

        /// <summary>
        /// Any failure, whether a missing file or a type rejected by the binder, becomes
        /// UnavailableCacheException, so callers cannot tell these cases apart.
        /// </summary>
        public OrderedDictionary GetUsers()
        {
            OrderedDictionary users = null;
            try
            {
                using (FileStream fs = new FileStream(cacheDir + "Users.dat", FileMode.Open))
                {
                    IFormatter formatter = new BinaryFormatter();
                    formatter.Binder = new CacheSerializationBinder();
                    users = (OrderedDictionary)formatter.Deserialize(fs);
                }
            }
            catch
            {
                throw new UnavailableCacheException(Resources.T029);
            }
            return users;
        }

        /// <summary>
        /// FileMode.Create replaces any existing file. Writing uses no binder; only reading
        /// restricts types.
        /// </summary>
        public void AddUsers(OrderedDictionary users)
        {
            if (cacheLevel == 0)
                return;

            try
            {
                using (FileStream fs = new FileStream(cacheDir + "Users.dat", FileMode.Create))
                {
                    IFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(fs, users);
                    fs.Close();
                }
            }
            catch { }
        }      
        #endregion

        #region CustomProperty
        
        /// <summary>
        /// Unlike GetUsers, a failure here is reported as NoticeException.
        /// </summary>
        public System.Collections.Generic.List<CustomPropertyInfo> GetCustomProperties()
        {
            System.Collections.Generic.List<CustomPropertyInfo> customProperties = null;
            try
            {
                using (FileStream fs = new FileStream(cacheDir + "CustomProperties.dat", FileMode.Open))
                {
                    IFormatter formatter = new BinaryFormatter();
                    formatter.Binder = new CacheSerializationBinder();
                    customProperties = (System.Collections.Generic.List<CustomPropertyInfo>)formatter.Deserialize(fs);
                }
            }
            catch
            {
                throw new NoticeException(Resources.T029);
            }
            return customProperties;
        }

        public void AddCustomProperties(System.Collections.Generic.List<CustomPropertyInfo> customProperties)
        {
            if (cacheLevel == 0)
                return;

            try
            {
                using (FileStream fs = new FileStream(cacheDir + "CustomProperties.dat", FileMode.Create))
                {
                    IFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(fs, customProperties);
                    fs.Close();
                }
            }
            catch { }
        }
        #endregion

        #region Category

        /// <summary>
        /// A failure is reported as NoticeException, with a different resource text than the other
        /// readers use.
        /// </summary>
        public OrderedDictionary GetCategories()
        {
            OrderedDictionary categories = null;
            try
            {
                using (FileStream fs = new FileStream(cacheDir + "Categories.dat", FileMode.Open))
                {
                    IFormatter formatter = new BinaryFormatter();
                    formatter.Binder = new CacheSerializationBinder();
                    categories = (OrderedDictionary)formatter.Deserialize(fs);
                }
            }
            catch
            {
                throw new NoticeException(Resources.T019);
            }
            return categories;
        }

        public void AddCategories(OrderedDictionary categories)
        {
            if (cacheLevel == 0)
                return;

            try
            {
                using (FileStream fs = new FileStream(cacheDir + "Categories.dat", FileMode.Create))
                {
                    IFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(fs, categories);
                    fs.Close();
                }

            }
            catch { }
        }

        #endregion

        #region Album
      
        /// <summary>
        /// Returns null when the file is missing or unreadable, and also when its content is not an
        /// OrderedDictionary, because of the as cast.
        /// </summary>
        public OrderedDictionary GetAlbums()
        {
            try
            {
                using (FileStream fs = new FileStream(cacheDir + "Albums.dat", FileMode.Open))
                {
                    IFormatter formatter = new BinaryFormatter();
                    formatter.Binder = new CacheSerializationBinder();
                    return formatter.Deserialize(fs) as OrderedDictionary;
                }
            }
            catch
            {
                return null;
            }
        }

        public void AddAlbums(OrderedDictionary albums)
        {
            if (cacheLevel == 0)
                return;

            try
            {
                using (FileStream fs = new FileStream(cacheDir + "Albums.dat", FileMode.Create))
                {
                    IFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(fs, albums);
                    fs.Close();
                }
            }
            catch { }
        }      
        #endregion

        #region AlbumMember

        /// <summary>
        /// Checks for the file first, so a missing file returns null without an exception being
        /// raised. For example, albumId 42 maps to AlbumMembers42.dat. Decoding is left to
        /// AlbumMembersCache.BinaryDeserializeAlbumMembers.
        /// </summary>
        public OrderedDictionary GetAlbumMembers(UInt32 albumId)
        {
            try
            {
                string filePath = cacheDir + String.Format("AlbumMembers{0}.dat", albumId);
                if (!File.Exists(filePath))
                    return null;

                using (FileStream fs = new FileStream(filePath, FileMode.Open))
                {
                    return AlbumMembersCache.BinaryDeserializeAlbumMembers(fs);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The target path comes from ClientLogic.GetAlbumMembersFilePath rather than being built
        /// here.
        /// </summary>
        public void AddAlbumMembers(OrderedDictionary albumMembers, UInt32 albumId)
        {
            if (cacheLevel == 0)
                return;

            try
            {
                string filePath = ClientLogic.GetAlbumMembersFilePath(albumId, cacheDir);
                
                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    AlbumMembersCache.BinarySerializeAlbumMembers(albumMembers, fs);
                    fs.Close();
                }
            }
            catch { }
        }

        #region Thumb
        /// <summary>
        /// Looks for {cacheDir}\Album_{AlbumId}\{typeOfThumb}_{Id}_{version}.jpg. For example,
        /// member 12, version 1 of album 5 with type Thumb maps to Album_5\Thumb_12_1.jpg. Returns
        /// null when the file is missing or cannot be loaded.
        /// </summary>
        public System.Drawing.Image GetThumb(AlbumMember albumMember, Int16 versionNumber, string typeOfThumb)
        {
            try
            {
                string filePath = String.Format("{0}\\{1}_{2}\\{3}_{4}_{5}.jpg", cacheDir, "Album", albumMember.AlbumId, typeOfThumb, albumMember.Id, versionNumber);
                if (File.Exists(filePath))
                    using (System.Drawing.Image thumb = Common.Media.LoadImage(filePath))
                    {
                        // A new Bitmap copies the pixels, so the returned image stays usable after
                        // the using block disposes the loaded one.
                        return new System.Drawing.Bitmap(thumb);
                    }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Writes the bytes exactly as given into the folder from ClientLogic.GetAlbumPath. If that
        /// folder is missing, the write throws and the error is swallowed.
        /// </summary>
        public void AddThumb(AlbumMember albumMember, Int16 versionNumber, Byte[] thumb, string typeOfThumb)
        {
            if (cacheLevel == 0)
                return;

            try
            {
                string filePath = String.Format("{0}\\{1}_{2}_{3}.jpg", ClientLogic.GetAlbumPath(albumMember.AlbumId, cacheDir), typeOfThumb, albumMember.Id, versionNumber);
                File.WriteAllBytes(filePath, thumb);
            }
            catch { }
        }
        #endregion


        /// <summary>
        /// Deletes the cached originals for versions 1 through LastVersionNumber, for example 1, 2
        /// and 3 when it is 3. Each deletion has its own try, so one locked file does not stop the
        /// rest.
        /// </summary>
        public void RemoveOriginalFiles(AlbumMember albumMember)
        {
            String folder = String.Format("{0}\\{1}_{2}\\", this.cacheDir, "Album", albumMember.AlbumId);
            // Without an album folder nothing is cached for this album, so there is nothing to
            // delete.
            if (!Directory.Exists(folder))
                return;

            for (int i = 0; i < albumMember.LastVersionNumber; i++)
            {
                try
                {
                    FileInfo fi = new FileInfo(ClientLogic.GetOriginalFilePath(albumMember, (short)(i + 1), this.cacheDir));
                    if (fi.Exists)
                        fi.Delete();
                }
                catch { }
            }
        }

        /// <summary>
        /// A null list means every version from 1 to LastVersionNumber; otherwise only the listed
        /// versions are removed. A duplicate version just finds nothing the second time.
        /// </summary>
        public void RemoveThumbs(AlbumMember albumMember, System.Collections.Generic.List<short> versionsToRemove)
        {
            String folder = String.Format("{0}\\{1}_{2}\\", this.cacheDir, "Album", albumMember.AlbumId);
            if (!Directory.Exists(folder))
                return;

            if (versionsToRemove == null)   //remove all versions
            {
                for (int i = 0; i < albumMember.LastVersionNumber; i++)
                    RemoveThumbs(folder, albumMember, (short)(i + 1));
            }
            else  //remove only the specified versions
            {
                foreach (short version in versionsToRemove)
                    RemoveThumbs(folder, albumMember, version);
            }
        }

        /// <summary>
        /// Removes both thumbnail sizes for one version, for example Thumb_12_2.jpg and
        /// MiddleThumb_12_2.jpg for member 12, version 2. Each delete is tried separately, so a
        /// failure on one still lets the other be attempted.
        /// </summary>
        private void RemoveThumbs(string albumPath, AlbumMember albumMember, short versionNumber)
        {
            try
            {
                FileInfo fi = new FileInfo(String.Format("{0}\\{1}_{2}_{3}.jpg", albumPath, "Thumb", albumMember.Id, versionNumber));
                if (fi.Exists)
                    fi.Delete();
            }
            catch { }

            //middle thumb
            try
            {
                FileInfo fi = new FileInfo(String.Format("{0}\\{1}_{2}_{3}.jpg", albumPath, "MiddleThumb", albumMember.Id, versionNumber));
                if (fi.Exists)
                    fi.Delete();
            }
            catch { }
        }

        /// <summary>
        /// The path comes from ClientLogic.GetVoiceCommentFilePath. A missing file or failed delete
        /// is ignored, and unlike the other removals the album folder is not checked first.
        /// </summary>
        public void RemoveVoiceComment(AlbumMember albumMember)
        {
            try
            {
                FileInfo fi = new FileInfo(ClientLogic.GetVoiceCommentFilePath(albumMember, this.cacheDir));
                if (fi.Exists)
                    fi.Delete();
            }
            catch { }
        }
        #endregion  

        /// <summary>
        /// Limits deserialization to types from mscorlib, System, System.Core, System.Drawing and
        /// the assembly that holds CustomPropertyInfo. Any other type throws
        /// SerializationException, which each Get method turns into its own failure result.
        /// </summary>
        private sealed class CacheSerializationBinder : SerializationBinder
        {
            private static readonly string[] allowedAssemblies = { "mscorlib", "System", "System.Core", "System.Drawing", typeof(CustomPropertyInfo).Assembly.GetName().Name };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // A first check on the declared assembly's simple name alone, made before any type
                // is loaded.
                if (!allowedAssemblies.Contains(new AssemblyName(assemblyName).Name))
                    throw new SerializationException("Unexpected type in cache: " + typeName);

                // With throwOnError set to false, a name that cannot be resolved comes back null
                // and is rejected like a disallowed type.
                Type type = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName), false);
                if (type == null || !IsAllowed(type))
                    throw new SerializationException("Unexpected type in cache: " + typeName);
                return type;
            }

            /// <summary>
            /// Checks a resolved type recursively: arrays by their element type, generics by the
            /// type itself and every argument. For example, List&lt;CustomPropertyInfo&gt; passes
            /// because List comes from mscorlib and its argument from the model assembly. A
            /// delegate type, or the holder used to serialize delegates, fails even when it comes
            /// from an allowed assembly.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                    return IsAllowed(type.GetElementType());
                if (typeof(Delegate).IsAssignableFrom(type) || type.FullName == "System.DelegateSerializationHolder")
                    return false;
                if (!allowedAssemblies.Contains(type.Assembly.GetName().Name))
                    return false;
                if (type.IsGenericType)
                    return type.GetGenericArguments().All(IsAllowed);
                return true;
            }
        }
    }
}
