using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// A status label that shows one of two images and texts according to a bool value.
    /// </summary>
    public class BoolToolStripStatusLabel : ToolStripStatusLabel
    {
        private bool value;
        private bool initialized;
        private Image trueImage;
        private Image falseImage;
        private string trueText;
        private string falseText;

        public BoolToolStripStatusLabel()
        {
        }

        public BoolToolStripStatusLabel(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>
        /// The value shown. Once Init has been called, setting it sets the image and the text.
        /// </summary>
        [DefaultValue(false)]
        public bool Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                ShowValue();
            }
        }

        /// <summary>
        /// Sets the images and texts for the two values and shows the current value.
        /// </summary>
        public void Init(Image trueImage, Image falseImage, string trueText, string falseText)
        {
            this.trueImage = trueImage;
            this.falseImage = falseImage;
            this.trueText = trueText;
            this.falseText = falseText;
            initialized = true;
            ShowValue();
        }

        private void ShowValue()
        {
            // Before Init the designer's image and text stay as they are.
            if (!initialized)
            {
                return;
            }
            Image = value ? trueImage : falseImage;
            Text = value ? trueText : falseText;
        }
    }
}
