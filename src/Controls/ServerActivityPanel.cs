using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Raltanex.MyRepositoryClient.Properties;
using Raltanex.MyRepositoryData.CBO;
using Raltanex.MyRepositoryData.Entities;
using System.Linq;
using System.Text;

namespace MyRepositoryClient.Controls
{
    public class ServerActivityPanel : System.Windows.Forms.UserControl
    {
        public ServerActivityPanel()
        {
            InitializeComponent();

            // The dates are stored as DateTime.ToBinary longs, and SaveActivityDates writes them
            // back in the same form.
            lastServerActivityDate = DateTime.FromBinary(Raltanex.MyRepositoryClient.Properties.Settings.Default.LastServerActivityDate);
            firstServerActivityDate = DateTime.FromBinary(Raltanex.MyRepositoryClient.Properties.Settings.Default.FirstServerActivityDate);
        }
        /// <summary>
        /// lastServerActivityDate is the newest activity seen. firstServerActivityDate is the
        /// previous newest one, the threshold above which rows are highlighted.
        /// </summary>
        private DateTime lastServerActivityDate;
        private DateTime firstServerActivityDate;
        private Font boldFont;
        #region Propriétés

        public string Title
        {
            get { return lblHeader.Text; }
            set { lblHeader.Text = value; }
        }

        public ListView InnerListView
        {
            get { return listViewServerActivity; }
        }

        public System.Drawing.Font InnerListViewFont
        {
            get { return this.listViewServerActivity.Font; }
            set { this.listViewServerActivity.Font = value; }
        }

        #endregion

        #region Méthodes de gestion des actions du contrôle

        /// <summary>
        /// Modifie la taille des colonnes de la liste en fonction de la taille du contrôle
        /// </summary>
        public void ArrangeListViews()
        {
            try
            {
                // Columns are indexed in the order InitializeComponent adds them: index, date,
                // user, action, target. The Target column takes the leftover width. With a width
                // of 1100 and columns of 30 + 200 + 44 + 300, it gets 1100 - 574 - 2 = 524.
                listViewServerActivity.Columns[4].Width = listViewServerActivity.ClientSize.Width - listViewServerActivity.Columns[0].Width - listViewServerActivity.Columns[1].Width - listViewServerActivity.Columns[2].Width - listViewServerActivity.Columns[3].Width - 2;
                
            }
            catch { }
        }

        /// <summary>
        /// Copy the contents of a ListView to the Clipboard.
        /// </summary>
        /// <param name="lv">A ListView whose contents are to be copied to the 
        /// clipboard.</param>
        public void CopyListViewToClipboard(ListView lv)
        {
            //Prepare a StringBuilder to receive the concatenated text.
            StringBuilder sb = new StringBuilder();

            //Loop through the ColumnHeader collection, adding the Text 
            //property value for each column header to the StringBuilder
            //and following each one with a tab character.
            for (int colNdx = 0; colNdx < lv.Columns.Count; colNdx++)
            {
                // Every header, the last one included, is followed by a tab.
                sb.Append(lv.Columns[colNdx].Text);
                sb.Append("\t");
            }

            //When the loop is finished, append a carriage return and line
            //feed so that following output will begin on a new line.
            sb.Append("\r\n");

            //Loop through the Items collection of the ListView control . . . 
            for (int itemNdx = 0; itemNdx < lv.Items.Count; itemNdx++)
            {
                //When a list item is selected . . .
                if (lv.Items[itemNdx].Selected)
                {
                    //Loop through the SubItems collection of the currently
                    //selected ListViewItem.
                    for (int subNdx = 0; subNdx < lv.Columns.Count; subNdx++)
                    {
                        //Append the Text value of the current subitem,
                        //followed by a tab character.
                        sb.Append(lv.Items[itemNdx].SubItems[subNdx].Text);
                        // Subitems are read by column count, so each row needs one subitem per
                        // column. SetList adds the text plus four subitems, which matches the five
                        // columns.
                        sb.Append("\t");
                    }

                    //When all the subitems have been appended, append a
                    //carriage return and line feed so that the next appended
                    //list item will appear on its own line.
                    sb.Append("\r\n");
                }
            }
            //Call the SetText method of the Clipboard class to copy the 
            //entire StringBuilder contents to the clipboard.
            System.Windows.Forms.Clipboard.SetText(sb.ToString());

        }
        #endregion

        #region Evènements



        #region Gestion des actions du panel d'activité du serveur.

