namespace MyRepositoryClient.Forms
{
    partial class SetSlideShowForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.NumericUpDown numSeconds;
        private System.Windows.Forms.GroupBox gbOrder;
        private System.Windows.Forms.RadioButton rdInOrder;
        private System.Windows.Forms.RadioButton rdShuffled;
        private System.Windows.Forms.CheckBox chbDontShowAgain;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSeconds = new System.Windows.Forms.Label();
            this.numSeconds = new System.Windows.Forms.NumericUpDown();
            this.gbOrder = new System.Windows.Forms.GroupBox();
            this.rdInOrder = new System.Windows.Forms.RadioButton();
            this.rdShuffled = new System.Windows.Forms.RadioButton();
            this.chbDontShowAgain = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numSeconds)).BeginInit();
            this.gbOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSeconds
            // 
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.Location = new System.Drawing.Point(12, 16);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(150, 13);
            this.lblSeconds.TabIndex = 0;
            this.lblSeconds.Text = "Seconds to the next slide:";
            // 
            // numSeconds
            // 
            this.numSeconds.DecimalPlaces = 1;
            this.numSeconds.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numSeconds.Location = new System.Drawing.Point(192, 14);
            this.numSeconds.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numSeconds.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numSeconds.Name = "numSeconds";
            this.numSeconds.Size = new System.Drawing.Size(80, 20);
            this.numSeconds.TabIndex = 1;
            this.numSeconds.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // gbOrder
            // 
            this.gbOrder.Controls.Add(this.rdInOrder);
            this.gbOrder.Controls.Add(this.rdShuffled);
            this.gbOrder.Location = new System.Drawing.Point(12, 44);
            this.gbOrder.Name = "gbOrder";
            this.gbOrder.Size = new System.Drawing.Size(260, 72);
            this.gbOrder.TabIndex = 2;
            this.gbOrder.TabStop = false;
            this.gbOrder.Text = "Order of the slides";
            // 
            // rdInOrder
            // 
            this.rdInOrder.Checked = true;
            this.rdInOrder.Location = new System.Drawing.Point(12, 18);
            this.rdInOrder.Name = "rdInOrder";
            this.rdInOrder.Size = new System.Drawing.Size(240, 22);
            this.rdInOrder.TabIndex = 0;
            this.rdInOrder.TabStop = true;
            this.rdInOrder.Text = "In the order of the list";
            this.rdInOrder.UseVisualStyleBackColor = true;
            // 
            // rdShuffled
            // 
            this.rdShuffled.Location = new System.Drawing.Point(12, 42);
            this.rdShuffled.Name = "rdShuffled";
            this.rdShuffled.Size = new System.Drawing.Size(240, 22);
            this.rdShuffled.TabIndex = 1;
            this.rdShuffled.Text = "Shuffled";
            this.rdShuffled.UseVisualStyleBackColor = true;
            // 
            // chbDontShowAgain
            // 
            this.chbDontShowAgain.Location = new System.Drawing.Point(12, 124);
            this.chbDontShowAgain.Name = "chbDontShowAgain";
            this.chbDontShowAgain.Size = new System.Drawing.Size(260, 22);
            this.chbDontShowAgain.TabIndex = 3;
            this.chbDontShowAgain.Text = "Don't show this dialog again";
            this.chbDontShowAgain.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(116, 156);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SetSlideShowForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 191);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chbDontShowAgain);
            this.Controls.Add(this.gbOrder);
            this.Controls.Add(this.numSeconds);
            this.Controls.Add(this.lblSeconds);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetSlideShowForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Slide show";
            this.VisibleChanged += new System.EventHandler(this.SetSlideShowForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numSeconds)).EndInit();
            this.gbOrder.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
