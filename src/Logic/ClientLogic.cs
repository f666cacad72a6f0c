/*
 * Acts as the client's gateway to a repository server. It serves users, custom properties,
 * categories, albums, album members, thumbnails, files and voice comments either from the server
 * over a `TcpNetClient` or from a local `FileCache` when not connected. The connection starts with
 * `StartService` or `StartService_Offline`. Each of these sets the static `RepositoryIdentity`
 * before `CacheDirRoot`, because the cache folder and the `FileCache` are built from both; every
 * cache-backed method depends on that order. Read operations fetch from the server while
 * `Connected` is true, write the result into the cache and prune cached entries the server no
 * longer lists. Without a connection they fall back to the cache. Write operations always talk to
 * the server with a command-then-`Receive` exchange, and `CheckForServerPublicError` turns a
 * server error reply into a `NoticeException`.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Common;
using Common.CBO;
using Common.Interfaces;
using Common.Lexicon;
using Raltanex.Common.Types;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepository.Utils.Exceptions;
using Raltanex.MyRepositoryClient.Properties;
using Raltanex.MyRepositoryData;
using Raltanex.MyRepositoryData.CBO;
using MyRepositoryNetwork;
using Utils;

namespace MyRepositoryClient.Logic
{
  /// <summary>
  /// Implements `IGetDetailById` and `IRetreiveAlbumMemberFile`, so other components can fetch
  /// details and member files through it without depending on the full class.
  /// </summary>
  public class ClientLogic : IGetDetailById, IRetreiveAlbumMemberFile
  {
    /// <summary>
    /// Created by the `CacheDirRoot` setter, so it is null until one of the `StartService` methods
    /// has run; every method that touches the cache needs that first.
    /// </summary>
    FileCache fileCache;
    /// <summary>
    /// May be null; `InsertAlbumMember` checks for this before calling the plugin hook.
    /// </summary>
    PluginContainer pluginContainer;

    /// <summary>
    /// Static, so it is shared by every `ClientLogic` instance in the process; the cache folder
    /// name is derived from it when `CacheDirRoot` is assigned.
    /// </summary>
    public static uint RepositoryIdentity { get; set; }
    /// <summary>
    /// Held for the whole session; each read or write sends one command and then reads the replies
    /// in the order the server sends them.
    /// </summary>
    TcpNetClient netClient;
    public OrderedDictionary Categories { get; set; }
    public OrderedDictionary Albums { get; set; }
    /// <summary>
    /// Looked up again on every access by scanning `Users` for a name equal to the stored
    /// lower-cased login name, so the match ignores case. It is null before `Users` is loaded or
    /// when no user matches.
    /// </summary>
    public UserItem LoggedUser
    {
      get
      {
        if (Users != null)
          for (int i = 0; i < Users.Count; i++)
          {
            UserItem u = (UserItem)Users[i];
            if (u.Identity.Name.ToLower() == loggedUserName)
              return u;
          }
        return null;
      }
    }
    public OrderedDictionary Users { get; set; }
    public List<CustomPropertyInfo> CustomProperties { get; set; }

    public event EventHandler OnlineStatusChanged;
    /// <summary>
    /// Raised from `netClient_OnlineStatusChanged` with this object as sender, so subscribers never
    /// see the underlying network client.
    /// </summary>
    public bool Connected
    {
      get
      {
        // Reports false until a client with a remote endpoint exists, which sends every read
        // method down its cache branch.
        if (netClient == null || RemoteIPEndPoint == null)
          return false;
        else
          return netClient.Connected;
      }
    }

    private string cacheDirRoot;
    /// <summary>
    /// Assigning this has side effects: it creates the repository cache folder and its TEMP
    /// subfolder if missing, and replaces `fileCache`.
    /// </summary>
    public string CacheDirRoot
    {
      get { return cacheDirRoot; }
      set
      {
        cacheDirRoot = value;
        // For example, root "D:\cache\" with `RepositoryIdentity` 7 gives "D:\cache\7\"; the
        // trailing separator matters because `GetAlbumMembersFilePath` appends a file name to
        // `CacheDir.FullName` directly.
        cacheDir = new DirectoryInfo(cacheDirRoot + RepositoryIdentity + "\\");
        if (!cacheDir.Exists)
          cacheDir.Create();
        // Used by `InsertAlbumMember` as the place for orientation-normalized copies of files
        // before upload.
        cacheTempDir = new DirectoryInfo(CacheDir + "\\TEMP\\");
        if (!cacheTempDir.Exists)
          cacheTempDir.Create();
        // A new `FileCache` is made on each assignment, using the cache level from application
        // settings.
        fileCache = new FileCache(CacheDir.FullName, Settings.Default.CacheLevel);
      }
    }

    DirectoryInfo cacheDir;
    /// <summary>
    /// Diretório de cache do repositório
    /// </summary>
    public DirectoryInfo CacheDir
    {
      get { return cacheDir; }
    }

    DirectoryInfo cacheTempDir;
    /// <summary>
    /// Diretório para operações temporárias
    /// </summary>
    public DirectoryInfo CacheTempDir
    {
      get { return cacheTempDir; }
    }

    public IPEndPoint RemoteIPEndPoint
    {
      get
      {
        if (netClient == null)
          return null;
        else
          return netClient.RemoteIPEndPoint;
      }
    }

    /// <summary>
    /// Highest server protocol version `StartService` accepts; a server reporting a larger value is
    /// rejected after connecting.
    /// </summary>
    const byte MAX_ACCEPTED_SERVER_VERSION = 1; //Maxima versao de server aceito.

    public ClientLogic(PluginContainer pluginContainer)
    {
      this.pluginContainer = pluginContainer;
    }

    /// <summary>
    /// Shared image resources; `GetNoPictureFileIcon` hands out copies of these rather than the
    /// instances themselves.
    /// </summary>
    public readonly System.Drawing.Image FileIcon = Resources.File;
    public readonly System.Drawing.Image TextFileIcon = Resources.TXT;
    public readonly System.Drawing.Image RtfFileIcon = Resources.RTF;
    public readonly System.Drawing.Image DocumentFileIcon = Resources.DocumentFile;
    public readonly System.Drawing.Image ODGFileIcon = Resources.OO_ODG;
    public readonly System.Drawing.Image ODTFileIcon = Resources.OO_ODT;
    public readonly System.Drawing.Image ODSFileIcon = Resources.OO_ODS;
    public readonly System.Drawing.Image ODPFileIcon = Resources.OO_ODP;
    public readonly System.Drawing.Image OTTFileIcon = Resources.OO_OTT;
    public readonly System.Drawing.Image MS_DOCMFileIcon = Resources.MS_DOCM;
    public readonly System.Drawing.Image MS_DOCXFileIcon = Resources.MS_DOCX;
    public readonly System.Drawing.Image MS_DOTMFileIcon = Resources.MS_DOTM;
    public readonly System.Drawing.Image MS_DOTXFileIcon = Resources.MS_DOTX;
    public readonly System.Drawing.Image MS_PPTXFileIcon = Resources.MS_PPTX;
    public readonly System.Drawing.Image MS_XPSFileIcon = Resources.MS_XPS;
    public readonly System.Drawing.Image CSVFileIcon = Resources.CSVFileIcon;
    public readonly System.Drawing.Image PDFFileIcon = Resources.PDFFileIcon;
    public readonly System.Drawing.Image AudioFileIcon = Resources.Audio;
    public readonly System.Drawing.Image VideoFileIcon = Resources.VideoFile;
    public readonly System.Drawing.Image NoFileIcon = Resources.NoFile;
    public readonly System.Drawing.Image BadFormatFileIcon = Resources.BadFormat;

    /// <summary>
    /// Picks a placeholder icon for files that have no picture thumbnail, matching on the
    /// lower-cased extension, so ".MP3" and ".mp3" give the same icon. A name without an extension
    /// or with an unlisted one falls to the default generic file icon.
    /// </summary>
    public Image GetNoPictureFileIcon(string fileName)
    {
      Image fileIcon = null;
      switch (Path.GetExtension(fileName).ToLower())
      {
        case ".mid": case ".midi": case ".mod": case ".mp3": case ".mpa": case ".flac": case ".wma": case ".ape": case ".wav":
          fileIcon = AudioFileIcon;
          break;

        case ".avi": case ".avs": case ".moov": case ".mov": case ".movie": case ".mpe": case ".mpeg": case ".mpg": case ".mpga": case ".mv": case ".qt": case ".qtc": case ".3gp": case ".mp4": case ".wmv": case ".flv":
          fileIcon = VideoFileIcon;
          break;

        case ".odt":
          fileIcon = ODTFileIcon;
          break;

        case ".ods":
          fileIcon = ODSFileIcon;
          break;

        case ".odp":
          fileIcon = ODPFileIcon;
          break;

        case ".odg":
          fileIcon = ODGFileIcon;
          break;

        case ".ott":
          fileIcon = OTTFileIcon;
          break;

        case ".docx":
          fileIcon = MS_DOCXFileIcon;
          break;

        case ".pptx":
          fileIcon = MS_PPTXFileIcon;
          break;

        case ".dotx":
          fileIcon = MS_DOTXFileIcon;
          break;

        case ".docm":
          fileIcon = MS_DOCMFileIcon;
          break;

        case ".dotm":
          fileIcon = MS_DOTMFileIcon;
          break;

        case ".xps":
          fileIcon = MS_XPSFileIcon;
          break;

        case ".doc": case ".dot": case ".pps": case ".ppt": case ".ppz": case ".xls":
          fileIcon = DocumentFileIcon;
          break;

        case ".csv":
          fileIcon = CSVFileIcon;
          break;

        case ".pdf":
          fileIcon = PDFFileIcon;
          break;

        case ".rtf":
          fileIcon = RtfFileIcon;
          break;

        case ".rtx":
          fileIcon = RtfFileIcon;
          break;

        case ".txt":
          fileIcon = TextFileIcon;
          break;

        case ".html": case ".mhtml": case ".xml":
          fileIcon = FileIcon;
          break;

        default:
          fileIcon = FileIcon;
          break;
      }

      // A new `Bitmap` is returned so the caller can dispose it without disposing the shared
      // readonly icon field.
      return new Bitmap(fileIcon);
    }

    /// <summary>
    /// Connects and logs in online; afterwards the repository identity, cache folders and logged-in
    /// user name are set, in that order.
    /// </summary>
    public void StartService(string remoteHost, int port, UserItem userToLogin, string cacheDirRoot)
    {
      IPAddress remoteIPAddress = null;

      try
      {
        // A host name that cannot be resolved to an IPv4 address is rethrown as a general
        // exception with a resource message and the original error as inner exception.
        remoteIPAddress = NetUtils.GetIpv4Address(remoteHost);
      }
      catch (Exception ex)
      {
        throw new Exception(Resources.T006, ex);
      }

      netClient = new TcpNetClient(remoteIPAddress, port);
      // Subscribed before `Connect`, so status changes during the connection attempt are also
      // forwarded.
      netClient.OnlineStatusChanged += netClient_OnlineStatusChanged;

      // The login reply carries the repository identity first and the server version second; the
      // timeout comes from application settings.
      GenericDuoCBO<uint, byte> repInfo = netClient.Connect(userToLogin, (int)Settings.Default.ConnectionTimeout);
      // Example: a server reporting version 2 fails this check against the maximum of 1, and a
      // `WarningException` is thrown before any cache state is set.
      if (repInfo.SecondObject > MAX_ACCEPTED_SERVER_VERSION)
        throw new WarningException(Resources.T099);

      // Must precede `CacheDirRoot` because the setter builds the cache folder name from this
      // identity.
      ClientLogic.RepositoryIdentity = repInfo.FirstObject;
      CacheDirRoot = cacheDirRoot;
      // Stored lower-cased so `LoggedUser` can compare against lower-cased user names.
      loggedUserName = userToLogin.Identity.Name.ToLower();
    }

    string loggedUserName = "";
    /// <summary>
    /// Logs in from cached data only: the caller supplies the repository identity, and the
    /// credentials are checked against the cached user list instead of the server.
    /// </summary>
    public void StartService_Offline(UserItem userToLogin, string cacheDirRoot, uint repositoryIdentity)
    {
      ClientLogic.RepositoryIdentity = repositoryIdentity;
      CacheDirRoot = cacheDirRoot;
      // The client gets a null address and port 0 so later null checks on `netClient` pass, while
      // the reload calls below read from the cache.
      netClient = new TcpNetClient(null, 0);

      // Users and custom properties are reloaded here because offline login needs the user list,
      // and these are not loaded elsewhere in this path.
      ReloadUsers();
      ReloadCustomProperties();

      for (int i = 0; i < Users.Count; i++)
      {
        UserItem u = (Users[i] as UserItem);
        // A user matches when its name equals the login name ignoring case and its password hash
        // has the same bytes as the supplied hash.
        if (u.Identity.Name.ToLower() == userToLogin.Identity.Name.ToLower() && ArrayTools.CompareArrays(u.PasswordAsHash, userToLogin.PasswordAsHash))
        {
          loggedUserName = userToLogin.Identity.Name.ToLower();
          return;
        }
      }

      // Reached when no cached user matches; `loggedUserName` stays unchanged in that case.
      throw new AuthenticationException();
    }

    /// <summary>
    /// Stops the client only while connected; calling it offline or before any start does nothing.
    /// </summary>
    public void StopService()
    {
      if (Connected && netClient != null)
        netClient.StopClient();
    }

    #region Read Operations

    /// <summary>
    /// Carrega os usuários do repositório
    /// </summary>
    public void ReloadUsers()
    {
      // Online, the server's list replaces the cache copy; offline, the last cached list is used
      // and may be null if nothing was cached.
      if (Connected)
      {
        netClient.SendCommand(MptCommandsEnum.C006_LoadRepositoryUsers);

        NetDataObject response = netClient.Receive();
        byte[] buff = response.ByteData;
        // An `as` cast is used, so a payload that is not an `OrderedDictionary` yields null rather
        // than an exception.
        Users = ArrayTools.BinaryDeserializeObject(buff) as OrderedDictionary;
        fileCache.AddUsers(Users);
      }
      else
      {
        Users = fileCache.GetUsers();
      }
    }

    /// <summary>
    /// Carrega as informações das propriedades customizadas do Repositório
    /// </summary>
    public void ReloadCustomProperties()
    {
      // Same online/offline pattern as `ReloadUsers`: the server's list is written to the cache,
      // and offline the cache copy is used.
      if (Connected)
      {
        netClient.SendCommand(MptCommandsEnum.C007_LoadRepositoryCustomProperties);

        NetDataObject response = netClient.Receive();
        byte[] buff = response.ByteData;
        CustomProperties = ArrayTools.BinaryDeserializeObject(buff) as List<CustomPropertyInfo>;
        fileCache.AddCustomProperties(CustomProperties);
      }
      else
      {
        CustomProperties = fileCache.GetCustomProperties();
      }
    }

    /// <summary>
    /// Carrega as informações das categorias do repositório
    /// </summary>
    public void ReloadCategories()
    {
      // Same online/offline pattern as `ReloadUsers`, applied to the category dictionary.
      if (Connected)
      {
        netClient.SendCommand(MptCommandsEnum.C008_LoadRepositoryCategories);
        NetDataObject response = netClient.Receive();
        byte[] buff = response.ByteData;
        Categories = ArrayTools.BinaryDeserializeObject(buff) as OrderedDictionary;
        fileCache.AddCategories(Categories);
      }
      else
      {
        Categories = fileCache.GetCategories();
      }
    }

    /// <summary>
    /// Recupera a categoria a partir do identificador fornecido
    /// </summary>
    /// <param name="categoryId">Identificador da categoria</param>
    /// <returns>Descrição da categoria</returns>
    public CategoryItem GetCategoryById(uint categoryId)
    {
      // `Categories` is keyed by the category id; this throws if `ReloadCategories` has not yet
      // set the dictionary.
      if (Categories.Contains(categoryId))
        return (CategoryItem)Categories[categoryId];
      else
        return null;
    }

    /// <summary>
    /// Get the categories name of a given album by album id.
    /// </summary>
    public string GetCategoryNameByAlbumId(uint albumId)
    {
      // Returns an empty string when either the album or its category is not loaded.
      string retVal = "";
      AlbumItem album = GetAlbumById(albumId);
      CategoryItem category = null;

      if (album != null)
      {
        category = GetCategoryById(album.CategoryId);
        if (category != null)
          retVal = category.Name;
      }

      album = null;
      category = null;

      return retVal;
    }

    /// <summary>
    /// Carrega os álbuns do repositório
    /// </summary>
    public void ReloadAlbums()
    {
      // Read before the server fetch, so the old list can be compared with the new one to find
      // albums deleted on the server.
      OrderedDictionary currentAlbums = fileCache.GetAlbums();

      if (Connected)
      {
        netClient.SendCommand(MptCommandsEnum.C009_LoadRepositoryAlbums);

        NetDataObject response = netClient.Receive();
        byte[] buff = response.ByteData;

        // The new list replaces the cached album list before pruning starts.
        Albums = ArrayTools.BinaryDeserializeObject(buff) as OrderedDictionary;
        fileCache.AddAlbums(Albums);

        //Limpa a memória de albums já apagados
        if (currentAlbums != null)
          foreach (object o in currentAlbums.Values)
          {
            AlbumItem oldAlbum = o as AlbumItem;
            // An album that was cached but is missing from the server's list has its cache folder
            // and member list file deleted.
            if (!Albums.Contains(oldAlbum.Id))
              try
              {
                // `GetAlbumPath` creates the folder if absent, so this recursive delete always
                // finds a folder to remove.
                Directory.Delete(GetAlbumPath(oldAlbum.Id, CacheDir.FullName), true);
                File.Delete(GetAlbumMembersFilePath(oldAlbum.Id, CacheDir.FullName));
              }
              catch (Exception ex)
              {
                // The first deletion failure stops the loop and is reported as a warning with the
                // system message appended.
                throw new WarningException(Resources.T069 + ex.Message, ex);
              }
          }
      }
      else
      {
        // Offline with no cached albums there is nothing to show, so a notice is raised rather
        // than leaving `Albums` null.
        if (currentAlbums == null)
          throw new NoticeException(Resources.T020);
        else
          Albums = currentAlbums;
      }
    }

    /// <summary>
    /// Recupera a informação de um álbum a partir do seu identificador
    /// </summary>
    /// <param name="albumId">Identificador do álbum</param>
    /// <returns>Álbum</returns>
    public AlbumItem GetAlbumById(uint albumId)
    {
      // Returns null for an unknown id; `Albums` must already be loaded by `ReloadAlbums`.
      if (Albums.Contains(albumId))
        return (AlbumItem)Albums[albumId];
      else
        return null;
    }

    /// <summary>
    /// Calcula a quantidade de álbuns em uma determinada categoria
    /// </summary>
    public int GetAlbumsCountInCategory(uint categoryId)
    {
      // Counts by scanning every loaded album; returns 0 when albums have not been loaded.
      int r = 0;
      if (Albums != null)
        for (int i = 0; i < Albums.Count; i++)
        {
          // Integer indexing on an `OrderedDictionary` returns the value at that position, not the
          // entry with key i.
          AlbumItem a = (AlbumItem)Albums[i];
          if (a.CategoryId == categoryId) r++;
        }
      return r;
    }

    /// <summary>
    /// Get the album name from an album id
    /// </summary>
    /// <param name="albumId">Album id</param>
    public string GetAlbumName(uint albumId)
    {
      string albumName = "";

      AlbumItem album = GetAlbumById(albumId);
      if (album != null)
        albumName = album.Name;
      album = null;

      return albumName;
    }

    /// <summary>
    /// Recupera a relação de itens de um álbum
    /// </summary>
    /// <param name="album">Item indentificado como sendo um álbum</param>
    /// <returns>Relação de itens do álbum</returns>
    public OrderedDictionary RetreiveAlbumMembers(AlbumItem album)
    {
      // The cached member list is read first so stale cache entries can be pruned after the server
      // replies, and so it can be returned offline.
      OrderedDictionary retVal = fileCache.GetAlbumMembers(album.Id);

      if (Connected)
      {
        netClient.SendDataCommand(MptCommandsEnum.C010_LoadAlbumMembers, ArrayTools.BinarySerializeObject(album));

        // A server error reply for this album becomes a `NoticeException` here, before the cache
        // is touched.
        NetDataObject netDataObject = CheckForServerPublicError(netClient.Receive());

        // Members use their own binary format from `AlbumMembersCache` rather than the general
        // object serializer.
        OrderedDictionary serverMembers = AlbumMembersCache.BinaryDeserializeAlbumMembers(netDataObject.ByteData);
        fileCache.AddAlbumMembers(serverMembers, album.Id);

        //Limpa a memória de albums já apagados
        if (retVal != null)
          foreach (object o in retVal.Values)
          {
            AlbumMember albumMember = o as AlbumMember;
            // For members still on the server, only the cached voice comment is dropped, and only
            // when the member reports that its voice comment changed.
            if (serverMembers.Contains(albumMember.Id))
            {
              if (albumMember.NeedReloadVoiceComment((AlbumMember)serverMembers[albumMember.Id]))
                fileCache.RemoveVoiceComment(albumMember);
            }
            else
            {
              // Members gone from the server lose all their cached thumbnails, voice comment and
              // original files.
              fileCache.RemoveThumbs(albumMember, null);
              fileCache.RemoveVoiceComment(albumMember);
              fileCache.RemoveOriginalFiles(albumMember);
            }
          }

        // Online, the server's list is returned, not the merged or older cached list.
        return serverMembers;
      }
      else
      {
        // Offline with no cached member list, a notice is raised instead of returning null.
        if (retVal == null)
          throw new NoticeException(Resources.T020);
        else
          return retVal;
      }
    }

    /// <summary>
    /// Recupera a miniatura de um determinado item de um álbum
    /// </summary>
    public Image RetreiveThumb(AlbumMember albumMember, short versionNumber, string typeOfThumb)
    {
      Image retVal = null;

      // Files that are not pictures or other media get a placeholder icon for the small "Thumb"
      // size without a cache or server lookup; other thumb types still go through the normal path.
      if (typeOfThumb == "Thumb" && Media.GetMediaType(albumMember.Name) == MediaType.Other)
        return GetNoPictureFileIcon(albumMember.Name);

      // Returns the cached image when present; a cache miss while offline leaves the result null.
      retVal = fileCache.GetThumb(albumMember, versionNumber, typeOfThumb);

      if (retVal == null && Connected)
      {
        // The thumb type selects the server command: "Thumb" asks for the small thumbnail, and any
        // other value asks for the bigger one.
        if (typeOfThumb == "Thumb")
          netClient.SendDataCommand(MptCommandsEnum.C011_LoadAlbumMemberThumb, ArrayTools.BinarySerializeObject(new GenericDuoCBO<byte[], short>(AlbumMembersCache.BinarySerializeAlbumMember(albumMember), versionNumber)));
        else
          netClient.SendDataCommand(MptCommandsEnum.C012_LoadBiggerAlbumMemberThumb, ArrayTools.BinarySerializeObject(new GenericDuoCBO<byte[], short>(AlbumMembersCache.BinarySerializeAlbumMember(albumMember), versionNumber)));

        NetDataObject response = netClient.Receive();

        // An empty payload means the server has no thumbnail, and nothing is cached.
        if (response.DataLength == 0)
          return null; //Sem thumb

        // The raw bytes are cached before decoding, so a payload that fails to decode is still
        // stored.
        fileCache.AddThumb(albumMember, versionNumber, response.ByteData, typeOfThumb);

        try
        {
          // The decoded image is copied into a new `Bitmap` so the stream and the decoded image
          // can be disposed here.
          using (MemoryStream s = new MemoryStream(response.ByteData))
          using (Image t = Image.FromStream(s))
            retVal = new Bitmap(t);
        }
        catch
        {
          // Bytes that are not a readable image produce a copy of the bad-format icon instead of
          // an exception.
          retVal = new Bitmap(BadFormatFileIcon);
        }
      }

      return retVal;
    }

    /// <summary>
    /// Receive the selected file
    /// </summary>
    /// <param name="document">File to receive</param>
    /// <returns>Location of the received file</returns>
    public string RetreiveAlbumMemberFile(Raltanex.Common.CBO.Document document)
    {
      // Only the id, album id and name are copied, which is all the file path and the download
      // request below use.
      AlbumMember albumMember = new AlbumMember();
      albumMember.Id = document.Id;
      albumMember.AlbumId = document.AlbumId;
      albumMember.Name = document.Name;

      // Uses the document's current version, no progress reporting, and allows a cached copy.
      return RetreiveAlbumMemberFile(albumMember, document.CurrentVersionNumber, null, false);
    }

    /// <summary>
    /// Recupera um arquivo de um determinado álbum
    /// </summary>
    /// <param name="albumMember">Item do álbum</param>
    /// <param name="versionNumber">Versão do arquivo</param>
    /// <returns>Endereço o qual o arquivo resultante foi gerado</returns>
    public string RetreiveAlbumMemberFile(AlbumMember albumMember, short versionNumber, IProgressable progressControl, bool dontUseLocalCache)
    {
      // The cache path is derived from album, member id, version and file name, so each version is
      // a separate cached file.
      string fileName = GetOriginalFilePath(albumMember, versionNumber, CacheDir.FullName);
      // With `dontUseLocalCache` set, an existing cached file is ignored and downloaded again over
      // the same path.
      if (!dontUseLocalCache && File.Exists(fileName))
      {
        return fileName;
      }

      if (Connected)
      {
        // cache the file
        netClient.SendDataCommand(MptCommandsEnum.C013_LoadAlbumMemberFile, ArrayTools.BinarySerializeObject(new GenericTrio<uint, uint, short>(albumMember.AlbumId, albumMember.Id, versionNumber)));
        // The download is written straight to the cache path, so later calls for the same version
        // find it locally.
        netClient.ReceiveFile(progressControl, fileName);
        return fileName;
      }
      else
        throw new NoticeException(string.Format(Resources.T066, albumMember.Name));
    }

    /// <summary>
    /// Recupera informações detalhes sobre um determinado arquivo
    /// </summary>
    /// <param name="albumMember">Item de um álbum cujos detalhes serão retornados</param>
    /// <returns>Detalhes do arquivo</returns>
    public FileDetailInfo RetreiveFileDetailInfo(AlbumMember albumMember)
    {
      // Sends the request without checking `Connected` or for a server error reply; a payload of
      // another type gives null through the `as` cast.
      netClient.SendDataCommand(MptCommandsEnum.C014_LoadAlbumMemberFileInfo, AlbumMembersCache.BinarySerializeAlbumMember(albumMember));
      return ArrayTools.BinaryDeserializeObject(netClient.Receive().ByteData) as FileDetailInfo;
    }

    /// <summary>
    /// Recupera o arquivo de voice comment via cache
    /// </summary>
    /// <param name="albumMember">AlbumMember</param>
    /// <returns>Caminho do arquivo</returns>
    public string RetreiveVoiceComment(AlbumMember albumMember, IProgressable pf)
    {
      // Voice comments have one cached file per member with no version in the name, and an
      // existing file is always reused here.
      string file = GetVoiceCommentFilePath(albumMember, CacheDir.FullName);

      if (File.Exists(file))
        return file;

      if (Connected)
      {
        netClient.SendDataCommand(MptCommandsEnum.C015_LoadVoiceComment, AlbumMembersCache.BinarySerializeAlbumMember(albumMember));
        netClient.ReceiveFile(pf, file);

        return file;
      }
      else
      {
        // Offline without a cached file there is nothing to play, so a notice is raised.
        throw new NoticeException(Resources.T056);
      }
    }

    public List<GlobalHistory> RetreiveServerActivity()
    {
      List<GlobalHistory> ret = new List<GlobalHistory>();

      // Offline this returns an empty list, not null.
      if (Connected)
      {
        netClient.SendCommand(MptCommandsEnum.C016_LoadServerActivity);
        ret = ArrayTools.BinaryDeserializeObject(CheckForServerPublicError(netClient.Receive()).ByteData) as List<GlobalHistory>;

        // Each entry's `UserName` is filled from the loaded `Users`, so `ReloadUsers` must have
        // run before this is called.
        foreach (GlobalHistory h in ret)
          h.UserName = UserItem.GetUserItem(Users, h.UserId).ToString();
      }

      return ret;
    }

    /// <summary>
    /// Busca os resultados da pesquisa pelo AlbumMemeberSearcher
    /// </summary>
    /// <returns>Coleçãoo de resultados</returns>
    public OrderedDictionary Search(AlbumMemberSearcher searcher, out int maxSearchResults)
    {
      // Set first to the offline limit; the online branch replaces it with the value the server
      // reports.
      maxSearchResults = (int)Settings.Default.MaxSearchResultsInOfflineMode;

      if (Connected)
      {
        netClient.SendDataCommand(MptCommandsEnum.C018_Search, ArrayTools.BinarySerializeObject(searcher));

        GenericDuoCBO<int, byte[]> searchResults = (GenericDuoCBO<int, byte[]>)ArrayTools.BinaryDeserializeObject(netClient.Receive().ByteData);
        maxSearchResults = searchResults.FirstObject;
        return AlbumMembersCache.BinaryDeserializeAlbumMembers(searchResults.SecondObject);
      }
      else
      {
        OrderedDictionary retorno = new OrderedDictionary();

        // Offline search scans cached member lists album by album in `Albums` order; albums with
        // no cached member list are skipped.
        for (int i = 0; i < Albums.Count; i++)
        {
          OrderedDictionary memberList = fileCache.GetAlbumMembers(((AlbumItem)Albums[i]).Id);

          if (memberList != null)
            for (int j = 0; j < memberList.Count; j++)
            {
              // Checked before each member, so scanning stops early once the result count passes
              // the offline limit from settings.
              if (retorno.Count > Settings.Default.MaxSearchResultsInOfflineMode)
                return retorno;

              // The searcher evaluates each member itself and receives this object for lookups
              // such as names by id.
              if (searcher.EvaulateSearch((AlbumMember)memberList[j], this))
              {
                retorno.Add(((AlbumMember)memberList[j]).Id, ((AlbumMember)memberList[j]));
              }
            }
        }

        return retorno;
      }
    }

    public Dictionary<uint, GenericDuoCBO<AlbumMember, List<short>>> SearchFulltext(string phrase, out int maxSearchResults)
    {
      // The phrase is reduced to normalized lexicon keys before sending, so the server matches on
      // keys rather than raw text.
      string[] f = Lexicon.GetNormalizedKeysFromText(new StringBuilder(phrase)).ToArray();
      netClient.SendDataCommand(MptCommandsEnum.C019_SearchFulltext, ArrayTools.BinarySerializeObject(f));

      // No `Connected` check is made here; the reply pairs a result count with a dictionary keyed
      // by a combined number holding version and member id.
      GenericDuoCBO<int, OrderedDictionary> searchResults = (GenericDuoCBO<int, OrderedDictionary>)ArrayTools.BinaryDeserializeObject(netClient.Receive().ByteData);
      Dictionary<uint, GenericDuoCBO<AlbumMember, List<short>>> retorno = new Dictionary<uint, GenericDuoCBO<AlbumMember, List<short>>>();

      foreach (Object k in searchResults.SecondObject.Keys)
      {
        // Example: key 10000000007 gives version 10000000007 / 5000000000 = 2 and member id
        // 10000000007 - 2 * 5000000000 = 7.
        short version = (short)((long)k / 5000000000L);
        uint memberId = (uint)((long)k - (version * 5000000000L));

        // Hits for several versions of one member are grouped under its id; the member object from
        // the first hit is kept and each version is added to its list.
        if (!retorno.ContainsKey(memberId))
          retorno.Add(memberId, new GenericDuoCBO<AlbumMember, List<short>>((AlbumMember)searchResults.SecondObject[k], new List<short>()));

        retorno[memberId].SecondObject.Add(version);
      }

      // Assigned after the loop, so the out value is only set when decoding succeeds.
      maxSearchResults = searchResults.FirstObject;

      return retorno;
    }

    #endregion Read Operations

    #region Write Operations

    /// <summary>
    /// Cadastra um novo item de propriedade customizada
    /// </summary>
    /// <param name="customPropertyInfo">Item de propriedade customizada</param>
    /// <returns>Identificador do novo item</returns>
    public ushort InsertCustomProperty(CustomPropertyInfo customPropertyInfo)
    {
      // The server assigns the new id and returns it as the reply payload.
      netClient.SendDataCommand(MptCommandsEnum.C020_CreateCustomProperty, ArrayTools.BinarySerializeObject(customPropertyInfo));
      // Unboxing requires the payload to be exactly a `ushort`; any other type throws an
      // `InvalidCastException`.
      return (ushort)ArrayTools.BinaryDeserializeObject(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    /// <summary>
    /// Cadastra um novo item em uma categoria
    /// </summary>
    /// <param name="categoryItem">Item de uma categoria</param>
    /// <returns>Identificador do novo item</returns>
    public uint InsertCategory(CategoryItem categoryItem)
    {
      netClient.SendDataCommand(MptCommandsEnum.C021_CreateCategory, ArrayTools.BinarySerializeObject(categoryItem));
      return (uint)ArrayTools.BinaryDeserializeObject(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    /// <summary>
    /// Cadastra um novo item de uma categoria
    /// </summary>
    /// <param name="albumItem">Item de uma categoria</param>
    /// <returns>Identificador do novo item</returns>
    public uint InsertAlbum(AlbumItem albumItem)
    {
      netClient.SendDataCommand(MptCommandsEnum.C022_CreateAlbum, ArrayTools.BinarySerializeObject(albumItem));
      return (uint)ArrayTools.BinaryDeserializeObject(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    /// <summary>
    /// Cadastra um novo item de um álbum
    /// </summary>
    /// <param name="albumMemberItem">Item de um álbum</param>
    /// <param name="fileName">Nome do arquivo</param>
    /// <param name="progressControl">Usado para rastrear progresso do upload do arquivo</param>
    /// <returns>Item cadastrado</returns>
    public AlbumMember InsertAlbumMember(MptCommandsEnum insertOperationType, AlbumMember albumMemberItem, string fileName, List<string> indexKeys, IProgressable progressControl)
    {
      // A null key list is replaced with an empty one, so the plugin hook and the serializer
      // always receive a list.
      if (indexKeys == null) indexKeys = new List<string>();
      bool sendOriginalFile = false;

      // Only the new-version command marks the upload as sending an original file; the flag is
      // passed to the plugin hook.
      if (insertOperationType == MptCommandsEnum.C024_CreateNewVersionOfAlbumMember)
        sendOriginalFile = true;

      if (progressControl != null) progressControl.ProgressInfo = Resources.T047;
      // The plugin runs before anything is serialized, so whatever it leaves in the member and key
      // list is what the server receives.
      if (pluginContainer != null)
        pluginContainer.DoBeforeInsert(this.LoggedUser, sendOriginalFile, albumMemberItem, fileName, indexKeys);

      // Upload runs in fixed steps the server reads in order: metadata and keys, acknowledgement,
      // small thumbnail, large thumbnail, original file, then the final member.
      netClient.SendDataCommand(insertOperationType, ArrayTools.BinarySerializeObject(new GenericDuoCBO<byte[], List<String>>(AlbumMembersCache.BinarySerializeAlbumMember(albumMemberItem), indexKeys)));
      CheckForServerPublicError(netClient.Receive());

      //Envia a versão de miniatura do arquivo
      Stream normalThumb = null;
      // The temp copy's name is a GUID-derived number plus the member's file name, placed in
      // `CacheTempDir`; an empty result means no normalized copy was made and the original file is
      // used.
      string normalizedFile = Media.NormalizeOrientation(fileName, Path.Combine(CacheTempDir.FullName, Math.Abs(System.Guid.NewGuid().GetHashCode()) + Path.GetFileName(albumMemberItem.Name.Replace('\\', '/'))));
      if (!string.IsNullOrEmpty(normalizedFile))
        fileName = normalizedFile;

      normalThumb = Media.GetThumbFromMediaFile(fileName, false);

      if (normalThumb != null)
      {
        // The small thumbnail is sent with no progress control; when no thumbnail can be made, a
        // bare send-file command still fills this step.
        netClient.SendStream(MptCommandsEnum.C004_SendFile, normalThumb, null);
        normalThumb.Close();
        normalThumb.Dispose();
      }
      else
      {
        netClient.SendCommand(MptCommandsEnum.C004_SendFile);
      }
      normalThumb = null;

      // Audio files skip the large thumbnail; like the small one, a missing thumbnail is replaced
      // by a bare send-file command.
      if (Media.GetMediaType(fileName) != MediaType.Audio)
        normalThumb = Media.GetThumbFromMediaFile(fileName, true);

      if (normalThumb != null)
      {
        netClient.SendStream(MptCommandsEnum.C004_SendFile, normalThumb, progressControl);
        normalThumb.Close();
        normalThumb.Dispose();
      }
      else
      {
        netClient.SendCommand(MptCommandsEnum.C004_SendFile);
      }

      if (progressControl != null) progressControl.ProgressInfo = albumMemberItem.Name;
      // Sends the normalized copy when one was made, otherwise the caller's file.
      netClient.SendFile(fileName, progressControl);

      // The temp normalized copy is removed right after upload, before the server's final reply is
      // read.
      if (!string.IsNullOrEmpty(normalizedFile))
      {
        FileSystemUtils.DeleteFile(normalizedFile);
      }

      // The server replies with the stored member, which may differ from the one sent.
      NetDataObject recCommand = netClient.Receive();

      return AlbumMembersCache.BinaryDeserializeAlbumMember(CheckForServerPublicError(recCommand).ByteData);
    }

    /// <summary>
    /// Anexa um voice comment ao arquivo
    /// </summary>
    /// <returns>AlbumMember atualizado</returns>
    public AlbumMember AppendVoiceComment(AlbumMember albumMemberItem, string fileName, IProgressable progressControl)
    {
      // Two-step exchange: the member is sent and acknowledged before the audio file goes, and the
      // updated member comes back last.
      netClient.SendDataCommand(MptCommandsEnum.C026_AppendVoiceComment, AlbumMembersCache.BinarySerializeAlbumMember(albumMemberItem));
      CheckForServerPublicError(netClient.Receive());

      netClient.SendFile(fileName, progressControl);
      return AlbumMembersCache.BinaryDeserializeAlbumMember(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    public AlbumMember ResizeImage(AlbumMember albumMember, Size toSize)
    {
      // Image edits are done on the server; the client sends the member and the parameters and
      // gets back the updated member.
      GenericDuoCBO<byte[], Size> param = new GenericDuoCBO<byte[], Size>(AlbumMembersCache.BinarySerializeAlbumMember(albumMember), toSize);
      netClient.SendDataCommand(MptCommandsEnum.C035_ResizeImage, ArrayTools.BinarySerializeObject(param));
      return AlbumMembersCache.BinaryDeserializeAlbumMember(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    public AlbumMember RotateFlipImage(AlbumMember albumMember, RotateFlipType rotateFlipType)
    {
      GenericDuoCBO<byte[], RotateFlipType> param = new GenericDuoCBO<byte[], RotateFlipType>(AlbumMembersCache.BinarySerializeAlbumMember(albumMember), rotateFlipType);
      netClient.SendDataCommand(MptCommandsEnum.C036_RotateFlipImage, ArrayTools.BinarySerializeObject(param));
      return AlbumMembersCache.BinaryDeserializeAlbumMember(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    public AlbumMember ColorEffectOverImage(AlbumMember albumMember, float brightness, float contrast, float colorInstensity)
    {
      // The server receives the three values as an array in the order brightness, contrast, color
      // intensity.
      GenericDuoCBO<byte[], float[]> param = new GenericDuoCBO<byte[], float[]>(AlbumMembersCache.BinarySerializeAlbumMember(albumMember), new float[] { brightness, contrast, colorInstensity });
      netClient.SendDataCommand(MptCommandsEnum.C037_ColorEffectOverImage, ArrayTools.BinarySerializeObject(param));
      return AlbumMembersCache.BinaryDeserializeAlbumMember(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    /// <summary>
    /// Atualiza os dados de uma categoria
    /// </summary>
    /// <param name="categoryItem">Item de uma categoria</param>
    public CategoryItem UpdateCategory(CategoryItem categoryItem)
    {
      // Update methods return the server's stored copy, which callers should use in place of the
      // object they sent.
      netClient.SendDataCommand(MptCommandsEnum.C027_UpdateCategory, ArrayTools.BinarySerializeObject(categoryItem));
      return (CategoryItem)ArrayTools.BinaryDeserializeObject(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    /// <summary>
    /// Atualiza os dados de um álbum
    /// </summary>
    /// <param name="albumItem">Item de uma categoria</param>
    public AlbumItem UpdateAlbum(AlbumItem albumItem)
    {
      netClient.SendDataCommand(MptCommandsEnum.C050_UpdateAlbum, ArrayTools.BinarySerializeObject(albumItem));
      return (AlbumItem)ArrayTools.BinaryDeserializeObject(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    /// <summary>
    /// Atualiza o identificador da categoria de um álbum
    /// </summary>
    /// <param name="albumItem">Item de uma categoria</param>
    public AlbumItem UpdateCategoryOfAlbum(AlbumItem albumItem)
    {
      netClient.SendDataCommand(MptCommandsEnum.C028_UpdateCategoryOfAlbum, ArrayTools.BinarySerializeObject(albumItem));
      return (AlbumItem)ArrayTools.BinaryDeserializeObject(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    /// <summary>
    /// Atualiza os dados de uma propriedade customizada
    /// </summary>
    /// <param name="customPropertyInfo">Propriedade customizada</param>
    public CustomPropertyInfo UpdateCustomProperty(CustomPropertyInfo customPropertyInfo)
    {
      netClient.SendDataCommand(MptCommandsEnum.C029_UpdateCustomProperty, ArrayTools.BinarySerializeObject(customPropertyInfo));
      return (CustomPropertyInfo)ArrayTools.BinaryDeserializeObject(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    /// <summary>
    /// Updates the previous and current values of a fileversion without have saved a new version
    /// </summary>
    public AlbumMember UpdateCurrentVersionOfAlbumMember(AlbumMember albumMember)
    {
      netClient.SendDataCommand(MptCommandsEnum.C032_UpdateCurrentVersionOfAlbumMember, AlbumMembersCache.BinarySerializeAlbumMember(albumMember));
      return AlbumMembersCache.BinaryDeserializeAlbumMember(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    /// <summary>
    /// Atualiza os dados de um item de álbum
    /// </summary>
    /// <param name="albumMember">Item a ser alterado</param>
    public AlbumMember UpdateAlbumMember(AlbumMember albumMember)
    {
      netClient.SendDataCommand(MptCommandsEnum.C030_UpdateAlbumMember, AlbumMembersCache.BinarySerializeAlbumMember(albumMember));
      return AlbumMembersCache.BinaryDeserializeAlbumMember(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    public List<AlbumMember> UpdateAlbumMembers(List<AlbumMember> albumMembers)
    {
      netClient.SendDataCommand(MptCommandsEnum.C031_UpdateAlbumMembers, ArrayTools.BinarySerializeObject(albumMembers));
      return (List<AlbumMember>)ArrayTools.BinaryDeserializeObject(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    /// <summary>
    /// Atualiza um usuário
    /// </summary>
    /// <param name="user">Usuário</param>
    public UserItem UpdateUser(UserItem user, bool changePassword)
    {
      netClient.SendDataCommand(MptCommandsEnum.C033_UpdateUser, ArrayTools.BinarySerializeObject(new GenericDuoCBO<UserItem, bool>(user, changePassword)));
      return (UserItem)ArrayTools.BinaryDeserializeObject(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    /// <summary>
    /// Apaga uma categoria
    /// </summary>
    /// <param name="categoryItem">Item de uma categoria</param>
    public void RemoveCategoryItem(CategoryItem categoryItem)
    {
      // Only the category id is sent, not the whole item; album and custom property removal work
      // the same way.
      netClient.SendDataCommand(MptCommandsEnum.C039_RemoveCategory, ArrayTools.BinarySerializeObject(categoryItem.Id));
      CheckForServerPublicError(netClient.Receive());
    }

    /// <summary>
    /// Apaga um álbum
    /// </summary>
    /// <param name="albumItem">Item de uma categoria</param>
    public void RemoveAlbum(AlbumItem albumItem)
    {
      netClient.SendDataCommand(MptCommandsEnum.C040_RemoveAlbum, ArrayTools.BinarySerializeObject(albumItem.Id));
      CheckForServerPublicError(netClient.Receive());
    }

    /// <summary>
    /// Apaga um item de um álbum
    /// </summary>
    /// <param name="albumMember">Item de um álbum</param>
    public void RemoveAlbumMember(AlbumMember albumMember)
    {
      netClient.SendDataCommand(MptCommandsEnum.C041_RemoveAlbumMember, AlbumMembersCache.BinarySerializeAlbumMember(albumMember));
      CheckForServerPublicError(netClient.Receive());
    }

    /// <summary>
    /// Apaga uma propriedade customizada
    /// </summary>
    /// <param name="customProperty">Propriedade customizada</param>
    public void RemoveCustomProperty(CustomPropertyInfo customProperty)
    {
      netClient.SendDataCommand(MptCommandsEnum.C038_RemoveCustomProperty, ArrayTools.BinarySerializeObject(customProperty.Id));
      CheckForServerPublicError(netClient.Receive());
    }

    /// <summary>
    /// Remove o voice comment de um arquivo
    /// </summary>
    /// <param name="albumMember">AlbumMember</param>
    /// <returns>Objeto album member atualizado</returns>
    public AlbumMember RemoveVoiceComment(AlbumMember albumMember)
    {
      netClient.SendDataCommand(MptCommandsEnum.C042_RemoveVoiceComment, AlbumMembersCache.BinarySerializeAlbumMember(albumMember));
      return AlbumMembersCache.BinaryDeserializeAlbumMember(CheckForServerPublicError(netClient.Receive()).ByteData);
    }

    #endregion Write Operations

    #region Protected Operations

    /// <summary>
    /// Shared by most request methods to turn the server's public error reply into a
    /// `NoticeException` carrying the server's message; any other reply passes through unchanged.
    /// </summary>
    private NetDataObject CheckForServerPublicError(NetDataObject netDataObject)
    {
      // The error payload is expected to be a serialized string.
      if (netDataObject.Command == MptCommandsEnum.C045_ServerPublicExceptionMessage)
        throw new NoticeException((string)ArrayTools.BinaryDeserializeObject(netDataObject.ByteData));

      return netDataObject;
    }

    #endregion Protected Operations

    #region Static Routines

    /// <summary>
    /// Calcula o endereço do diretório de cache
    /// </summary>
    public static string GetAlbumPath(uint albumId, string cacheDir)
    {
      // Example: cache dir "X" and album 12 give "X\Album_12\". The folder is created as a side
      // effect, so callers can write into it right away.
      string directory = string.Format("{0}\\{1}_{2}\\", cacheDir, "Album", albumId);

      if (!Directory.Exists(directory))
        Directory.CreateDirectory(directory);

      return directory;
    }

    public static string GetAlbumMembersFilePath(uint albumId, string cacheDir)
    {
      // Plain concatenation, so `cacheDir` must end with a separator: "C:\c\7\" and album 12 give
      // "C:\c\7\AlbumMembers12.dat".
      return cacheDir + String.Format("AlbumMembers{0}.dat", albumId);
    }

    public static string GetVoiceCommentFilePath(AlbumMember albumMember, string cacheDir)
    {
      // Example: member 34 of album 12 gives "...\Album_12\vcmt__34.wma", with two underscores
      // because the format adds one after "vcmt_".
      return String.Format("{0}{1}_{2}.wma", GetAlbumPath(albumMember.AlbumId, cacheDir), "vcmt_", albumMember.Id);
    }

    /// <summary>
    /// Example: member 34, version 2, name "a\b.jpg" in album 12 gives "...\Album_12\34_2_b.jpg".
    /// </summary>
    public static string GetOriginalFilePath(AlbumMember albumMember, int versionNumber, string cacheDir)
    {
      // Only the file name part of the member's name is used, whichever separator it holds, so
      // the file stays in the album's folder.
      return String.Format("{0}{1}_{2}_{3}", GetAlbumPath(albumMember.AlbumId, cacheDir), albumMember.Id, versionNumber, Path.GetFileName(albumMember.Name.Replace('\\', '/')));
    }

    #endregion Static Routines

    #region Private Operations

    /// <summary>
    /// Forwards the network client's status change to this class's own event, with this object as
    /// sender.
    /// </summary>
    void netClient_OnlineStatusChanged(object sender, EventArgs e)
    {
      if (OnlineStatusChanged != null)
        OnlineStatusChanged(this, new EventArgs());
    }

    #endregion Private Operations
  }
}