        private void ServerActivityPanel_Load(object sender, EventArgs e)
        {
            // Fill makes the list take all the space below the docked header.
            listViewServerActivity.Dock = DockStyle.Fill;
            this.ArrangeListViews();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event EventHandler ClosePressed; 
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ClosePressed != null)
            {
                // Handlers receive null instead of EventArgs.Empty.
                ClosePressed(this, null);
            }

        }


        public void SetList(List<GlobalHistory> list)
        {

            ClearList();

            //Gestion de la date de la dernière activité du serveur.
            if (list.Count > 0 && lastServerActivityDate < list.Last().Date)
            {
                // The list is expected oldest first, so Last() is the newest. When newer activity
                // arrives, the old newest becomes the threshold. For example, stored 10:00 and a
                // list ending at 10:05 give a threshold of 10:00 and a newest of 10:05. With no
                // newer entry, both dates stay as they were and the same rows stay highlighted.
                firstServerActivityDate = lastServerActivityDate;
                lastServerActivityDate = list.Last().Date;
            }

            // A single bold font is shared by every date cell in this call. The previous call's
            // font went with its rows, cleared above.
            if (boldFont != null)
            {
                boldFont.Dispose();
            }
            boldFont = new Font(this.listViewServerActivity.Font, FontStyle.Bold);
            // Walking backwards puts the newest entry at the top.
            for (int i = list.Count -1 ; i >=0 ; i--)
            {
                GlobalHistory activity = list[i];

                ListViewItem item = new ListViewItem();

                // With 3 entries, the newest shows 1 and the oldest shows 3.
                item.Text = (list.Count - i).ToString(); //L'index commence à un pour le dernier élément.
                // Without this, the per-cell font and back colours would be ignored.
                item.UseItemStyleForSubItems = false;

                item.SubItems.Add(activity.Date.ToString(),item.ForeColor,item.BackColor,boldFont);
                item.SubItems.Add(activity.UserName);
                item.SubItems.Add(activity.Action);
                item.SubItems.Add(activity.Target);

                //Mise en évidence d'une activité récente.
                if (activity.Date > firstServerActivityDate)
                {
                    // The comparison is strict, so an entry exactly at the threshold is not
                    // highlighted. The item's BackColor covers the index cell.
                    item.SubItems[1].BackColor = item.SubItems[2].BackColor = item.SubItems[3].BackColor = item.SubItems[4].BackColor = item.BackColor = Color.FromArgb(0xE6, 0xFF, 0xDC);
                }

                listViewServerActivity.Items.Add(item);
            }
            // A width of -2 sizes the column to fit both its header and its content.
            columnIndex.Width = -2;
            columnUser.Width = -2;
        }

        public void SaveActivityDates()
        {
            Raltanex.MyRepositoryClient.Properties.Settings.Default.LastServerActivityDate = lastServerActivityDate.ToBinary();
            Raltanex.MyRepositoryClient.Properties.Settings.Default.FirstServerActivityDate = firstServerActivityDate.ToBinary();
        }
        public void ClearList()
        {
            listViewServerActivity.Items.Clear();
        }

        #endregion


        #endregion

        #region Evènements

        private void ServerActivityPanel_Resize(object sender, EventArgs e)
        {
            this.ArrangeListViews();
        }

        private void listViewServerActivity_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //Sélectionner tous les items de la ListView principale
            if (e.Control && e.KeyCode == Keys.A)
            {
                // Select-all is handled here because Ctrl+A does not select every item on its own.
                foreach (ListViewItem item in listViewServerActivity.Items)
                {
                    item.Selected = true;
                }
            }

