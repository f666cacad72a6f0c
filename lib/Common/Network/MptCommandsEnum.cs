/*
 * Numbers the protocol's messages. NetDataObject writes each value as a 32-bit integer heading a
 * message and casts the read number back, so values must match on both sides.
 */
namespace MyRepositoryNetwork
{
    /// <summary>
    /// The commands of the repository protocol; each member's value is the number in its name.
    /// </summary>
    public enum MptCommandsEnum
    {
        /// <summary>
        /// A successful login is answered with this same command. Any other answer makes Connect
        /// close and throw AuthenticationException.
        /// </summary>
        C001_Login = 1,
        C002_LoginRefused = 2,
        /// <summary>
        /// SendFile sends this with an empty body when it has no file.
        /// </summary>
        C004_SendFile = 4,
        C006_LoadRepositoryUsers = 6,
        C007_LoadRepositoryCustomProperties = 7,
        C008_LoadRepositoryCategories = 8,
        C009_LoadRepositoryAlbums = 9,
        C010_LoadAlbumMembers = 10,
        C011_LoadAlbumMemberThumb = 11,
        C012_LoadBiggerAlbumMemberThumb = 12,
        C013_LoadAlbumMemberFile = 13,
        C014_LoadAlbumMemberFileInfo = 14,
        C015_LoadVoiceComment = 15,
        C016_LoadServerActivity = 16,
        C018_Search = 18,
        C019_SearchFulltext = 19,
        C020_CreateCustomProperty = 20,
        C021_CreateCategory = 21,
        C022_CreateAlbum = 22,
        C023_CreateAlbumMember = 23,
        C024_CreateNewVersionOfAlbumMember = 24,
        C026_AppendVoiceComment = 26,
        C027_UpdateCategory = 27,
        C028_UpdateCategoryOfAlbum = 28,
        C029_UpdateCustomProperty = 29,
        C030_UpdateAlbumMember = 30,
        C031_UpdateAlbumMembers = 31,
        C032_UpdateCurrentVersionOfAlbumMember = 32,
        C033_UpdateUser = 33,
        C035_ResizeImage = 35,
        C036_RotateFlipImage = 36,
        C037_ColorEffectOverImage = 37,
        C038_RemoveCustomProperty = 38,
        C039_RemoveCategory = 39,
        C040_RemoveAlbum = 40,
        C041_RemoveAlbumMember = 41,
        C042_RemoveVoiceComment = 42,
        /// <summary>
        /// Its data stays in memory even when a target file was given, and ReceiveFile throws its
        /// text as a NoticeException.
        /// </summary>
        C045_ServerPublicExceptionMessage = 45,
        C050_UpdateAlbum = 50
    }
}
