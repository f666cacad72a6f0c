namespace MyRepositoryClient.Forms
{
    partial class SearchForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPhrase;
        private System.Windows.Forms.TextBox txbPhrase;
        private System.Windows.Forms.GroupBox gbConditions;
        private MyRepositoryClient.Controls.SearchConditionUserControl searchConditionUserControl;
        private System.Windows.Forms.Button btnAddCondition;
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
            this.lblPhrase = new System.Windows.Forms.Label();
            this.txbPhrase = new System.Windows.Forms.TextBox();
            this.gbConditions = new System.Windows.Forms.GroupBox();
            this.searchConditionUserControl = new MyRepositoryClient.Controls.SearchConditionUserControl();
            this.btnAddCondition = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPhrase
            // 
            this.lblPhrase.AutoSize = true;
            this.lblPhrase.Location = new System.Drawing.Point(12, 15);
            this.lblPhrase.Name = "lblPhrase";
            this.lblPhrase.Size = new System.Drawing.Size(90, 13);
            this.lblPhrase.TabIndex = 0;
            this.lblPhrase.Text = "Full-text phrase:";
            // 
            // txbPhrase
            // 
            this.txbPhrase.Location = new System.Drawing.Point(130, 12);
            this.txbPhrase.Name = "txbPhrase";
            this.txbPhrase.Size = new System.Drawing.Size(787, 20);
            this.txbPhrase.TabIndex = 1;
            // 
            // gbConditions
            // 
            this.gbConditions.Controls.Add(this.searchConditionUserControl);
            this.gbConditions.Controls.Add(this.btnAddCondition);
            this.gbConditions.Location = new System.Drawing.Point(12, 45);
            this.gbConditions.Name = "gbConditions";
            this.gbConditions.Size = new System.Drawing.Size(905, 260);
            this.gbConditions.TabIndex = 2;
            this.gbConditions.TabStop = false;
            this.gbConditions.Text = "Or, with no phrase, conditions that every file found meets";
            // 
            // searchConditionUserControl
            // 
            this.searchConditionUserControl.Location = new System.Drawing.Point(6, 19);
            this.searchConditionUserControl.Name = "searchConditionUserControl";
            this.searchConditionUserControl.Size = new System.Drawing.Size(893, 200);
            this.searchConditionUserControl.TabIndex = 0;
            // 
            // btnAddCondition
            // 
            this.btnAddCondition.Location = new System.Drawing.Point(13, 225);
            this.btnAddCondition.Name = "btnAddCondition";
            this.btnAddCondition.Size = new System.Drawing.Size(120, 25);
            this.btnAddCondition.TabIndex = 1;
            this.btnAddCondition.Text = "Add condition";
            this.btnAddCondition.UseVisualStyleBackColor = true;
            this.btnAddCondition.Click += new System.EventHandler(this.btnAddCondition_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(761, 315);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Search";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(842, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SearchForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(929, 352);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbConditions);
            this.Controls.Add(this.txbPhrase);
            this.Controls.Add(this.lblPhrase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search";
            this.VisibleChanged += new System.EventHandler(this.SearchForm_VisibleChanged);
            this.gbConditions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
