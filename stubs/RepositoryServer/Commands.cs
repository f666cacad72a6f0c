// Stand-in for the repository server, which this project does not have, written from the client's calls.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Common;
using Common.CBO;
using Common.Enums;
using Common.Lexicon;
using MyRepositoryNetwork;
using Raltanex.Common.Types;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepository.Utils.Exceptions;
using Raltanex.MyRepositoryData;
using Raltanex.MyRepositoryData.CBO;
using Raltanex.MyRepositoryData.Entities;

namespace MyRepositoryServer
{
    /// <summary>
    /// The commands of the stand-in repository server, in the order ClientLogic sends and reads them.
    /// </summary>
    public partial class RepositoryServer
    {
        private static readonly string[] textExtensions = { ".txt", ".csv", ".xml", ".html", ".rtf" };

        /// <summary>
        /// Runs a command that needs no more messages; called under the lock.
        /// </summary>
        private byte[] Execute(UserItem user, MptCommandsEnum command, byte[] request)
        {
            switch (command)
            {
                case MptCommandsEnum.C006_LoadRepositoryUsers:
                    return Serialize(Keyed(data.Users, u => u.Id));
                case MptCommandsEnum.C007_LoadRepositoryCustomProperties:
                    return Serialize(data.CustomProperties);
                case MptCommandsEnum.C008_LoadRepositoryCategories:
                    return Serialize(Keyed(data.Categories, c => c.Id));
                case MptCommandsEnum.C009_LoadRepositoryAlbums:
                    return Serialize(Keyed(data.Albums, a => a.Id));
                case MptCommandsEnum.C010_LoadAlbumMembers:
                    uint albumId = FindAlbum(((AlbumItem)Deserialize(request)).Id).Id;
                    return SerializeMembers(data.Members.Where(m => m.AlbumId == albumId));
                case MptCommandsEnum.C011_LoadAlbumMemberThumb:
                    return LoadThumb(request, "thumb");
                case MptCommandsEnum.C012_LoadBiggerAlbumMemberThumb:
                    return LoadThumb(request, "middle");
                case MptCommandsEnum.C013_LoadAlbumMemberFile:
                    return LoadFile((GenericTrio<uint, uint, short>)Deserialize(request));
                case MptCommandsEnum.C014_LoadAlbumMemberFileInfo:
                    return Serialize(LoadFileInfo(AlbumMembersCache.BinaryDeserializeAlbumMember(request)));
                case MptCommandsEnum.C015_LoadVoiceComment:
                    return LoadVoiceComment(StoredMember(request));
                case MptCommandsEnum.C016_LoadServerActivity:
                    return Serialize(data.Activity.Skip(Math.Max(0, data.Activity.Count - 100)).ToList());
                case MptCommandsEnum.C018_Search:
                    return Search(user, (AlbumMemberSearcher)Deserialize(request));
                case MptCommandsEnum.C019_SearchFulltext:
                    return SearchFulltext(user, (string[])Deserialize(request));
                case MptCommandsEnum.C020_CreateCustomProperty:
                    return Serialize(CreateCustomProperty(user, (CustomPropertyInfo)Deserialize(request)));
                case MptCommandsEnum.C021_CreateCategory:
                    return Serialize(CreateCategory(user, (CategoryItem)Deserialize(request)));
                case MptCommandsEnum.C022_CreateAlbum:
                    return Serialize(CreateAlbum(user, (AlbumItem)Deserialize(request)));
                case MptCommandsEnum.C027_UpdateCategory:
                    return Serialize(UpdateCategory(user, (CategoryItem)Deserialize(request)));
                case MptCommandsEnum.C028_UpdateCategoryOfAlbum:
                    return Serialize(UpdateAlbum(user, (AlbumItem)Deserialize(request), true));
                case MptCommandsEnum.C050_UpdateAlbum:
                    return Serialize(UpdateAlbum(user, (AlbumItem)Deserialize(request), false));
                case MptCommandsEnum.C029_UpdateCustomProperty:
                    return Serialize(UpdateCustomProperty(user, (CustomPropertyInfo)Deserialize(request)));
                case MptCommandsEnum.C030_UpdateAlbumMember:
                    return AlbumMembersCache.BinarySerializeAlbumMember(UpdateMember(user, AlbumMembersCache.BinaryDeserializeAlbumMember(request)));
                case MptCommandsEnum.C031_UpdateAlbumMembers:
                    return Serialize(((List<AlbumMember>)Deserialize(request)).Select(m => UpdateMember(user, m)).ToList());
                case MptCommandsEnum.C032_UpdateCurrentVersionOfAlbumMember:
                    return AlbumMembersCache.BinarySerializeAlbumMember(ChangeCurrentVersion(user, AlbumMembersCache.BinaryDeserializeAlbumMember(request)));
                case MptCommandsEnum.C033_UpdateUser:
                    return Serialize(UpdateUser(user, (GenericDuoCBO<UserItem, bool>)Deserialize(request)));
                case MptCommandsEnum.C035_ResizeImage:
                    GenericDuoCBO<byte[], Size> resize = (GenericDuoCBO<byte[], Size>)Deserialize(request);
                    if (resize.SecondObject.Width <= 0 || resize.SecondObject.Height <= 0)
                        throw new NoticeException("The new size must be positive.");
                    return EditImage(user, resize.FirstObject, "Resized image", image => Media.Resize(image, resize.SecondObject));
                case MptCommandsEnum.C036_RotateFlipImage:
                    GenericDuoCBO<byte[], RotateFlipType> rotate = (GenericDuoCBO<byte[], RotateFlipType>)Deserialize(request);
                    return EditImage(user, rotate.FirstObject, "Rotated image", image =>
                    {
                        Bitmap copy = new Bitmap(image);
                        copy.RotateFlip(rotate.SecondObject);
                        return copy;
                    });
                case MptCommandsEnum.C037_ColorEffectOverImage:
                    GenericDuoCBO<byte[], float[]> effect = (GenericDuoCBO<byte[], float[]>)Deserialize(request);
                    return EditImage(user, effect.FirstObject, "Changed colours of image",
                        image => Media.ChangeBrightnessContrastColor(image, effect.SecondObject[0], effect.SecondObject[1], effect.SecondObject[2]));
                case MptCommandsEnum.C038_RemoveCustomProperty:
                    RemoveCustomProperty(user, (ushort)Deserialize(request));
                    return null;
                case MptCommandsEnum.C039_RemoveCategory:
                    RemoveCategory(user, (uint)Deserialize(request));
                    return null;
                case MptCommandsEnum.C040_RemoveAlbum:
                    AlbumItem album = FindAlbum((uint)Deserialize(request));
                    RemoveAlbum(album);
                    AddActivity(user, "Removed album", album.Name);
                    return null;
                case MptCommandsEnum.C041_RemoveAlbumMember:
                    AlbumMember member = StoredMember(request);
                    RemoveMember(member);
                    AddActivity(user, "Removed file", member.Name);
                    return null;
                case MptCommandsEnum.C042_RemoveVoiceComment:
                    return AlbumMembersCache.BinarySerializeAlbumMember(RemoveVoiceComment(user, StoredMember(request)));
                default:
                    throw new NoticeException("The server does not know the command " + command + ".");
            }
        }

