// TODO: shell; the search dialog belongs to the search issue.
using Raltanex.MyRepositoryData;

namespace MyRepositoryClient.Forms
{
    public class SearchForm : BaseClientForm
    {
        public string phrase;

        public AlbumMemberSearcher Searcher { get; private set; }
    }
}
