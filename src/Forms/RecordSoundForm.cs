// TODO: shell; recording a voice comment belongs to the voice comment issue.
namespace MyRepositoryClient.Forms
{
    public class RecordSoundForm : BaseClientForm
    {
        public string OutputFileName { get; private set; }

        public void CleanFile()
        {
        }
    }
}