        #region Reading

        private byte[] LoadThumb(byte[] request, string kind)
        {
            GenericDuoCBO<byte[], short> wanted = (GenericDuoCBO<byte[], short>)Deserialize(request);
            AlbumMember member = AlbumMembersCache.BinaryDeserializeAlbumMember(wanted.FirstObject);
            return ReadIfExists(VersionFile(member.Id, wanted.SecondObject, kind));
        }

        private byte[] LoadFile(GenericTrio<uint, uint, short> wanted)
        {
            AlbumMember member = FindMember(wanted.SecondObject);
            byte[] file = ReadIfExists(VersionFile(member.Id, wanted.ThirdObject, "file"));
            if (file == null)
                throw new NoticeException(string.Format("The version {0} of {1} does not exist.", wanted.ThirdObject, member.Name));
            return file;
        }

        private FileDetailInfo LoadFileInfo(AlbumMember member)
        {
            FileDetailInfo info = new FileDetailInfo();
            AlbumMember stored = data.Members.Find(m => m.Id == member.Id);
            if (stored != null && Media.GetMediaType(stored.Name) == MediaType.Image)
                try
                {
                    using (FileStream file = File.OpenRead(VersionFile(stored.Id, stored.CurrentVersionNumber, "file")))
                    using (Image image = Image.FromStream(file, false, false))
                        info.ImageSize = image.Size;
                }
                catch (Exception)
                {
                    info.ImageSize = null;
                }
            return info;
        }

