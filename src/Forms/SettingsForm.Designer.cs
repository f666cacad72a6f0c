namespace MyRepositoryClient.Forms
{
    partial class SettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbServer;
        private System.Windows.Forms.Label lblServerAddress;
        private System.Windows.Forms.TextBox txbServerAddress;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txbPort;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txbUserName;
        private System.Windows.Forms.Label lblConnectionTimeout;
        private System.Windows.Forms.NumericUpDown nudConnectionTimeout;
        private System.Windows.Forms.GroupBox gbCache;
        private System.Windows.Forms.Label lblCacheFolder;
        private System.Windows.Forms.TextBox txbCacheFolder;
        private System.Windows.Forms.Button btnCacheFolder;
        private System.Windows.Forms.Label lblCacheLevel;
        private System.Windows.Forms.NumericUpDown nudCacheLevel;
        private System.Windows.Forms.Button btnClearCache;
        private System.Windows.Forms.Label lblMaxSearchResults;
        private System.Windows.Forms.NumericUpDown nudMaxSearchResults;
        private System.Windows.Forms.GroupBox gbAppearance;
        private System.Windows.Forms.Label lblTreeViewFont;
        private System.Windows.Forms.Button btnTreeViewFont;
        private System.Windows.Forms.Label lblListFont;
        private System.Windows.Forms.Button btnListFont;
        private System.Windows.Forms.Label lblMainWindowFont;
        private System.Windows.Forms.Button btnMainWindowFont;
        private System.Windows.Forms.Label lblTreeViewBackColor;
        private System.Windows.Forms.Button btnTreeViewBackColor;
        private System.Windows.Forms.Label lblListViewBackColor;
        private System.Windows.Forms.Button btnListViewBackColor;
        private System.Windows.Forms.CheckBox chbAutoCheckUpdate;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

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
            this.gbServer = new System.Windows.Forms.GroupBox();
            this.lblServerAddress = new System.Windows.Forms.Label();
            this.txbServerAddress = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txbPort = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txbUserName = new System.Windows.Forms.TextBox();
            this.lblConnectionTimeout = new System.Windows.Forms.Label();
            this.nudConnectionTimeout = new System.Windows.Forms.NumericUpDown();
            this.gbCache = new System.Windows.Forms.GroupBox();
            this.lblCacheFolder = new System.Windows.Forms.Label();
            this.txbCacheFolder = new System.Windows.Forms.TextBox();
            this.btnCacheFolder = new System.Windows.Forms.Button();
            this.lblCacheLevel = new System.Windows.Forms.Label();
            this.nudCacheLevel = new System.Windows.Forms.NumericUpDown();
            this.btnClearCache = new System.Windows.Forms.Button();
            this.lblMaxSearchResults = new System.Windows.Forms.Label();
            this.nudMaxSearchResults = new System.Windows.Forms.NumericUpDown();
            this.gbAppearance = new System.Windows.Forms.GroupBox();
            this.lblTreeViewFont = new System.Windows.Forms.Label();
            this.btnTreeViewFont = new System.Windows.Forms.Button();
            this.lblListFont = new System.Windows.Forms.Label();
            this.btnListFont = new System.Windows.Forms.Button();
            this.lblMainWindowFont = new System.Windows.Forms.Label();
            this.btnMainWindowFont = new System.Windows.Forms.Button();
            this.lblTreeViewBackColor = new System.Windows.Forms.Label();
            this.btnTreeViewBackColor = new System.Windows.Forms.Button();
            this.lblListViewBackColor = new System.Windows.Forms.Label();
            this.btnListViewBackColor = new System.Windows.Forms.Button();
            this.chbAutoCheckUpdate = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.nudConnectionTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCacheLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxSearchResults)).BeginInit();
            this.gbServer.SuspendLayout();
            this.gbCache.SuspendLayout();
            this.gbAppearance.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbServer
            // 
            this.gbServer.Controls.Add(this.nudConnectionTimeout);
            this.gbServer.Controls.Add(this.lblConnectionTimeout);
            this.gbServer.Controls.Add(this.txbUserName);
            this.gbServer.Controls.Add(this.lblUserName);
            this.gbServer.Controls.Add(this.txbPort);
            this.gbServer.Controls.Add(this.lblPort);
            this.gbServer.Controls.Add(this.txbServerAddress);
            this.gbServer.Controls.Add(this.lblServerAddress);
            this.gbServer.Location = new System.Drawing.Point(12, 12);
            this.gbServer.Name = "gbServer";
            this.gbServer.Size = new System.Drawing.Size(396, 126);
            this.gbServer.Text = "Server (connect dialog defaults)";
            this.gbServer.TabIndex = 0;
            // 
            // lblServerAddress
            // 
            this.lblServerAddress.AutoSize = true;
            this.lblServerAddress.Location = new System.Drawing.Point(10, 22);
            this.lblServerAddress.Name = "lblServerAddress";
            this.lblServerAddress.Text = "Server address:";
            this.lblServerAddress.TabIndex = 0;
            // 
            // txbServerAddress
            // 
            this.txbServerAddress.Location = new System.Drawing.Point(150, 19);
            this.txbServerAddress.Name = "txbServerAddress";
            this.txbServerAddress.Size = new System.Drawing.Size(236, 20);
            this.txbServerAddress.TabIndex = 1;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(10, 48);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "Port:";
            this.lblPort.TabIndex = 2;
            // 
            // txbPort
            // 
            this.txbPort.Location = new System.Drawing.Point(150, 45);
            this.txbPort.Name = "txbPort";
            this.txbPort.Size = new System.Drawing.Size(80, 20);
            this.txbPort.TabIndex = 3;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(10, 74);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User name:";
            this.lblUserName.TabIndex = 4;
            // 
            // txbUserName
            // 
            this.txbUserName.Location = new System.Drawing.Point(150, 71);
            this.txbUserName.Name = "txbUserName";
            this.txbUserName.Size = new System.Drawing.Size(236, 20);
            this.txbUserName.TabIndex = 5;
            // 
            // lblConnectionTimeout
            // 
            this.lblConnectionTimeout.AutoSize = true;
            this.lblConnectionTimeout.Location = new System.Drawing.Point(10, 100);
            this.lblConnectionTimeout.Name = "lblConnectionTimeout";
            this.lblConnectionTimeout.Text = "Connection timeout (ms):";
            this.lblConnectionTimeout.TabIndex = 6;
            // 
            // nudConnectionTimeout
            // 
            this.nudConnectionTimeout.Location = new System.Drawing.Point(150, 97);
            this.nudConnectionTimeout.Name = "nudConnectionTimeout";
            this.nudConnectionTimeout.Size = new System.Drawing.Size(80, 20);
            this.nudConnectionTimeout.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudConnectionTimeout.Maximum = new decimal(new int[] { 600000, 0, 0, 0 });
            this.nudConnectionTimeout.Minimum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudConnectionTimeout.Value = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudConnectionTimeout.TabIndex = 7;
            // 
            // gbCache
            // 
            this.gbCache.Controls.Add(this.nudMaxSearchResults);
            this.gbCache.Controls.Add(this.lblMaxSearchResults);
            this.gbCache.Controls.Add(this.btnClearCache);
            this.gbCache.Controls.Add(this.nudCacheLevel);
            this.gbCache.Controls.Add(this.lblCacheLevel);
            this.gbCache.Controls.Add(this.btnCacheFolder);
            this.gbCache.Controls.Add(this.txbCacheFolder);
            this.gbCache.Controls.Add(this.lblCacheFolder);
            this.gbCache.Location = new System.Drawing.Point(12, 144);
            this.gbCache.Name = "gbCache";
            this.gbCache.Size = new System.Drawing.Size(396, 104);
            this.gbCache.Text = "Local cache";
            this.gbCache.TabIndex = 1;
            // 
            // lblCacheFolder
            // 
            this.lblCacheFolder.AutoSize = true;
            this.lblCacheFolder.Location = new System.Drawing.Point(10, 22);
            this.lblCacheFolder.Name = "lblCacheFolder";
            this.lblCacheFolder.Text = "Folder:";
            this.lblCacheFolder.TabIndex = 0;
            // 
            // txbCacheFolder
            // 
            this.txbCacheFolder.Location = new System.Drawing.Point(150, 19);
            this.txbCacheFolder.Name = "txbCacheFolder";
            this.txbCacheFolder.Size = new System.Drawing.Size(204, 20);
            this.txbCacheFolder.TabIndex = 1;
            // 
            // btnCacheFolder
            // 
            this.btnCacheFolder.Location = new System.Drawing.Point(358, 18);
            this.btnCacheFolder.Name = "btnCacheFolder";
            this.btnCacheFolder.Size = new System.Drawing.Size(28, 23);
            this.btnCacheFolder.Text = "...";
            this.btnCacheFolder.UseVisualStyleBackColor = true;
            this.btnCacheFolder.TabIndex = 2;
            this.btnCacheFolder.Click += new System.EventHandler(this.btnCacheFolder_Click);
            // 
            // lblCacheLevel
            // 
            this.lblCacheLevel.AutoSize = true;
            this.lblCacheLevel.Location = new System.Drawing.Point(10, 48);
            this.lblCacheLevel.Name = "lblCacheLevel";
            this.lblCacheLevel.Text = "Level (0 = no cache):";
            this.lblCacheLevel.TabIndex = 3;
            // 
            // nudCacheLevel
            // 
            this.nudCacheLevel.Location = new System.Drawing.Point(150, 45);
            this.nudCacheLevel.Name = "nudCacheLevel";
            this.nudCacheLevel.Size = new System.Drawing.Size(80, 20);
            this.nudCacheLevel.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCacheLevel.TabIndex = 4;
            // 
            // btnClearCache
            // 
            this.btnClearCache.Location = new System.Drawing.Point(286, 44);
            this.btnClearCache.Name = "btnClearCache";
            this.btnClearCache.Size = new System.Drawing.Size(100, 23);
            this.btnClearCache.Text = "Clear cache";
            this.btnClearCache.UseVisualStyleBackColor = true;
            this.btnClearCache.TabIndex = 5;
            this.btnClearCache.Click += new System.EventHandler(this.btnClearCache_Click);
            // 
            // lblMaxSearchResults
            // 
            this.lblMaxSearchResults.AutoSize = true;
            this.lblMaxSearchResults.Location = new System.Drawing.Point(10, 74);
            this.lblMaxSearchResults.Name = "lblMaxSearchResults";
            this.lblMaxSearchResults.Text = "Offline search limit:";
            this.lblMaxSearchResults.TabIndex = 6;
            // 
            // nudMaxSearchResults
            // 
            this.nudMaxSearchResults.Location = new System.Drawing.Point(150, 71);
            this.nudMaxSearchResults.Name = "nudMaxSearchResults";
            this.nudMaxSearchResults.Size = new System.Drawing.Size(80, 20);
            this.nudMaxSearchResults.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudMaxSearchResults.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMaxSearchResults.Value = new decimal(new int[] { 500, 0, 0, 0 });
            this.nudMaxSearchResults.TabIndex = 7;
            // 
            // gbAppearance
            // 
            this.gbAppearance.Controls.Add(this.btnListViewBackColor);
            this.gbAppearance.Controls.Add(this.lblListViewBackColor);
            this.gbAppearance.Controls.Add(this.btnTreeViewBackColor);
            this.gbAppearance.Controls.Add(this.lblTreeViewBackColor);
            this.gbAppearance.Controls.Add(this.btnMainWindowFont);
            this.gbAppearance.Controls.Add(this.lblMainWindowFont);
            this.gbAppearance.Controls.Add(this.btnListFont);
            this.gbAppearance.Controls.Add(this.lblListFont);
            this.gbAppearance.Controls.Add(this.btnTreeViewFont);
            this.gbAppearance.Controls.Add(this.lblTreeViewFont);
            this.gbAppearance.Location = new System.Drawing.Point(12, 254);
            this.gbAppearance.Name = "gbAppearance";
            this.gbAppearance.Size = new System.Drawing.Size(396, 154);
            this.gbAppearance.Text = "Fonts and colours";
            this.gbAppearance.TabIndex = 2;
            // 
            // lblTreeViewFont
            // 
            this.lblTreeViewFont.AutoSize = true;
            this.lblTreeViewFont.Location = new System.Drawing.Point(10, 24);
            this.lblTreeViewFont.Name = "lblTreeViewFont";
            this.lblTreeViewFont.Text = "Tree font:";
            this.lblTreeViewFont.TabIndex = 0;
            // 
            // btnTreeViewFont
            // 
            this.btnTreeViewFont.Location = new System.Drawing.Point(150, 19);
            this.btnTreeViewFont.Name = "btnTreeViewFont";
            this.btnTreeViewFont.Size = new System.Drawing.Size(236, 23);
            this.btnTreeViewFont.UseVisualStyleBackColor = true;
            this.btnTreeViewFont.TabIndex = 1;
            this.btnTreeViewFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // lblListFont
            // 
            this.lblListFont.AutoSize = true;
            this.lblListFont.Location = new System.Drawing.Point(10, 50);
            this.lblListFont.Name = "lblListFont";
            this.lblListFont.Text = "List font:";
            this.lblListFont.TabIndex = 2;
            // 
            // btnListFont
            // 
            this.btnListFont.Location = new System.Drawing.Point(150, 45);
            this.btnListFont.Name = "btnListFont";
            this.btnListFont.Size = new System.Drawing.Size(236, 23);
            this.btnListFont.UseVisualStyleBackColor = true;
            this.btnListFont.TabIndex = 3;
            this.btnListFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // lblMainWindowFont
            // 
            this.lblMainWindowFont.AutoSize = true;
            this.lblMainWindowFont.Location = new System.Drawing.Point(10, 76);
            this.lblMainWindowFont.Name = "lblMainWindowFont";
            this.lblMainWindowFont.Text = "Main window font:";
            this.lblMainWindowFont.TabIndex = 4;
            // 
            // btnMainWindowFont
            // 
            this.btnMainWindowFont.Location = new System.Drawing.Point(150, 71);
            this.btnMainWindowFont.Name = "btnMainWindowFont";
            this.btnMainWindowFont.Size = new System.Drawing.Size(236, 23);
            this.btnMainWindowFont.UseVisualStyleBackColor = true;
            this.btnMainWindowFont.TabIndex = 5;
            this.btnMainWindowFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // lblTreeViewBackColor
            // 
            this.lblTreeViewBackColor.AutoSize = true;
            this.lblTreeViewBackColor.Location = new System.Drawing.Point(10, 102);
            this.lblTreeViewBackColor.Name = "lblTreeViewBackColor";
            this.lblTreeViewBackColor.Text = "Tree background:";
            this.lblTreeViewBackColor.TabIndex = 6;
            // 
            // btnTreeViewBackColor
            // 
            this.btnTreeViewBackColor.Location = new System.Drawing.Point(150, 97);
            this.btnTreeViewBackColor.Name = "btnTreeViewBackColor";
            this.btnTreeViewBackColor.Size = new System.Drawing.Size(236, 23);
            this.btnTreeViewBackColor.UseVisualStyleBackColor = true;
            this.btnTreeViewBackColor.TabIndex = 7;
            this.btnTreeViewBackColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // lblListViewBackColor
            // 
            this.lblListViewBackColor.AutoSize = true;
            this.lblListViewBackColor.Location = new System.Drawing.Point(10, 128);
            this.lblListViewBackColor.Name = "lblListViewBackColor";
            this.lblListViewBackColor.Text = "List background:";
            this.lblListViewBackColor.TabIndex = 8;
            // 
            // btnListViewBackColor
            // 
            this.btnListViewBackColor.Location = new System.Drawing.Point(150, 123);
            this.btnListViewBackColor.Name = "btnListViewBackColor";
            this.btnListViewBackColor.Size = new System.Drawing.Size(236, 23);
            this.btnListViewBackColor.UseVisualStyleBackColor = true;
            this.btnListViewBackColor.TabIndex = 9;
            this.btnListViewBackColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // chbAutoCheckUpdate
            // 
            this.chbAutoCheckUpdate.AutoSize = true;
            this.chbAutoCheckUpdate.Location = new System.Drawing.Point(15, 416);
            this.chbAutoCheckUpdate.Name = "chbAutoCheckUpdate";
            this.chbAutoCheckUpdate.Text = "Check for a new version automatically";
            this.chbAutoCheckUpdate.UseVisualStyleBackColor = true;
            this.chbAutoCheckUpdate.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(252, 444);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.TabIndex = 4;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(333, 444);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.TabIndex = 5;
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 479);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chbAutoCheckUpdate);
            this.Controls.Add(this.gbAppearance);
            this.Controls.Add(this.gbCache);
            this.Controls.Add(this.gbServer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.nudConnectionTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCacheLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxSearchResults)).EndInit();
            this.gbServer.ResumeLayout(false);
            this.gbServer.PerformLayout();
            this.gbCache.ResumeLayout(false);
            this.gbCache.PerformLayout();
            this.gbAppearance.ResumeLayout(false);
            this.gbAppearance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
