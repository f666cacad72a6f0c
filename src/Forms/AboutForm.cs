// TODO: shell; the About dialog belongs to the help issue.
namespace MyRepositoryClient.Forms
{
    public class AboutForm : BaseClientForm
    {
        public AboutForm(string firstName)
        {
        }
    }
}
