// TODO: shell; creating and editing an album belongs to the albums issue.
using Common.CBO;

namespace MyRepositoryClient.Forms
{
    public class AlbumDetailForm : BaseClientForm
    {
        public uint InsertedAlbumId { get; private set; }

        public AlbumDetailForm(CategoryItem category)
        {
        }

        public AlbumDetailForm(CategoryItem category, AlbumItem album)
        {
        }
    }
}