        private byte[] LoadVoiceComment(AlbumMember member)
        {
            byte[] file = ReadIfExists(VoiceCommentFile(member.Id));
            if (!member.HasVoiceComment || file == null)
                throw new NoticeException(member.Name + " has no voice comment.");
            return file;
        }

        /// <summary>
        /// The members the searcher finds, at most one more than the limit.
        /// </summary>
        private byte[] Search(UserItem user, AlbumMemberSearcher searcher)
        {
            List<AlbumMember> found = data.Members.Where(m => IsVisible(user, m) && searcher.EvaulateSearch(m, this)).Take(resultLimit + 1).ToList();
            return Serialize(new GenericDuoCBO<int, byte[]>(resultLimit, SerializeMembers(found)));
        }

        /// <summary>
        /// The member versions whose full-text entry holds every key, of at most one member more
        /// than the limit (the client counts members).
        /// </summary>
        private byte[] SearchFulltext(UserItem user, string[] keys)
        {
            OrderedDictionary results = new OrderedDictionary();
            HashSet<uint> found = new HashSet<uint>();
            foreach (AlbumMember member in data.Members.Where(m => keys.Length > 0 && IsVisible(user, m)))
                for (short version = 1; version <= member.LastVersionNumber && (found.Count <= resultLimit || found.Contains(member.Id)); version++)
                {
                    List<string> entry;
                    long key = RepositoryData.FullTextKey(member.Id, version);
                    if (data.FullText.TryGetValue(key, out entry) && keys.All(entry.Contains))
                    {
                        results.Add(key, member);
                        found.Add(member.Id);
                    }
                }
            return Serialize(new GenericDuoCBO<int, OrderedDictionary>(resultLimit, results));
        }

        /// <summary>
        /// The rule the client's tree shows categories by: public, administrator, or a right on it.
        /// </summary>
        private bool IsVisible(UserItem user, AlbumMember member)
        {
            AlbumItem album = data.Albums.Find(a => a.Id == member.AlbumId);
            CategoryItem category = album == null ? null : data.Categories.Find(c => c.Id == album.CategoryId);
            return category == null || category.IsPublic || user.IsAdministrator || category.GetUserRight(user.Id) != null;
        }

        #endregion Reading

        #region Properties, categories, albums and users

        private ushort CreateCustomProperty(UserItem user, CustomPropertyInfo property)
        {
            CheckName(property.Name);
            property.Id = ++data.LastCustomPropertyId;
            property.TimeStamp = DateTime.Now;
            data.CustomProperties.Add(property);
            AddActivity(user, "Created custom property", property.Name);
            return property.Id;
        }

        private CustomPropertyInfo UpdateCustomProperty(UserItem user, CustomPropertyInfo property)
        {
            CustomPropertyInfo stored = FindCustomProperty(property.Id);
            CheckName(property.Name);
            if (property.Type != stored.Type)
                throw new NoticeException(string.Format("The type of the property {0} cannot be changed.", stored.Name));
            stored.Name = property.Name;
            stored.RegularExpression = property.RegularExpression;
            stored.RegExOptions = property.RegExOptions;
            stored.RegExErrorMessage = property.RegExErrorMessage;
            stored.TimeStamp = DateTime.Now;
            AddActivity(user, "Updated custom property", stored.Name);
            return stored;
        }

