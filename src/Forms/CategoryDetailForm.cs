// TODO: shell; creating and editing a category belongs to the categories issue.
using Common.CBO;

namespace MyRepositoryClient.Forms
{
    public class CategoryDetailForm : BaseClientForm
    {
        public uint InsertedCategoryId { get; private set; }

        public CategoryDetailForm()
        {
        }

        public CategoryDetailForm(CategoryItem category)
        {
        }
    }
}
