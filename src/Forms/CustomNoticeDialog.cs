/*
 * Shows a given text in a fixed dialog with a warning icon. OK, Enter or Escape closes it with
 * DialogResult.OK.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MyRepositoryClient.Forms
{
    public partial class CustomNoticeDialog : Form
    {
        public CustomNoticeDialog(string text)
            : base()
        {
            InitializeComponent();
            label1.Text = text;

            this.TopLevel = true;
            this.Icon = SystemIcons.Warning;
        }
    }
}
