// TODO: shell; the slide-show settings dialog belongs to the settings issue.
namespace MyRepositoryClient.Forms
{
    public class SetSlideShowForm : BaseClientForm
    {
    }
}
