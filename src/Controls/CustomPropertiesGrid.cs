// TODO: shell; the list of custom properties belongs to the custom properties issue.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common.CBO;

namespace MyRepositoryClient.Controls
{
    public class CustomPropertiesGrid : DataGridView
    {
        public List<CustomPropertyInfo> CustomProperties { get; set; }
        public CustomPropertyInfo CurrentPropInfo { get; private set; }

        public CustomPropertiesGrid(IContainer container)
        {
            container.Add(this);
        }

        public void LoadCustomProperties(List<CustomPropertyInfo> customProperties)
        {
        }

        public void SelectRow(int index)
        {
        }

        public void SelectLastRow()
        {
        }
    }
}
