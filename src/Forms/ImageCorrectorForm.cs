/*
 * Lets the user resize, rotate or flip, or change the colours of every photo in a list view
 * selection, with a live preview built from one of those photos. The constructor keeps the
 * selection and uses PreviewAlbumMember to choose the preview photo and load its stored size. Load
 * copies that size into the width and height boxes, attaches their ValueChanged handlers and fills
 * both picture boxes. The three top radio buttons enable one group box each, and option changes
 * rebuild the preview from the untouched original. Each apply button asks for confirmation, walks
 * the whole selection, skips items that are not photos or are icon files, sends each remaining
 * photo to CurrentClientLogic, refreshes the owner's thumbnail and cache, and closes the form with
 * OK.
 */
#region Imported Namespaces

using System;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using System.Linq;

using Raltanex.MyRepository.Utils;
using Raltanex.MyRepository.Utils.Exceptions;
using Raltanex.MyRepositoryClient.Properties;

using Common;
using Common.CBO;
using Common.Controls;

#endregion Imported Namespaces

namespace MyRepositoryClient.Forms
{
    public partial class ImageCorrectorForm : BaseClientForm
    {
        #region Class Variables

        /// <summary>
        /// Re-entry guard for the two size boxes: CalculateSize clears it while it writes one box,
        /// so that box's ValueChanged handler returns at once instead of writing back to the box
        /// that changed first.
        /// </summary>
        bool doValueChanged = true;

        /// <summary>
        /// The selection passed to the constructor, held as given; the preview lookup and all three
        /// apply loops read it by index.
        /// </summary>
        System.Windows.Forms.ListView.SelectedListViewItemCollection listViewItems;

        /// <summary>
        /// Holds the member returned by the most recent apply call, which is handed straight to
        /// ReloadAlbumMember.
        /// </summary>
        AlbumMember updatedAlbumMember;

        #endregion Class Variables


        #region Class Properties

        /// <summary>
        /// Walks every selected item and keeps the last one that is a photo and not an icon file;
        /// its size and thumbnail feed the preview. If none qualifies, the form is closed and a
        /// NoticeException is thrown. The getter runs again on each read, so repeated reads repeat the loop.
        /// </summary>
        private AlbumMember PreviewAlbumMember
        {
            get 
            {
                AlbumMember previewAlbumMember = null;

                for (int index = 0; index < listViewItems.Count; index++)
                {
                    // This photo-and-not-icon test is the same one the three apply loops use, so
                    // the preview always comes from an item that an apply would also change.
                    if (Media.GetMediaType((listViewItems[index].Tag as AlbumMember).Name) == MediaType.Image
                        && !Media.IsIconFile((listViewItems[index].Tag as AlbumMember).Name))
                    {
                        previewAlbumMember = listViewItems[index].Tag as AlbumMember;
                    }
                }


                if (previewAlbumMember == null)
                {
                    this.Close();

                    throw new NoticeException(Resources.T074);
                }

                return previewAlbumMember; 
            }
        }

        /// <summary>
        /// Gets or sets the file detail info.
        /// </summary>
        /// <value>The file detail info.</value>
        public FileDetailInfo FileDetailInfo { get; set; }

        /// <summary>
        /// Gets the parent form.
        /// </summary>
        /// <value>The parent form.</value>
        public MainClientForm ParentClientForm
        {
            get { return (MainClientForm)Owner; }
        }

        #endregion Class Properties

        #region Constructors

        public ImageCorrectorForm(System.Windows.Forms.ListView.SelectedListViewItemCollection listViewItems)
        {
            InitializeComponent();

            this.listViewItems = listViewItems;

            // PreviewAlbumMember can close the form and throw here, so the constructor fails when
            // the selection holds no usable photo.
            FileDetailInfo = CurrentClientLogic.RetreiveFileDetailInfo(PreviewAlbumMember);

            // Without a stored size, 1024x768 is assumed, which matches the boxes' designer
            // defaults. It also gives the ratio handlers a value, since they read ImageSize.Value.
            if (!FileDetailInfo.ImageSize.HasValue)
            {
                FileDetailInfo.ImageSize = new Size(1024, 768);
            }
        }