        private void RemoveCustomProperty(UserItem user, ushort id)
        {
            CustomPropertyInfo stored = FindCustomProperty(id);
            data.CustomProperties.Remove(stored);
            foreach (AlbumMember member in data.Members)
                member.CustomProperties.Remove(id);
            AddActivity(user, "Removed custom property", stored.Name);
        }

        private uint CreateCategory(UserItem user, CategoryItem category)
        {
            CheckName(category.Name);
            category.Id = ++data.LastCategoryId;
            category.DateOfInsertToSystem = category.TimeStamp = DateTime.Now;
            category.UserRights = category.UserRights ?? new List<UserRight>();
            data.Categories.Add(category);
            AddActivity(user, "Created category", category.Name);
            return category.Id;
        }

        private CategoryItem UpdateCategory(UserItem user, CategoryItem category)
        {
            CategoryItem stored = FindCategory(category.Id);
            CheckName(category.Name);
            stored.Name = category.Name;
            stored.Comment = category.Comment;
            stored.IsPublic = category.IsPublic;
            stored.UserRights = category.UserRights ?? new List<UserRight>();
            stored.TimeStamp = DateTime.Now;
            AddActivity(user, "Updated category", stored.Name);
            return stored;
        }

        private void RemoveCategory(UserItem user, uint id)
        {
            CategoryItem stored = FindCategory(id);
            foreach (AlbumItem album in data.Albums.FindAll(a => a.CategoryId == id))
                RemoveAlbum(album);
            data.Categories.Remove(stored);
            AddActivity(user, "Removed category", stored.Name);
        }

        private uint CreateAlbum(UserItem user, AlbumItem album)
        {
            CheckName(album.Name);
            if (album.CategoryId != 0)
                FindCategory(album.CategoryId);
            album.Id = ++data.LastAlbumId;
            album.DateOfInsertToSystem = album.TimeStamp = DateTime.Now;
            data.Albums.Add(album);
            AddActivity(user, "Created album", album.Name);
            return album.Id;
        }

        /// <summary>
        /// Changes an album's name and comment, or, when moving, its category.
        /// </summary>
        private AlbumItem UpdateAlbum(UserItem user, AlbumItem album, bool moving)
        {
            AlbumItem stored = FindAlbum(album.Id);
            if (moving)
            {
                if (album.CategoryId != 0)
                    FindCategory(album.CategoryId);
                stored.CategoryId = album.CategoryId;
            }
            else
            {
                CheckName(album.Name);
                stored.Name = album.Name;
                stored.Comment = album.Comment;
            }
            stored.TimeStamp = DateTime.Now;
            AddActivity(user, moving ? "Moved album" : "Updated album", stored.Name);
            return stored;
        }

        private void RemoveAlbum(AlbumItem album)
        {
            foreach (AlbumMember member in data.Members.FindAll(m => m.AlbumId == album.Id))
                RemoveMember(member);
            data.Albums.Remove(album);
        }

        /// <summary>
        /// Changes a user's full name and, when asked, his password; only his own unless he is an
        /// administrator.
        /// </summary>
        private UserItem UpdateUser(UserItem user, GenericDuoCBO<UserItem, bool> change)
        {
            UserItem stored = data.Users.Find(u => u.Id == change.FirstObject.Id);
            if (stored == null)
                throw new NoticeException("The user does not exist.");
            if (stored != user && !user.IsAdministrator)
                throw new NoticeException("Only an administrator may change another user.");
            if (change.SecondObject && (change.FirstObject.PasswordAsHash == null || change.FirstObject.PasswordAsHash.Length == 0))
                throw new NoticeException("The new password is missing.");
            stored.FullName = change.FirstObject.FullName;
            if (change.SecondObject)
                stored.PasswordAsHash = change.FirstObject.PasswordAsHash;
            AddActivity(user, change.SecondObject ? "Changed password of user" : "Updated user", stored.Identity.Name);
            return stored;
        }

