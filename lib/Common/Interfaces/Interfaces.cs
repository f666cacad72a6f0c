using Common.CBO;
using Raltanex.Common.CBO;

namespace Common.Interfaces
{
    /// <summary>
    /// Looks up albums and categories by id, for search criteria that need them.
    /// </summary>
    public interface IGetDetailById
    {
        AlbumItem GetAlbumById(uint albumId);
        CategoryItem GetCategoryById(uint categoryId);
    }

    /// <summary>
    /// Fetches a document's file from the repository into a local file.
    /// </summary>
    public interface IRetreiveAlbumMemberFile
    {
        string RetreiveAlbumMemberFile(Document document);
    }

    /// <summary>
    /// Shows the progress of a transfer.
    /// </summary>
    public interface IProgressable
    {
        string Title { get; set; }
        string ProgressInfo { get; set; }

        /// <summary>
        /// Reports how many bytes of a transfer are done.
        /// </summary>
        void SetProgress(long done, long total);
    }
}
