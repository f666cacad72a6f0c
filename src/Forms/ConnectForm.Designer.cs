using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Raltanex.MyRepositoryClient.Properties;
using System.Drawing;

namespace MyRepositoryClient.Forms
{
    partial class ConnectForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ProgressBar progressBar;
        private TextBox mPTServerAdrressTextBox;
        private Button btnConnect;
        private Button btnOfflineMode;
        private Button btnExitApp;
        private Label mPTServerAdrressLabel;
        private ComboBox cbPort;
        private Label lbPort;
        private Label label2;
        private MaskedTextBox mtxbPassword;
        private TextBox txbUserName;
        private Label label1;
        private GroupBox gbAuth;
        private CheckBox chbSavePass;
        private GroupBox gbServerAddress;
        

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectForm));
            this.mPTServerAdrressLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnOfflineMode = new System.Windows.Forms.Button();
            this.btnExitApp = new System.Windows.Forms.Button();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.lbPort = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mtxbPassword = new System.Windows.Forms.MaskedTextBox();
            this.txbUserName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbAuth = new System.Windows.Forms.GroupBox();
            this.chbSavePass = new System.Windows.Forms.CheckBox();
            this.gbServerAddress = new System.Windows.Forms.GroupBox();
            this.mPTServerAdrressTextBox = new System.Windows.Forms.TextBox();
            this.gbAuth.SuspendLayout();
            this.gbServerAddress.SuspendLayout();
            this.SuspendLayout();
            // 
            // mPTServerAdrressLabel
            // 
            resources.ApplyResources(this.mPTServerAdrressLabel, "mPTServerAdrressLabel");
            this.mPTServerAdrressLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mPTServerAdrressLabel.Name = "mPTServerAdrressLabel";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // btnConnect
            // 
            this.btnConnect.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnOfflineMode
            // 
            this.btnOfflineMode.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnOfflineMode, "btnOfflineMode");
            this.btnOfflineMode.Name = "btnOfflineMode";
            this.btnOfflineMode.UseVisualStyleBackColor = true;
            this.btnOfflineMode.Click += new System.EventHandler(this.btnOfflineMode_Click);
            // 
            // btnExitApp
            // 
            resources.ApplyResources(this.btnExitApp, "btnExitApp");
            this.btnExitApp.Name = "btnExitApp";
            this.btnExitApp.UseVisualStyleBackColor = true;
            this.btnExitApp.Click += new System.EventHandler(this.btnExitApp_Click);
            // 
            // cbPort
            // 
            this.cbPort.FormattingEnabled = true;
            this.cbPort.Items.AddRange(new object[] {
            resources.GetString("cbPort.Items"),
            resources.GetString("cbPort.Items1"),
            resources.GetString("cbPort.Items2")});
            resources.ApplyResources(this.cbPort, "cbPort");
            this.cbPort.Name = "cbPort";
            // 
            // lbPort
            // 
            resources.ApplyResources(this.lbPort, "lbPort");
            this.lbPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPort.Name = "lbPort";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // mtxbPassword
            // 
            resources.ApplyResources(this.mtxbPassword, "mtxbPassword");
            this.mtxbPassword.Name = "mtxbPassword";
            this.mtxbPassword.UseSystemPasswordChar = true;
            // 
            // txbUserName
            // 
            resources.ApplyResources(this.txbUserName, "txbUserName");
            this.txbUserName.Name = "txbUserName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // gbAuth
            // 
            this.gbAuth.Controls.Add(this.chbSavePass);
            this.gbAuth.Controls.Add(this.label1);
            this.gbAuth.Controls.Add(this.label2);
            this.gbAuth.Controls.Add(this.txbUserName);
            this.gbAuth.Controls.Add(this.mtxbPassword);
            resources.ApplyResources(this.gbAuth, "gbAuth");
            this.gbAuth.Name = "gbAuth";
            this.gbAuth.TabStop = false;
            // 
            // chbSavePass
            // 
            resources.ApplyResources(this.chbSavePass, "chbSavePass");
            this.chbSavePass.Name = "chbSavePass";
            this.chbSavePass.UseVisualStyleBackColor = true;
            // 
            // gbServerAddress
            // 
            this.gbServerAddress.Controls.Add(this.mPTServerAdrressLabel);
            this.gbServerAddress.Controls.Add(this.mPTServerAdrressTextBox);
            this.gbServerAddress.Controls.Add(this.lbPort);
            this.gbServerAddress.Controls.Add(this.cbPort);
            resources.ApplyResources(this.gbServerAddress, "gbServerAddress");
            this.gbServerAddress.Name = "gbServerAddress";
            this.gbServerAddress.TabStop = false;
            // 
            // mPTServerAdrressTextBox
            // 
            this.mPTServerAdrressTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Raltanex.MyRepositoryClient.Properties.Settings.Default, "MPTServerAdrress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mPTServerAdrressTextBox, "mPTServerAdrressTextBox");
            this.mPTServerAdrressTextBox.Name = "mPTServerAdrressTextBox";
            this.mPTServerAdrressTextBox.Text = global::Raltanex.MyRepositoryClient.Properties.Settings.Default.MPTServerAdrress;
            // 
            // ConnectForm
            // 
            this.AcceptButton = this.btnConnect;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.gbServerAddress);
            this.Controls.Add(this.gbAuth);
            this.Controls.Add(this.btnExitApp);
            this.Controls.Add(this.btnOfflineMode);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.progressBar);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectForm";
            this.Load += new System.EventHandler(this.ConnectForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ConnectForm_KeyPress);
            this.gbAuth.ResumeLayout(false);
            this.gbAuth.PerformLayout();
            this.gbServerAddress.ResumeLayout(false);
            this.gbServerAddress.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