        #endregion Properties, categories, albums and users

        #region Album members

        /// <summary>
        /// C023 and C024: acknowledges the member, receives its normal thumb, middle thumb and
        /// file, and stores them as a new member or as the member's new current version.
        /// </summary>
        private byte[] Upload(Stream stream, UserItem user, NetDataObject request)
        {
            GenericDuoCBO<byte[], List<string>> upload = (GenericDuoCBO<byte[], List<string>>)Deserialize(request.ByteData);
            AlbumMember sent = AlbumMembersCache.BinaryDeserializeAlbumMember(upload.FirstObject);
            bool newVersion = request.Command == MptCommandsEnum.C024_CreateNewVersionOfAlbumMember;
            lock (sync)
                CheckUpload(sent, newVersion);
            Send(stream, request.Command, null);

            string[] files = { TempFile(""), TempFile(""), TempFile("") };
            try
            {
                foreach (string file in files)
                    NetDataObject.Receive(stream, file, null);
                lock (sync)
                {
                    AlbumMember member = CheckUpload(sent, newVersion);
                    if (member == null)
                    {
                        member = new AlbumMember { Id = ++data.LastMemberId, AlbumId = sent.AlbumId, Name = sent.Name, DateOfInsertToSystem = DateTime.Now };
                        data.Members.Add(member);
                    }
                    short version = (short)(member.LastVersionNumber + 1);
                    PlaceVersion(member.Id, version, files);
                    member.CustomProperties = KnownValues(sent.CustomProperties);
                    AddVersion(user, member, version, newVersion ? HistoryOperationTypeEnum.UpdateFromClient : HistoryOperationTypeEnum.Insert);
                    Index(member, version, upload.SecondObject);
                    AddActivity(user, newVersion ? "Added new version of file" : "Inserted file", member.Name);
                    Save();
                    return AlbumMembersCache.BinarySerializeAlbumMember(member);
                }
            }
            finally
            {
                foreach (string file in files)
                    File.Delete(file);
            }
        }

        /// <summary>
        /// The stored member for a new version, or null for a new member in an existing album.
        /// </summary>
        private AlbumMember CheckUpload(AlbumMember sent, bool newVersion)
        {
            if (newVersion)
                return FindMember(sent.Id);
            FindAlbum(sent.AlbumId);
            CheckName(sent.Name);
            return null;
        }

        /// <summary>
        /// Makes the placed version the member's last and current one and records it.
        /// </summary>
        private void AddVersion(UserItem user, AlbumMember member, short version, HistoryOperationTypeEnum operation)
        {
            member.LastVersionNumber = member.CurrentVersionNumber = version;
            SetFileSize(member);
            AddHistory(user, member, operation);
        }

        /// <summary>
        /// Indexes a version by the keys given at upload and, for a plain-text file, its words.
        /// </summary>
        private void Index(AlbumMember member, short version, List<string> keys)
        {
            StringBuilder text = new StringBuilder(string.Join(" ", keys ?? new List<string>()));
            string file = VersionFile(member.Id, version, "file");
            if (textExtensions.Contains(Path.GetExtension(member.Name).ToLower()) && File.Exists(file))
                text.Append(' ').Append(File.ReadAllText(file));
            List<string> normalized = Lexicon.GetNormalizedKeysFromText(text);
            if (normalized.Count > 0)
                data.FullText[RepositoryData.FullTextKey(member.Id, version)] = normalized;
        }

