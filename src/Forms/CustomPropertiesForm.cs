/*
 * Lists the client logic's custom properties in a grid and lets the user add, edit or remove one.
 * Every change is followed by a full reload from the logic, and the selection is then restored by
 * row index. Escape closes the form and Delete removes the selected property.
 */
using System;
using System.Windows.Forms;
using MyRepositoryClient.Logic;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepositoryClient.Properties;

namespace MyRepositoryClient.Forms
{
    public partial class CustomPropertiesForm : BaseClientForm
    {
        public CustomPropertiesForm()
        {
            InitializeComponent();
        }

        private void ReloadCustomProperties()
        {            
            // The logic's list is refreshed first. The rows are then cleared before loading, so
            // they are not shown twice.
            BaseClientForm.CurrentClientLogic.ReloadCustomProperties();
            this.customPropertiesGrid.Rows.Clear();
            this.customPropertiesGrid.LoadCustomProperties(BaseClientForm.CurrentClientLogic.CustomProperties);
        }

        private void CustomPropertiesForm_Load(object sender, EventArgs e)
        {
            this.ReloadCustomProperties();
        }

        private void btnRemoveProp_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a property is selected and the user confirms the removal.
            if (customPropertiesGrid.CurrentPropInfo != null && MessageBoxUtils.WarningOkCancel(string.Format(Resources.T044, customPropertiesGrid.CurrentPropInfo.Name)) == DialogResult.OK)
            {
                try
                {
                    BaseClientForm.SimpleProgressForm.ShowProgress(this);
                    BaseClientForm.SimpleProgressForm.Title = Resources.T083;
                    // The index is taken before the reload replaces the rows, so the same position
                    // can be selected again afterwards.
                    int selectedIndex = customPropertiesGrid.CurrentRow.Index;
                    BaseClientForm.CurrentClientLogic.RemoveCustomProperty(this.customPropertiesGrid.CurrentPropInfo);
                    ReloadCustomProperties();
                    this.customPropertiesGrid.SelectRow(selectedIndex);
                }
                finally
                {
                    // The progress form closes even when the removal throws.
                    BaseClientForm.SimpleProgressForm.StopAndClose();
                }
            }            
        }

        private void CustomPropertiesForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.Close();
                    break;
                case Keys.Delete:
                    // Goes through the same confirmation as the button.
                    btnRemoveProp_Click(this, null);
                    break;
                default:
                    break;
            }
        }

        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            CustomPropertyDetailForm frm = new CustomPropertyDetailForm();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                this.ReloadCustomProperties();
                // After a successful add, the last row of the reloaded grid is selected.
                this.customPropertiesGrid.SelectLastRow();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frm.Dispose();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (this.customPropertiesGrid.CurrentPropInfo != null)
            {
                CustomPropertyDetailForm frm = new CustomPropertyDetailForm(customPropertiesGrid.CurrentPropInfo);
                int selectedIndex = customPropertiesGrid.CurrentRow.Index;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.ReloadCustomProperties();
                    this.customPropertiesGrid.SelectRow(selectedIndex);
                }
                frm.Dispose();
            }
        }
    }
}
