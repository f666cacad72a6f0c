// TODO: shell; the settings dialog belongs to the settings issue.
namespace MyRepositoryClient.Forms
{
    public class SettingsForm : BaseClientForm
    {
    }
}