        /// <summary>
        /// C035-C037: edits the current version of an image into a new version with new thumbs,
        /// saved in the image's own format; its full-text keys carry over.
        /// </summary>
        private byte[] EditImage(UserItem user, byte[] memberData, string action, Func<Bitmap, Image> edit)
        {
            AlbumMember member = StoredMember(memberData);
            string source = VersionFile(member.Id, member.CurrentVersionNumber, "file");
            if (Media.GetMediaType(member.Name) != MediaType.Image || !File.Exists(source) || new FileInfo(source).Length == 0)
                throw new NoticeException(member.Name + " is not an image.");

            string[] files = { TempFile(".thumb"), TempFile(".middle"), TempFile(Path.GetExtension(member.Name)) };
            try
            {
                ImageFormat format;
                using (FileStream file = File.OpenRead(source))
                using (Image original = Image.FromStream(file))
                    format = original.RawFormat;
                using (Bitmap image = (Bitmap)Media.LoadImage(source))
                using (Image result = edit(image))
                    result.Save(files[2], format);
                for (int i = 0; i < 2; i++)
                    using (Stream thumb = Media.GetThumbFromMediaFile(files[2], i == 1))
                    using (FileStream target = File.Create(files[i]))
                        if (thumb != null)
                            thumb.CopyTo(target);

                short version = (short)(member.LastVersionNumber + 1);
                List<string> keys;
                if (data.FullText.TryGetValue(RepositoryData.FullTextKey(member.Id, member.CurrentVersionNumber), out keys))
                    data.FullText[RepositoryData.FullTextKey(member.Id, version)] = new List<string>(keys);
                PlaceVersion(member.Id, version, files);
                AddVersion(user, member, version, HistoryOperationTypeEnum.Update);
                AddActivity(user, action, member.Name);
                return AlbumMembersCache.BinarySerializeAlbumMember(member);
            }
            finally
            {
                foreach (string file in files)
                    File.Delete(file);
            }
        }

        /// <summary>
        /// Changes a member's name and custom property values.
        /// </summary>
        private AlbumMember UpdateMember(UserItem user, AlbumMember sent)
        {
            AlbumMember member = FindMember(sent.Id);
            CheckName(sent.Name);
            member.Name = sent.Name;
            member.CustomProperties = KnownValues(sent.CustomProperties);
            AddHistory(user, member, HistoryOperationTypeEnum.UpdateProperties);
            AddActivity(user, "Updated file", member.Name);
            return member;
        }

        private AlbumMember ChangeCurrentVersion(UserItem user, AlbumMember sent)
        {
            AlbumMember member = FindMember(sent.Id);
            if (sent.CurrentVersionNumber < 1 || sent.CurrentVersionNumber > member.LastVersionNumber)
                throw new NoticeException(string.Format("The version {0} of {1} does not exist.", sent.CurrentVersionNumber, member.Name));
            member.CurrentVersionNumber = sent.CurrentVersionNumber;
            SetFileSize(member);
            AddHistory(user, member, HistoryOperationTypeEnum.ChangeCurrentVersion);
            AddActivity(user, "Changed current version of file", member.Name);
            return member;
        }

        /// <summary>
        /// C026: acknowledges the member, receives the voice comment file and stores it.
        /// </summary>
        private byte[] AppendVoiceComment(Stream stream, UserItem user, byte[] request)
        {
            uint memberId;
            lock (sync)
                memberId = StoredMember(request).Id;
            Send(stream, MptCommandsEnum.C026_AppendVoiceComment, null);

            string temp = TempFile("");
            try
            {
                NetDataObject.Receive(stream, temp, null);
                lock (sync)
                {
                    AlbumMember member = FindMember(memberId);
                    File.Delete(VoiceCommentFile(member.Id));
                    Directory.CreateDirectory(MemberFolder(member.Id));
                    File.Move(temp, VoiceCommentFile(member.Id));
                    member.HasVoiceComment = true;
                    AddHistory(user, member, HistoryOperationTypeEnum.AppendVoiceComment);
                    AddActivity(user, "Appended voice comment", member.Name);
                    Save();
                    return AlbumMembersCache.BinarySerializeAlbumMember(member);
                }
            }
            finally
            {
                File.Delete(temp);
            }
        }

        private AlbumMember RemoveVoiceComment(UserItem user, AlbumMember member)
        {
            File.Delete(VoiceCommentFile(member.Id));
            member.HasVoiceComment = false;
            AddHistory(user, member, HistoryOperationTypeEnum.RemoveVoiceComment);
            AddActivity(user, "Removed voice comment", member.Name);
            return member;
        }

