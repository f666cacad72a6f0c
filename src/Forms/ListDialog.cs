/*
 * Shows a prompt over a list of unsigned numbers and lets the user pick one, which the caller
 * reads back from SelectedItem after the dialog ends with OK. OK is enabled only while an item is
 * selected, and a double-click on a selected item also ends the dialog with OK.
 */
using System;
using System.Windows.Forms;

namespace MyRepositoryClient.Forms
{
    /// <summary>
    /// Asks the user to choose one item from a list.
    /// </summary>
    public partial class ListDialog : Form
    {
        #region Constructors

        public ListDialog(string prompt, uint[] items)
        {
            InitializeComponent();
            Text = Application.ProductName;
            lblPrompt.Text = prompt;
            foreach (uint item in items)
            {
                // Each uint goes in boxed, so SelectedItem returns a boxed uint that the caller
                // must unbox as uint.
                listBox.Items.Add(item);
            }
            if (listBox.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which enables OK; an empty array
                // leaves nothing selected and OK disabled.
                listBox.SelectedIndex = 0;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The chosen item, or null when none is selected.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                return listBox.SelectedItem;
            }
        }

        #endregion

        #region Event Handlers

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = listBox.SelectedItem != null;
        }

        private void listBox_DoubleClick(object sender, EventArgs e)
        {
            if (listBox.SelectedItem != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        #endregion
    }
}
