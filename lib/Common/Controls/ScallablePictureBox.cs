using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.Interfaces;

namespace Common.Controls
{
    /// <summary>
    /// The picture box of the image browser. It lies in a panel: SetSize fits the image into the
    /// panel, ShowPictureScale zooms it around the centre of the view, a picture larger than the
    /// panel is dragged with the mouse, and while a file downloads it shows the transfer's progress.
    /// </summary>
    public class ScallablePictureBox : PictureBox, IProgressable
    {
        #region Fields

        private const int MinimumSide = 16;
        private const int MaximumScale = 20;

        private Panel container;
        private bool isInProgress;
        private float progress;
        private bool resizing;
        private Point dragStart;

        #endregion

        #region Constructors

        public ScallablePictureBox(IContainer container)
        {
            container.Add(this);
            SizeMode = PictureBoxSizeMode.Zoom;
            // Selectable, so that the browser can give it the focus and the arrow keys then reach
            // the form instead of moving the focus between its buttons.
            SetStyle(ControlStyles.Selectable, true);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set when the window that shows the download closes: the progress is no longer shown.
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// Set by the form when it is resized: the picture is fitted into the panel again.
        /// </summary>
        public bool Resizing
        {
            get
            {
                return resizing;
            }
            set
            {
                resizing = value;
                // Depending on the framework the panel gets its new size before or after the
                // form's Resize event, so the picture is fitted now and again whenever the panel's
                // size changes (also when the form hides or shows its bars).
                if (value)
                {
                    SetSize();
                }
            }
        }

        /// <summary>
        /// The first line shown while a file downloads.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The second line shown while a file downloads.
        /// </summary>
        public string ProgressInfo { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Places the picture box into its panel; the form is the one that holds them.
        /// </summary>
        public void InitScalablePictureBox(Form form, Panel container)
        {
            this.container = container;
            container.SizeChanged += new EventHandler(container_SizeChanged);
        }

        /// <summary>
        /// Zooms the picture by factor, keeping the point at the centre of the view in the centre.
        /// </summary>
        public void ShowPictureScale(float factor)
        {
            if (container == null || Image == null)
            {
                return;
            }
            Size view = container.ClientSize;
            // The point of the picture at the centre of the view, as a fraction of the picture.
            float centreX = (view.Width / 2f - Left) / Width;
            float centreY = (view.Height / 2f - Top) / Height;
            Size size = new Size((int)(Width * factor), (int)(Height * factor));
            if (size.Width < MinimumSide || size.Height < MinimumSide
                || size.Width > Image.Width * MaximumScale || size.Height > Image.Height * MaximumScale)
            {
                return;
            }
            Place(size, centreX, centreY);
        }

        /// <summary>
        /// Fits the picture into the panel, keeping its aspect ratio, and centres it.
        /// </summary>
        public void SetSize()
        {
            if (container == null || Image == null)
            {
                return;
            }
            Size area = container.ClientSize;
            float scale = Math.Min((float)area.Width / Image.Width, (float)area.Height / Image.Height);
            Place(new Size(Math.Max(1, (int)(Image.Width * scale)), Math.Max(1, (int)(Image.Height * scale))), 0.5f, 0.5f);
        }

        /// <summary>
        /// Shows how much of the download is done, over the picture box.
        /// </summary>
        public void SetProgress(long done, long total)
        {
            if (Cancel)
            {
                return;
            }
            isInProgress = true;
            progress = total > 0 ? (float)Math.Min(done, total) / total : 0;
            Refresh();
        }

        /// <summary>
        /// Ends the progress display of a download.
        /// </summary>
        public void StopAndClose()
        {
            isInProgress = false;
            Cancel = false;
            Invalidate();
        }

        /// <summary>
        /// Sizes the picture box and moves it so that the fraction (centreX, centreY) of the
        /// picture is in the centre of the panel; a picture smaller than the panel is centred.
        /// </summary>
        private void Place(Size size, float centreX, float centreY)
        {
            Size view = container.ClientSize;
            Size = size;
            Location = new Point(Fit((int)(view.Width / 2f - centreX * size.Width), size.Width, view.Width),
                                 Fit((int)(view.Height / 2f - centreY * size.Height), size.Height, view.Height));
        }

        /// <summary>
        /// Moves the picture by (dx, dy) but keeps the panel covered where the picture is larger
        /// than the panel, and centred where it is smaller.
        /// </summary>
        private void MoveBy(int dx, int dy)
        {
            Size view = container.ClientSize;
            Location = new Point(Fit(Left + dx, Width, view.Width), Fit(Top + dy, Height, view.Height));
        }

        private static int Fit(int position, int length, int view)
        {
            if (length <= view)
            {
                return (view - length) / 2;
            }
            return Math.Max(view - length, Math.Min(0, position));
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The picture is dragged with the left mouse button where it is larger than the panel.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left && container != null)
            {
                MoveBy(e.X - dragStart.X, e.Y - dragStart.Y);
            }
        }

        private void container_SizeChanged(object sender, EventArgs e)
        {
            if (resizing)
            {
                SetSize();
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (!isInProgress)
            {
                return;
            }
            // A bar across the visible part of the box, with the title and the details above it.
            Rectangle visible = Rectangle.Intersect(ClientRectangle, Parent != null ? RectangleToClient(Parent.RectangleToScreen(Parent.ClientRectangle)) : ClientRectangle);
            Rectangle bar = new Rectangle(visible.X + 20, visible.Y + visible.Height / 2, Math.Max(0, visible.Width - 40), 16);
            string text = string.Join(Environment.NewLine, new[] { Title, ProgressInfo, string.Format("{0:P0}", progress) });
            pe.Graphics.FillRectangle(SystemBrushes.Control, bar.X - 4, bar.Y - 50, bar.Width + 8, 74);
            pe.Graphics.DrawString(text, Font, SystemBrushes.ControlText, bar.X, bar.Y - 48);
            pe.Graphics.DrawRectangle(SystemPens.ControlDark, bar);
            pe.Graphics.FillRectangle(SystemBrushes.Highlight, bar.X + 1, bar.Y + 1, (int)((bar.Width - 1) * progress), bar.Height - 1);
        }

        #endregion
    }
}