        private void RemoveMember(AlbumMember member)
        {
            for (short version = 1; version <= member.LastVersionNumber; version++)
                data.FullText.Remove(RepositoryData.FullTextKey(member.Id, version));
            if (Directory.Exists(MemberFolder(member.Id)))
                Directory.Delete(MemberFolder(member.Id), true);
            data.Members.Remove(member);
        }

        private void SetFileSize(AlbumMember member)
        {
            string file = VersionFile(member.Id, member.CurrentVersionNumber, "file");
            member.FileSize = File.Exists(file) ? new FileInfo(file).Length : 0;
        }

        /// <summary>
        /// The values of properties that exist.
        /// </summary>
        private Dictionary<ushort, object> KnownValues(Dictionary<ushort, object> values)
        {
            Dictionary<ushort, object> known = new Dictionary<ushort, object>();
            if (values != null)
                foreach (KeyValuePair<ushort, object> pair in values)
                    if (pair.Value != null && data.CustomProperties.Exists(p => p.Id == pair.Key))
                        known.Add(pair.Key, pair.Value);
            return known;
        }

        #endregion Album members

        #region Helpers

        /// <summary>
        /// Records an operation in the member's history; a version operation names the new
        /// version, the others the current one.
        /// </summary>
        private static void AddHistory(UserItem user, AlbumMember member, HistoryOperationTypeEnum operation)
        {
            member.TimeStamp = DateTime.Now;
            member.History.Add(new HistoryItem { OperationType = operation, VersionNumber = member.CurrentVersionNumber, UserId = user.Id, Date = member.TimeStamp });
        }

        private void AddActivity(UserItem user, string action, string target)
        {
            data.Activity.Add(new GlobalHistory { Date = DateTime.Now, UserId = user.Id, UserName = user.ToString(), Action = action, Target = target });
            if (data.Activity.Count > 1000)
                data.Activity.RemoveAt(0);
        }

        private UserItem FindUser(string name)
        {
            return data.Users.Find(u => string.Equals(u.Identity.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        private AlbumMember StoredMember(byte[] memberData)
        {
            return FindMember(AlbumMembersCache.BinaryDeserializeAlbumMember(memberData).Id);
        }

        private AlbumMember FindMember(uint id)
        {
            return Found(data.Members.Find(m => m.Id == id), "The file does not exist any more.");
        }

        private AlbumItem FindAlbum(uint id)
        {
            return Found(data.Albums.Find(a => a.Id == id), "The album does not exist any more.");
        }

        private CategoryItem FindCategory(uint id)
        {
            return Found(data.Categories.Find(c => c.Id == id), "The category does not exist any more.");
        }

        private CustomPropertyInfo FindCustomProperty(ushort id)
        {
            return Found(data.CustomProperties.Find(p => p.Id == id), "The custom property does not exist any more.");
        }

        private static T Found<T>(T item, string message) where T : class
        {
            if (item == null)
                throw new NoticeException(message);
            return item;
        }

        private static void CheckName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new NoticeException("The name must not be empty.");
        }

        private static OrderedDictionary Keyed<T, TKey>(List<T> items, Func<T, TKey> key)
        {
            OrderedDictionary keyed = new OrderedDictionary();
            foreach (T item in items)
                keyed.Add(key(item), item);
            return keyed;
        }

        private static byte[] SerializeMembers(IEnumerable<AlbumMember> members)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                AlbumMembersCache.BinarySerializeAlbumMembers(Keyed(members.ToList(), m => m.Id), stream);
                return stream.ToArray();
            }
        }

        private static byte[] Serialize(object value)
        {
            return ArrayTools.BinarySerializeObject(value);
        }

        private static object Deserialize(byte[] value)
        {
            return ArrayTools.BinaryDeserializeObject(value);
        }

        #endregion Helpers
    }
}
