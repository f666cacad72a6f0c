namespace MyRepositoryClient.Forms
{
    partial class ImageCorrectorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label3;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageCorrectorForm));
            this.rdRotateFlip = new System.Windows.Forms.RadioButton();
            this.rdResizeImages = new System.Windows.Forms.RadioButton();
            this.rdColorEffect = new System.Windows.Forms.RadioButton();
            this.gbColorEffects = new System.Windows.Forms.GroupBox();
            this.trackBarContrast = new System.Windows.Forms.TrackBar();
            this.trackBarMoreColor = new System.Windows.Forms.TrackBar();
            this.trackBarBrightnes = new System.Windows.Forms.TrackBar();
            this.btnApplyColorEffect = new System.Windows.Forms.Button();
            this.gbRotateFlip = new System.Windows.Forms.GroupBox();
            this.rdRotateNoneFlipNone = new System.Windows.Forms.RadioButton();
            this.rdRotate270FlipNone = new System.Windows.Forms.RadioButton();
            this.rdRotate180FlipNone = new System.Windows.Forms.RadioButton();
            this.rdRotateNoneFlipY = new System.Windows.Forms.RadioButton();
            this.rdRotate90FlipNone = new System.Windows.Forms.RadioButton();
            this.rdRotateNoneFlipX = new System.Windows.Forms.RadioButton();
            this.btnRotateFlipImages = new System.Windows.Forms.Button();
            this.gbResiseImages = new System.Windows.Forms.GroupBox();
            this.chbKeepAspectRatio = new System.Windows.Forms.CheckBox();
            this.rdPixels = new System.Windows.Forms.RadioButton();
            this.rdPercentage = new System.Windows.Forms.RadioButton();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.btnResizeImages = new System.Windows.Forms.Button();
            this.pictureBoxPreviewOriginal = new Common.Controls.PreviewPictureBox(this.components);
            this.pictureBoxPreview = new Common.Controls.PreviewPictureBox(this.components);
            label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label nameLabel = new System.Windows.Forms.Label();
            this.gbColorEffects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMoreColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrightnes)).BeginInit();
            this.gbRotateFlip.SuspendLayout();
            this.gbResiseImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreviewOriginal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // nameLabel
            // 
            resources.ApplyResources(nameLabel, "nameLabel");
            nameLabel.Name = "nameLabel";
            // 
            // rdRotateFlip
            // 
            resources.ApplyResources(this.rdRotateFlip, "rdRotateFlip");
            this.rdRotateFlip.Name = "rdRotateFlip";
            this.rdRotateFlip.TabStop = true;
            this.rdRotateFlip.UseVisualStyleBackColor = true;
            this.rdRotateFlip.CheckedChanged += new System.EventHandler(this.rdRotateFlip_CheckedChanged);
            // 
            // rdResizeImages
            // 
            resources.ApplyResources(this.rdResizeImages, "rdResizeImages");
            this.rdResizeImages.Checked = true;
            this.rdResizeImages.Name = "rdResizeImages";
            this.rdResizeImages.TabStop = true;
            this.rdResizeImages.UseVisualStyleBackColor = true;
            this.rdResizeImages.CheckedChanged += new System.EventHandler(this.rdResizeImages_CheckedChanged);
            // 
            // rdColorEffect
            // 
            resources.ApplyResources(this.rdColorEffect, "rdColorEffect");
            this.rdColorEffect.Name = "rdColorEffect";
            this.rdColorEffect.TabStop = true;
            this.rdColorEffect.UseVisualStyleBackColor = true;
            this.rdColorEffect.CheckedChanged += new System.EventHandler(this.rdColorEffect_CheckedChanged);
            // 
            // gbColorEffects
            // 
            this.gbColorEffects.Controls.Add(label6);
            this.gbColorEffects.Controls.Add(label5);
            this.gbColorEffects.Controls.Add(label4);
            this.gbColorEffects.Controls.Add(this.trackBarContrast);
            this.gbColorEffects.Controls.Add(this.trackBarMoreColor);
            this.gbColorEffects.Controls.Add(this.trackBarBrightnes);
            this.gbColorEffects.Controls.Add(this.btnApplyColorEffect);
            resources.ApplyResources(this.gbColorEffects, "gbColorEffects");
            this.gbColorEffects.Name = "gbColorEffects";
            this.gbColorEffects.TabStop = false;
            // 
            // trackBarContrast
            // 
            resources.ApplyResources(this.trackBarContrast, "trackBarContrast");
            this.trackBarContrast.Maximum = 30;
            this.trackBarContrast.Minimum = 10;
            this.trackBarContrast.Name = "trackBarContrast";
            this.trackBarContrast.TickFrequency = 10;
            this.trackBarContrast.Value = 20;
            this.trackBarContrast.Scroll += new System.EventHandler(this.trackBarContrast_Scroll);
            // 
            // trackBarMoreColor
            // 
            resources.ApplyResources(this.trackBarMoreColor, "trackBarMoreColor");
            this.trackBarMoreColor.Maximum = 20;
            this.trackBarMoreColor.Minimum = -20;
            this.trackBarMoreColor.Name = "trackBarMoreColor";
            this.trackBarMoreColor.TickFrequency = 20;
            this.trackBarMoreColor.Scroll += new System.EventHandler(this.trackBarMoreColor_Scroll);
            // 
            // trackBarBrightnes
            // 
            resources.ApplyResources(this.trackBarBrightnes, "trackBarBrightnes");
            this.trackBarBrightnes.Minimum = -10;
            this.trackBarBrightnes.Name = "trackBarBrightnes";
            this.trackBarBrightnes.TickFrequency = 10;
            this.trackBarBrightnes.Scroll += new System.EventHandler(this.trackBarBrightnes_Scroll);
            // 
            // btnApplyColorEffect
            // 
            resources.ApplyResources(this.btnApplyColorEffect, "btnApplyColorEffect");
            this.btnApplyColorEffect.Name = "btnApplyColorEffect";
            this.btnApplyColorEffect.UseVisualStyleBackColor = true;
            this.btnApplyColorEffect.Click += new System.EventHandler(this.btnApplyColorEffect_Click);
            // 
            // gbRotateFlip
            // 
            this.gbRotateFlip.Controls.Add(this.rdRotateNoneFlipNone);
            this.gbRotateFlip.Controls.Add(this.rdRotate270FlipNone);
            this.gbRotateFlip.Controls.Add(this.rdRotate180FlipNone);
            this.gbRotateFlip.Controls.Add(this.rdRotateNoneFlipY);
            this.gbRotateFlip.Controls.Add(this.rdRotate90FlipNone);
            this.gbRotateFlip.Controls.Add(this.rdRotateNoneFlipX);
            this.gbRotateFlip.Controls.Add(this.btnRotateFlipImages);
            resources.ApplyResources(this.gbRotateFlip, "gbRotateFlip");
            this.gbRotateFlip.Name = "gbRotateFlip";
            this.gbRotateFlip.TabStop = false;
            // 
            // rdRotateNoneFlipNone
            // 
            resources.ApplyResources(this.rdRotateNoneFlipNone, "rdRotateNoneFlipNone");
            this.rdRotateNoneFlipNone.Checked = true;
            this.rdRotateNoneFlipNone.Name = "rdRotateNoneFlipNone";
            this.rdRotateNoneFlipNone.TabStop = true;
            this.rdRotateNoneFlipNone.Tag = "0";
            this.rdRotateNoneFlipNone.UseVisualStyleBackColor = true;
            this.rdRotateNoneFlipNone.CheckedChanged += new System.EventHandler(this.rdRotateNoneFlipNone_CheckedChanged);
            // 
            // rdRotate270FlipNone
            // 
            resources.ApplyResources(this.rdRotate270FlipNone, "rdRotate270FlipNone");
            this.rdRotate270FlipNone.Name = "rdRotate270FlipNone";
            this.rdRotate270FlipNone.Tag = "3";
            this.rdRotate270FlipNone.UseVisualStyleBackColor = true;
            this.rdRotate270FlipNone.CheckedChanged += new System.EventHandler(this.rdRotate270FlipNone_CheckedChanged);
            // 
            // rdRotate180FlipNone
            // 
            resources.ApplyResources(this.rdRotate180FlipNone, "rdRotate180FlipNone");
            this.rdRotate180FlipNone.Name = "rdRotate180FlipNone";
            this.rdRotate180FlipNone.Tag = "2";
            this.rdRotate180FlipNone.UseVisualStyleBackColor = true;
            this.rdRotate180FlipNone.CheckedChanged += new System.EventHandler(this.rdRotate180FlipNone_CheckedChanged);
            // 
            // rdRotateNoneFlipY
            // 
            resources.ApplyResources(this.rdRotateNoneFlipY, "rdRotateNoneFlipY");
            this.rdRotateNoneFlipY.Name = "rdRotateNoneFlipY";
            this.rdRotateNoneFlipY.Tag = "6";
            this.rdRotateNoneFlipY.UseVisualStyleBackColor = true;
            this.rdRotateNoneFlipY.CheckedChanged += new System.EventHandler(this.rdRotateNoneFlipY_CheckedChanged);
            // 
            // rdRotate90FlipNone
            // 
            resources.ApplyResources(this.rdRotate90FlipNone, "rdRotate90FlipNone");
            this.rdRotate90FlipNone.Name = "rdRotate90FlipNone";
            this.rdRotate90FlipNone.Tag = "1";
            this.rdRotate90FlipNone.UseVisualStyleBackColor = true;
            this.rdRotate90FlipNone.CheckedChanged += new System.EventHandler(this.rdRotate90FlipNone_CheckedChanged);
            // 
            // rdRotateNoneFlipX
            // 
            resources.ApplyResources(this.rdRotateNoneFlipX, "rdRotateNoneFlipX");
            this.rdRotateNoneFlipX.Name = "rdRotateNoneFlipX";
            this.rdRotateNoneFlipX.Tag = "4";
            this.rdRotateNoneFlipX.UseVisualStyleBackColor = true;
            this.rdRotateNoneFlipX.CheckedChanged += new System.EventHandler(this.rdRotateNoneFlipX_CheckedChanged);
            // 
            // btnRotateFlipImages
            // 
            resources.ApplyResources(this.btnRotateFlipImages, "btnRotateFlipImages");
            this.btnRotateFlipImages.Name = "btnRotateFlipImages";
            this.btnRotateFlipImages.UseVisualStyleBackColor = true;
            this.btnRotateFlipImages.Click += new System.EventHandler(this.btnRotateFlipImages_Click);
            // 
            // gbResiseImages
            // 
            this.gbResiseImages.Controls.Add(this.chbKeepAspectRatio);
            this.gbResiseImages.Controls.Add(this.rdPixels);
            this.gbResiseImages.Controls.Add(this.rdPercentage);
            this.gbResiseImages.Controls.Add(label1);
            this.gbResiseImages.Controls.Add(this.numHeight);
            this.gbResiseImages.Controls.Add(nameLabel);
            this.gbResiseImages.Controls.Add(this.numWidth);
            this.gbResiseImages.Controls.Add(this.btnResizeImages);
            resources.ApplyResources(this.gbResiseImages, "gbResiseImages");
            this.gbResiseImages.Name = "gbResiseImages";
            this.gbResiseImages.TabStop = false;
            // 
            // chbKeepAspectRatio
            // 
            resources.ApplyResources(this.chbKeepAspectRatio, "chbKeepAspectRatio");
            this.chbKeepAspectRatio.Checked = true;
            this.chbKeepAspectRatio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbKeepAspectRatio.Name = "chbKeepAspectRatio";
            this.chbKeepAspectRatio.UseVisualStyleBackColor = true;
            this.chbKeepAspectRatio.CheckedChanged += new System.EventHandler(this.chbKeepAspectRatio_CheckedChanged);
            // 
            // rdPixels
            // 
            resources.ApplyResources(this.rdPixels, "rdPixels");
            this.rdPixels.Checked = true;
            this.rdPixels.Name = "rdPixels";
            this.rdPixels.TabStop = true;
            this.rdPixels.UseVisualStyleBackColor = true;
            // 
            // rdPercentage
            // 
            resources.ApplyResources(this.rdPercentage, "rdPercentage");
            this.rdPercentage.Name = "rdPercentage";
            this.rdPercentage.UseVisualStyleBackColor = true;
            this.rdPercentage.CheckedChanged += new System.EventHandler(this.rdPercentage_CheckedChanged);
            // 
            // numHeight
            // 
            resources.ApplyResources(this.numHeight, "numHeight");
            this.numHeight.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numHeight.Name = "numHeight";
            this.numHeight.Value = new decimal(new int[] {
            768,
            0,
            0,
            0});
            // 
            // numWidth
            // 
            resources.ApplyResources(this.numWidth, "numWidth");
            this.numWidth.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWidth.Name = "numWidth";
            this.numWidth.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            // 
            // btnResizeImages
            // 
            resources.ApplyResources(this.btnResizeImages, "btnResizeImages");
            this.btnResizeImages.Name = "btnResizeImages";
            this.btnResizeImages.UseVisualStyleBackColor = true;
            this.btnResizeImages.Click += new System.EventHandler(this.btnResizeImages_Click);
            // 
            // pictureBoxPreviewOriginal
            // 
            resources.ApplyResources(this.pictureBoxPreviewOriginal, "pictureBoxPreviewOriginal");
            this.pictureBoxPreviewOriginal.Name = "pictureBoxPreviewOriginal";
            this.pictureBoxPreviewOriginal.TabStop = false;
            // 
            // pictureBoxPreview
            // 
            resources.ApplyResources(this.pictureBoxPreview, "pictureBoxPreview");
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.TabStop = false;
            // 
            // ImageCorrectorForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.rdRotateFlip);
            this.Controls.Add(this.rdResizeImages);
            this.Controls.Add(this.rdColorEffect);
            this.Controls.Add(label3);
            this.Controls.Add(label2);
            this.Controls.Add(this.gbColorEffects);
            this.Controls.Add(this.pictureBoxPreviewOriginal);
            this.Controls.Add(this.pictureBoxPreview);
            this.Controls.Add(this.gbRotateFlip);
            this.Controls.Add(this.gbResiseImages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageCorrectorForm";
            this.Load += new System.EventHandler(this.ImageCorrectorForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImageCorrectorForm_KeyDown);
            this.gbColorEffects.ResumeLayout(false);
            this.gbColorEffects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMoreColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrightnes)).EndInit();
            this.gbRotateFlip.ResumeLayout(false);
            this.gbRotateFlip.PerformLayout();
            this.gbResiseImages.ResumeLayout(false);
            this.gbResiseImages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreviewOriginal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbResiseImages;
        private System.Windows.Forms.GroupBox gbRotateFlip;
        private System.Windows.Forms.Button btnResizeImages;
        private System.Windows.Forms.Button btnRotateFlipImages;
        private System.Windows.Forms.NumericUpDown numWidth;
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.RadioButton rdPixels;
        private System.Windows.Forms.RadioButton rdPercentage;
        private System.Windows.Forms.CheckBox chbKeepAspectRatio;
        private System.Windows.Forms.RadioButton rdRotate270FlipNone;
        private System.Windows.Forms.RadioButton rdRotate180FlipNone;
        private System.Windows.Forms.RadioButton rdRotateNoneFlipY;
        private System.Windows.Forms.RadioButton rdRotate90FlipNone;
        private System.Windows.Forms.RadioButton rdRotateNoneFlipX;
        private Common.Controls.PreviewPictureBox pictureBoxPreview;
        private Common.Controls.PreviewPictureBox pictureBoxPreviewOriginal;
        private System.Windows.Forms.RadioButton rdRotateNoneFlipNone;
        private System.Windows.Forms.GroupBox gbColorEffects;
        private System.Windows.Forms.Button btnApplyColorEffect;
        private System.Windows.Forms.RadioButton rdColorEffect;
        private System.Windows.Forms.RadioButton rdResizeImages;
        private System.Windows.Forms.RadioButton rdRotateFlip;
        private System.Windows.Forms.TrackBar trackBarBrightnes;
        private System.Windows.Forms.TrackBar trackBarMoreColor;
        private System.Windows.Forms.TrackBar trackBarContrast;
    }
}
