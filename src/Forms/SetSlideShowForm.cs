using System;
using Raltanex.MyRepositoryClient.Properties;

namespace MyRepositoryClient.Forms
{
    /// <summary>
    /// The settings of the slide show: the time to the next slide, in order or shuffled, and
    /// whether this dialog is shown before each slide show. OK saves them.
    /// </summary>
    public partial class SetSlideShowForm : BaseClientForm
    {
        #region Constructors

        public SetSlideShowForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The browser shows one instance again and again, so the settings are read each time
        /// the dialog is shown.
        /// </summary>
        private void SetSlideShowForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }
            numSeconds.Value = Math.Max(numSeconds.Minimum, Math.Min(numSeconds.Maximum, Settings.Default.TimeToNextSlide / 1000m));
            rdShuffled.Checked = Settings.Default.SlideShowType == 1;
            rdInOrder.Checked = !rdShuffled.Checked;
            chbDontShowAgain.Checked = Settings.Default.SetSlideShowFormDisabled;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Settings.Default.TimeToNextSlide = (int)(numSeconds.Value * 1000);
            Settings.Default.SlideShowType = rdShuffled.Checked ? 1 : 0;
            Settings.Default.SetSlideShowFormDisabled = chbDontShowAgain.Checked;
            Settings.Default.Save();
        }

        #endregion
    }
}