        #endregion Constructor

        #region Form Events

        private void ImageCorrectorForm_Load(object sender, EventArgs e)
        {
            // NumericUpDown throws when given a value outside its range, so the stored size must
            // lie within the boxes' 1 to 6000 limits.
            numHeight.Value = FileDetailInfo.ImageSize.Value.Height;
            numWidth.Value = FileDetailInfo.ImageSize.Value.Width;

            // The handlers are attached only after both values are set, so loading the stored size
            // does not trigger an aspect-ratio recalculation.
            numWidth.ValueChanged += numWidth_ValueChanged;
            numHeight.ValueChanged += numHeight_ValueChanged;

            try
            {
                // The middle-size thumbnail is tried first and the smaller one only when it comes
                // back null.
                pictureBoxPreviewOriginal.Image = CurrentClientLogic.RetreiveThumb(PreviewAlbumMember, PreviewAlbumMember.CurrentVersionNumber, "MiddleThumb");

                //We want only the best preview but also local thumbs to preview, because I think it's usefull to let user play with on localy validated pictures.
                if (pictureBoxPreviewOriginal.Image == null)
                {
                    pictureBoxPreviewOriginal.Image = CurrentClientLogic.RetreiveThumb(PreviewAlbumMember, PreviewAlbumMember.CurrentVersionNumber, "Thumb");
                }
            }
            catch
            {
                // Any error while fetching either thumbnail is shown as the bad-format image
                // instead of reaching the caller.
                pictureBoxPreviewOriginal.Image = Resources.BadFormat;
            }

            // With neither thumbnail stored, the placeholder is shown, as in the member dialog.
            if (pictureBoxPreviewOriginal.Image == null)
            {
                pictureBoxPreviewOriginal.Image = Resources.NoFile;
            }

            // The preview gets its own Bitmap copy, so the handlers can dispose and replace it
            // without touching the original, which every effect starts from.
            pictureBoxPreview.Image = new Bitmap(pictureBoxPreviewOriginal.Image);
        }

