// TODO: shell; editing the custom properties of several members belongs to the album members issue.
using System.Collections.Specialized;
using System.Windows.Forms;

namespace MyRepositoryClient.Forms
{
    public class MultiEditForm : BaseClientForm
    {
        public MultiEditForm(ListView.SelectedListViewItemCollection selectedItems, OrderedDictionary albumMembers)
        {
        }
    }
}