            //Copier les items selectionnés sur le presse papier
            if (e.Control && e.KeyCode == Keys.C)
            {
                this.CopyListViewToClipboard(listViewServerActivity);
            }
        }

        private void ServerActivityPanel_Leave(object sender, EventArgs e)
        {
            panelHeader.BackColor = SystemColors.InactiveCaption;
        }

        private void ServerActivityPanel_Enter(object sender, EventArgs e)
        {
            panelHeader.BackColor = SystemColors.ActiveCaption;
            
        }

        private void panelHeader_Click(object sender, EventArgs e)
        {
            // Focusing the panel raises Enter, which repaints the header in the active colour.
            this.Focus();
        }

        private void lblHeader_Click(object sender, EventArgs e)
        {
            this.Focus();
        }

        #endregion

        #region Components

        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

	    /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
		#region Component Designer generated code
		
		/// <summary> 
        /// Méthode requise pour la gestion du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
		{
			this.panelHeader = new System.Windows.Forms.Panel();
			this.lblClose = new System.Windows.Forms.Label();
			this.lblHeader = new System.Windows.Forms.Label();
			this.listViewServerActivity = new System.Windows.Forms.ListView();
			this.columnDate = new System.Windows.Forms.ColumnHeader();
			this.columnUser = new System.Windows.Forms.ColumnHeader();
			this.columnAction = new System.Windows.Forms.ColumnHeader();
			this.columnTarget = new System.Windows.Forms.ColumnHeader();
			this.columnIndex = new System.Windows.Forms.ColumnHeader();

			this.panelHeader.SuspendLayout();
			this.SuspendLayout();

			//
			// panelHeader
			// 
			this.panelHeader.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.panelHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelHeader.Controls.Add(this.lblClose);
			this.panelHeader.Controls.Add(this.lblHeader);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.139131F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Margin = new System.Windows.Forms.Padding(4);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(1100, 24);
			this.panelHeader.TabIndex = 0;
			this.panelHeader.Click += new System.EventHandler(this.panelHeader_Click);

			// 
			// lblClose
			// 
			this.lblClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblClose.AutoSize = true;
			this.lblClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.765218F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblClose.Location = new System.Drawing.Point(1075, -1);
			this.lblClose.Name = "lblClose";
			this.lblClose.Size = new System.Drawing.Size(15, 18);
			this.lblClose.TabIndex = 2;
			this.lblClose.Text = "x";
			this.lblClose.Click += new System.EventHandler(this.btnClose_Click);
			
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.139131F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblHeader.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblHeader.Location = new System.Drawing.Point(1, 1);
			this.lblHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(107, 17);
			this.lblHeader.TabIndex = 1;
			this.lblHeader.Text = "Monitor panel";
			this.lblHeader.Click += new System.EventHandler(this.lblHeader_Click);
			
			// 
			// listViewServerActivity
			// 
			this.listViewServerActivity.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIndex, 
			this.columnDate,
            this.columnUser,
			this.columnAction,
			this.columnTarget });
			this.listViewServerActivity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewServerActivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.765218F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));

			this.listViewServerActivity.FullRowSelect = true;
			this.listViewServerActivity.Location = new System.Drawing.Point(0, 24);
			this.listViewServerActivity.Margin = new System.Windows.Forms.Padding(4);
			this.listViewServerActivity.Name = "listViewServerActivity";
			this.listViewServerActivity.Size = new System.Drawing.Size(1100, 116);
			this.listViewServerActivity.TabIndex = 2;
			this.listViewServerActivity.UseCompatibleStateImageBehavior = false;
			this.listViewServerActivity.View = System.Windows.Forms.View.Details;
			this.listViewServerActivity.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.listViewServerActivity_PreviewKeyDown);
			//
			// columnDate
			//
			this.columnDate.Text = "Date";
			this.columnDate.Width = 200;
			//
			// columnUser
			//
			this.columnUser.Text = "User";
			this.columnUser.Width = 44;
			//
			// columnAction
			//
			this.columnAction.Text = "Action";
			this.columnAction.Width = 300;
			

			//
			// columnTarget
			//
			this.columnTarget.Text = "Target";
			this.columnTarget.Width = 130;
			//
			// columnIndex
			//
			this.columnIndex.Text = "";
			this.columnIndex.Width = 30;
			
			// 
			// ServerActivityPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listViewServerActivity);
			this.Controls.Add(this.panelHeader);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "ServerActivityPanel";
			this.Size = new System.Drawing.Size(1100, 140);
			this.Load += new System.EventHandler(this.ServerActivityPanel_Load);
			this.Leave += new System.EventHandler(this.ServerActivityPanel_Leave);
			this.Resize += new System.EventHandler(this.ServerActivityPanel_Resize);
			this.Enter += new System.EventHandler(this.ServerActivityPanel_Enter);
			
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.ResumeLayout(false);
        }
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.ListView listViewServerActivity;

        private System.Windows.Forms.ColumnHeader columnDate;
        private System.Windows.Forms.ColumnHeader columnAction;
        private System.Windows.Forms.ColumnHeader columnTarget;
        private System.Windows.Forms.ColumnHeader columnUser;
        private System.Windows.Forms.Label lblClose;

        private System.Windows.Forms.ColumnHeader columnIndex;
        #endregion
        #endregion
    }
}
