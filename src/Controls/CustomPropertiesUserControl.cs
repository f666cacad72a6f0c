// TODO: shell; editing a member's custom properties belongs to the custom properties issue.
using System.Collections.Generic;
using System.Windows.Forms;
using Common.CBO;

namespace MyRepositoryClient.Controls
{
    public class CustomPropertiesUserControl : UserControl
    {
        public bool ShowCheckBoxes { get; set; }

        public void LoadCustomProperties(List<CustomPropertyInfo> customProperties, AlbumMember albumMember)
        {
        }

        public bool ValidateAll()
        {
            return true;
        }

        public void SaveCustomProperties()
        {
        }
    }
}
