using System.Windows.Forms;

namespace MyRepositoryClient.Forms
{
    /// <summary>
    /// The progress window for work counted in steps whose number is not known ahead: each step
    /// moves the bar on, and it starts again from the left when full.
    /// </summary>
    public class SimpleProgressForm : ProgressForm
    {
        public SimpleProgressForm()
        {
            progressBar.Maximum = 100;
            progressBar.Step = 5;
        }

        /// <summary>
        /// Moves the bar one step on.
        /// </summary>
        public void PerformStep()
        {
            if (progressBar.Value + progressBar.Step > progressBar.Maximum)
            {
                progressBar.Value = progressBar.Minimum;
            }
            progressBar.PerformStep();
            Repaint(false);
        }
    }
}