        private void ImageCorrectorForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Escape reaches this handler even when a child control has focus, because the
                    // designer sets KeyPreview.
                    DialogResult = DialogResult.Cancel;
                    this.Close();
                    break;
                default:
                    break;
            }
        }

        #endregion Form Events

        #region Resize Panel

        private void rdResizeImages_CheckedChanged(object sender, EventArgs e)
        {
            // The three top radio buttons share the form as their container, so checking one
            // unchecks another and both raise CheckedChanged; each handler enables or disables
            // only its own group box.
            gbResiseImages.Enabled = rdResizeImages.Checked;

            if (pictureBoxPreview.Image != null)
                pictureBoxPreview.Image.Dispose();

            // Resizing has no preview, so the preview falls back to a plain copy of the original,
            // undoing any rotate or colour effect still on display.
            pictureBoxPreview.Image = new Bitmap(pictureBoxPreviewOriginal.Image);
        }

        private void btnResizeImages_Click(object sender, EventArgs e)
        {
            // Cancelling leaves the form open with its settings unchanged.
            if (MessageBoxUtils.QuestionOkCancel(Resources.T082) != DialogResult.OK)
                return;

            SimpleProgressForm.ShowProgress(this);

            for (int index = 0; index < listViewItems.Count; index++)
            {
                // The counter is one-based: the first of five items is shown as 1 and 5.
                SimpleProgressForm.Title = String.Format(Resources.T052, index + 1, listViewItems.Count);
                SimpleProgressForm.ProgressInfo = (listViewItems[index].Tag as AlbumMember).Name;
                // The step is taken for every selected item, including the ones the filter below
                // skips, so the progress counts the whole selection.
                SimpleProgressForm.PerformStep();


                if (Media.GetMediaType((listViewItems[index].Tag as AlbumMember).Name) == MediaType.Image
                    && !Media.IsIconFile((listViewItems[index].Tag as AlbumMember).Name))
                {
                    if (rdPercentage.Checked)
                    {
                        FileDetailInfo fileDetailInfo = CurrentClientLogic.RetreiveFileDetailInfo(listViewItems[index].Tag as AlbumMember);

                        // A photo with no stored size is taken as 1024x768, as in the constructor.
                        if (!fileDetailInfo.ImageSize.HasValue)
                        {
                            fileDetailInfo.ImageSize = new Size(1024, 768);
                        }

                        // The percentage is applied to each photo's own stored size, not the preview
                        // photo's. For example, 50% of 4000x3000 gives 2000x1500. The int cast
                        // drops any fraction.
                        int width = (int)(fileDetailInfo.ImageSize.Value.Width * numWidth.Value / 100);
                        int height = (int)(fileDetailInfo.ImageSize.Value.Height * numHeight.Value / 100);

                        updatedAlbumMember = CurrentClientLogic.ResizeImage(listViewItems[index].Tag as AlbumMember, new Size(width, height));
                    }
                    else
                    {
                        // In pixel mode every qualifying photo gets the same absolute size,
                        // whatever its own dimensions.
                        updatedAlbumMember = CurrentClientLogic.ResizeImage(listViewItems[index].Tag as AlbumMember, new Size((int)numWidth.Value, (int)numHeight.Value));
                    }

                    // Each item is refreshed in the owner right after its own change, before the
                    // next item is processed.
                    ReloadAlbumMember(updatedAlbumMember, listViewItems[index]);
                }
            }

            SimpleProgressForm.StopAndClose();


            // The OK result tells the owner that at least the apply loop ran.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void numWidth_ValueChanged(object sender, EventArgs e)
        {
            if (!doValueChanged)
                return;

            // The ratio is height over width, to be multiplied by the new width. It always comes
            // from the preview photo's size, even when several photos are selected.
            CalculateSize(numWidth, numHeight,
                (decimal)FileDetailInfo.ImageSize.Value.Height / (decimal)FileDetailInfo.ImageSize.Value.Width);
        }

        private void numHeight_ValueChanged(object sender, EventArgs e)
        {
            if (!doValueChanged)
                return;

            // The inverse ratio, width over height. With a 1024x768 image, typing 600 into height
            // gives 600 * 1.3333 = 800 for width.
            CalculateSize(numHeight, numWidth,
                (decimal)FileDetailInfo.ImageSize.Value.Width / (decimal)FileDetailInfo.ImageSize.Value.Height);
        }

        private void CalculateSize(NumericUpDown changedNumericUpDown, NumericUpDown dependenceNumericUpDown, decimal aspectRatio)
        {
            // The finally block restores the flag even if writing the partner box throws. For
            // example, with a 1024x768 image a height of 6000 gives a width of 8000, which is
            // above the box maximum.
            doValueChanged = false;

            try
            {
                if (chbKeepAspectRatio.Checked && !rdPercentage.Checked)
                {
                    // In pixel mode the partner box gets the changed value times the ratio,
                    // rounded. With a 1024x768 image, typing 800 into width gives 800 * 0.75 =
                    // 600 for height.
                    dependenceNumericUpDown.Value = Math.Round(changedNumericUpDown.Value * aspectRatio);
                }

                // In percentage mode both boxes hold the same percentage, which keeps the ratio
                // because both sides scale equally. With the box unticked, neither mode adjusts
                // the partner box.
                if (chbKeepAspectRatio.Checked && rdPercentage.Checked)
                {
                    dependenceNumericUpDown.Value = changedNumericUpDown.Value;
                }
            }
            finally
            {
                doValueChanged = true;
            }
        }

        private void chbKeepAspectRatio_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the box recalculates height from the current width. Unticking it leaves both
            // values as they are.
            if (chbKeepAspectRatio.Checked)
            {
                CalculateSize(numWidth, numHeight,
                (decimal)FileDetailInfo.ImageSize.Value.Height / (decimal)FileDetailInfo.ImageSize.Value.Width);
            }
        }

        private void rdPercentage_CheckedChanged(object sender, EventArgs e)
        {
            if (rdPercentage.Checked)
            {
                // The chained assignment sets height first; in percentage mode with the ratio
                // kept, its handler mirrors 100 into width before width is set to 100 as well. 100
                // percent keeps each photo's stored size.
                numWidth.Value = numHeight.Value = 100;
            }
            else
            {
                // rdPixels has no handler of its own, so switching back to pixels is handled here
                // when rdPercentage loses its check. With the ratio kept, a width still at 100 on
                // a 1024x768 image gives a height of 75.
                chbKeepAspectRatio_CheckedChanged(this, null);
            }
        }

        #endregion Resize Panel

        #region Rotate Flip Panel

        private void rdRotateFlip_CheckedChanged(object sender, EventArgs e)
        {
            RotateFlipPreview();

            // The preview is rebuilt both when this option gains its check and when it loses it;
            // only the group box state depends on which.
            gbRotateFlip.Enabled = rdRotateFlip.Checked;
        }

        private void rdRotateNoneFlipNone_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the six option buttons raises CheckedChanged when it loses its check and
            // again when the next one gains it, so one click rebuilds the preview twice with the
            // same result.
            RotateFlipPreview();
        }

        private void rdRotate90FlipNone_CheckedChanged(object sender, EventArgs e)
        {
            RotateFlipPreview();
        }

        private void rdRotate180FlipNone_CheckedChanged(object sender, EventArgs e)
        {
            RotateFlipPreview();
        }

        private void rdRotate270FlipNone_CheckedChanged(object sender, EventArgs e)
        {
            RotateFlipPreview();
        }

        private void rdRotateNoneFlipX_CheckedChanged(object sender, EventArgs e)
        {
            RotateFlipPreview();
        }

        private void rdRotateNoneFlipY_CheckedChanged(object sender, EventArgs e)
        {
            RotateFlipPreview();
        }

        private void RotateFlipPreview()
        {
            // The fallback applies if no option in the group is checked.
            RotateFlipType rotateFlipType = RotateFlipType.RotateNoneFlipNone;

            if (pictureBoxPreview.Image != null)
                pictureBoxPreview.Image.Dispose();

            foreach (Control control in gbRotateFlip.Controls)
            {
                if (control is RadioButton && (control as RadioButton).Checked)
                {
                    // Each Tag holds the numeric RotateFlipType value for its option. For example,
                    // "1" is Rotate90FlipNone, "4" is RotateNoneFlipX and "6" is RotateNoneFlipY.
                    rotateFlipType = (RotateFlipType)(int.Parse(control.Tag.ToString()));
                    break;
                }
            }

            // The transform is applied to a fresh copy of the original, so earlier choices never
            // add up on the preview.
            Bitmap imageToRotateFlip = new Bitmap(pictureBoxPreviewOriginal.Image);
            imageToRotateFlip.RotateFlip(rotateFlipType);
            pictureBoxPreview.Image = imageToRotateFlip;
        }

        private void btnRotateFlipImages_Click(object sender, EventArgs e)
        {
            if (MessageBoxUtils.QuestionOkCancel(Resources.T082) != DialogResult.OK)
                return;

            // The option is read once, before the loop, so every photo gets the same transform
            // that the preview showed.
            RotateFlipType rotateFlipType = RotateFlipType.RotateNoneFlipNone;

            foreach (Control control in gbRotateFlip.Controls)
            {
                if (control is RadioButton && (control as RadioButton).Checked)
                {
                    rotateFlipType = (RotateFlipType)(int.Parse(control.Tag.ToString()));
                    break;
                }
            }

            SimpleProgressForm.ShowProgress(this);

            for (int index = 0; index < listViewItems.Count; index++)
            {
                SimpleProgressForm.Title = String.Format(Resources.T052, index + 1, listViewItems.Count);
                SimpleProgressForm.ProgressInfo = (listViewItems[index].Tag as AlbumMember).Name;
                SimpleProgressForm.PerformStep();

                if (Media.GetMediaType((listViewItems[index].Tag as AlbumMember).Name) == MediaType.Image
                    && !Media.IsIconFile((listViewItems[index].Tag as AlbumMember).Name))
                {
                    updatedAlbumMember = CurrentClientLogic.RotateFlipImage(listViewItems[index].Tag as AlbumMember, rotateFlipType);
                    ReloadAlbumMember(updatedAlbumMember, listViewItems[index]);
                }
            }

            SimpleProgressForm.StopAndClose();


            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        #endregion Rotate Flip Panel

        #region Color Effect Panel

        private void rdColorEffect_CheckedChanged(object sender, EventArgs e)
        {
            // ApplyColorEffect runs whether the option gains or loses its check, so the preview
            // shows the current slider settings either way.
            gbColorEffects.Enabled = rdColorEffect.Checked;

            ApplyColorEffect();
        }

        private void trackBarBrightnes_Scroll(object sender, EventArgs e)
        {
            ApplyColorEffect();
        }

        private void trackBarMoreColor_Scroll(object sender, EventArgs e)
        {
            ApplyColorEffect();
        }

        private void trackBarContrast_Scroll(object sender, EventArgs e)
        {
            ApplyColorEffect();
        }

        private void ApplyColorEffect()
        {
            if (pictureBoxPreview.Image != null)
                pictureBoxPreview.Image.Dispose();

            // The slider values are scaled into factors. Brightness runs from -10 to 10 and gives
            // -0.5 to 0.5. Contrast runs from 10 to 30 and gives 0.5 to 1.5, where the default of
            // 20 gives 1.0. Colour runs from -20 to 20 and gives -0.3 to 0.3. The designer leaves
            // brightness and colour at 0.
            pictureBoxPreview.Image = Media.ChangeBrightnessContrastColor(
                (Bitmap)pictureBoxPreviewOriginal.Image,
                trackBarBrightnes.Value * 0.05f,
                trackBarContrast.Value * 0.05f,
                trackBarMoreColor.Value * 0.015f);
        }

        private void btnApplyColorEffect_Click(object sender, EventArgs e)
        {
            if (MessageBoxUtils.QuestionOkCancel(Resources.T082) != DialogResult.OK)
                return;

            SimpleProgressForm.ShowProgress(this);

            for (int index = 0; index < listViewItems.Count; index++)
            {
                SimpleProgressForm.Title = String.Format(Resources.T052, index + 1, listViewItems.Count);
                SimpleProgressForm.ProgressInfo = (listViewItems[index].Tag as AlbumMember).Name;
                SimpleProgressForm.PerformStep();

                if (Media.GetMediaType((listViewItems[index].Tag as AlbumMember).Name) == MediaType.Image
                    && !Media.IsIconFile((listViewItems[index].Tag as AlbumMember).Name))
                {
                    // The same scale factors as the preview are used, so each stored photo gets
                    // the settings the user saw.
                    updatedAlbumMember = CurrentClientLogic.ColorEffectOverImage(
                          listViewItems[index].Tag as AlbumMember,
                          trackBarBrightnes.Value * 0.05f,
                          trackBarContrast.Value * 0.05f,
                          trackBarMoreColor.Value * 0.015f);

                    ReloadAlbumMember(updatedAlbumMember, listViewItems[index]);
                }
            }

            SimpleProgressForm.StopAndClose();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion Color Effect Panel


        /// <summary>
        /// Refreshes the thumbnail in the owner's list view and then its local cache for the
        /// updated member. The owner must be a MainClientForm, otherwise the cast in
        /// ParentClientForm throws.
        /// </summary>
        private void ReloadAlbumMember(AlbumMember albumMember, ListViewItem listViewItem)
        {
            ParentClientForm.ReloadThumb(albumMember, listViewItem);
            ParentClientForm.UpdateLocalCache(albumMember);
        }
        
    }
}
