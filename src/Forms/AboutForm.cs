using System.Windows.Forms;

namespace MyRepositoryClient.Forms
{
    /// <summary>
    /// Shows the program's name and version, and the donor's name when the donor ticket was
    /// verified.
    /// </summary>
    public partial class AboutForm : BaseClientForm
    {
        #region Constructors

        /// <param name="firstName">The donor's first name from a verified ticket, or null.</param>
        public AboutForm(string firstName)
        {
            InitializeComponent();
            Text = Application.ProductName;
            lblProductName.Text = Application.ProductName;
            lblVersion.Text = "Version " + GetType().Assembly.GetName().Version;
            lblDonor.Visible = firstName != null;
            if (firstName != null)
            {
                lblDonor.Text = string.Format("Thank you for your donation, {0}.", firstName);
            }
        }

        #endregion
    }
}
