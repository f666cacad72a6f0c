namespace MyRepositoryClient.Forms
{
	partial class MainClientForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainClientForm));
			this.splitContainerSecond = new System.Windows.Forms.SplitContainer();
			this.treeViewAlbums = new MyRepositoryClient.Controls.AdvancedTreeView(this.components);
			this.ctxTree = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsNewCategory = new System.Windows.Forms.ToolStripMenuItem();
			this.tsEditCategory = new System.Windows.Forms.ToolStripMenuItem();
			this.tsDeleteCategory = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsNewAlbum = new System.Windows.Forms.ToolStripMenuItem();
			this.tsAlbumDetail = new System.Windows.Forms.ToolStripMenuItem();
			this.tsDeleteAlbum = new System.Windows.Forms.ToolStripMenuItem();
			this.tsDownloadAlbum = new System.Windows.Forms.ToolStripMenuItem();
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.tsTreeSort = new System.Windows.Forms.ToolStrip();
			this.tsBtnSortByName = new System.Windows.Forms.ToolStripButton();
			this.tsBtnSortByInsertDate = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tsBtnNewCategory = new System.Windows.Forms.ToolStripButton();
			this.tsBtnNewAlbum = new System.Windows.Forms.ToolStripButton();
			this.listViewAlbumMembers = new System.Windows.Forms.ListView();
			this.ctxListView = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsEditAbumMember = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsAddAlbumMember = new System.Windows.Forms.ToolStripMenuItem();
			this.tsAddFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.tsAddNewVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.tsDeleteAlbumMember = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsMultiEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsModifyImages = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsListViewCopySelected = new System.Windows.Forms.ToolStripMenuItem();
			this.tsListViewPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsDownloadFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.imageListAlbumMembers = new System.Windows.Forms.ImageList(this.components);
			this.imageListSorter = new System.Windows.Forms.ImageList(this.components);
			this.tsPlugins = new System.Windows.Forms.ToolStrip();
			this.linkLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.tsDetails = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsDropDownImageListSize = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsSize64 = new global::Raltanex.Common.Controls.ToolStripRadioMenuItem();
			this.tsSize96 = new global::Raltanex.Common.Controls.ToolStripRadioMenuItem();
			this.tsSize128 = new global::Raltanex.Common.Controls.ToolStripRadioMenuItem();
			this.tsSize192 = new global::Raltanex.Common.Controls.ToolStripRadioMenuItem();
			this.tsSize256 = new global::Raltanex.Common.Controls.ToolStripRadioMenuItem();
			this.splitContainerMain = new System.Windows.Forms.SplitContainer();
			this.serverActivityPanel = new MyRepositoryClient.Controls.ServerActivityPanel();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.openOneFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.tsMenuConnect = new System.Windows.Forms.ToolStripMenuItem();
			this.tsRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMenuSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMenuCustomProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMenuChangePassword = new System.Windows.Forms.ToolStripMenuItem();
			this.tsView = new System.Windows.Forms.ToolStripMenuItem();
			this.tsServerActivityPanel = new System.Windows.Forms.ToolStripMenuItem();
			this.tsShowStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.tsSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.slideShowSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.tsShowHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsCheckNewVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.tsReportBug = new System.Windows.Forms.ToolStripMenuItem();
			this.tsAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.tsLoggedUser = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.tsOnlineStatus = new global::Common.Controls.BoolToolStripStatusLabel(this.components);
			this.tsStatus2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsStatus3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsDonate = new System.Windows.Forms.ToolStripDropDownButton();
			this.splitContainerSecond.Panel1.SuspendLayout();
			this.splitContainerSecond.Panel2.SuspendLayout();
			this.splitContainerSecond.SuspendLayout();
			this.ctxTree.SuspendLayout();
			this.tsTreeSort.SuspendLayout();
			this.ctxListView.SuspendLayout();
			this.tsPlugins.SuspendLayout();
			this.splitContainerMain.Panel1.SuspendLayout();
			this.splitContainerMain.Panel2.SuspendLayout();
			this.splitContainerMain.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainerSecond
			// 
			this.splitContainerSecond.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.splitContainerSecond, "splitContainerSecond");
			this.splitContainerSecond.Name = "splitContainerSecond";
			this.splitContainerSecond.Panel1.Controls.Add(this.treeViewAlbums);
			this.splitContainerSecond.Panel1.Controls.Add(this.tsTreeSort);
			this.splitContainerSecond.Panel2.Controls.Add(this.listViewAlbumMembers);
			this.splitContainerSecond.Panel2.Controls.Add(this.tsPlugins);
			// 
			// treeViewAlbums
			// 
			this.treeViewAlbums.AllowDrop = true;
			this.treeViewAlbums.BackColor = global::Raltanex.MyRepositoryClient.Properties.Settings.Default.TreeViewBackColor;
			this.treeViewAlbums.ContextMenuStrip = this.ctxTree;
			this.treeViewAlbums.DataBindings.Add(new System.Windows.Forms.Binding("Font", global::Raltanex.MyRepositoryClient.Properties.Settings.Default, "TreeViewFont", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.treeViewAlbums.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::Raltanex.MyRepositoryClient.Properties.Settings.Default, "TreeViewBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.treeViewAlbums, "treeViewAlbums");
			this.treeViewAlbums.HotTracking = true;
			this.treeViewAlbums.ImageList = this.imageListTree;
			this.treeViewAlbums.Name = "treeViewAlbums";
			this.treeViewAlbums.ShowNodeToolTips = true;
			this.treeViewAlbums.ShowRootLines = false;
			this.treeViewAlbums.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewAlbums_ItemDrag);
			this.treeViewAlbums.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewAlbums_AfterSelect);
			this.treeViewAlbums.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewAlbums_DragDrop);
			this.treeViewAlbums.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewAlbums_DragOver);
			// 
			// ctxTree
			// 
			this.ctxTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsNewCategory,
			this.tsEditCategory,
			this.tsDeleteCategory,
			this.toolStripSeparator6,
			this.tsNewAlbum,
			this.tsAlbumDetail,
			this.tsDeleteAlbum,
			this.tsDownloadAlbum});
			this.ctxTree.Name = "ctxTree";
			resources.ApplyResources(this.ctxTree, "ctxTree");
			this.ctxTree.Opening += new System.ComponentModel.CancelEventHandler(this.ctxTree_Opening);
			// 
			// tsNewCategory
			// 
			this.tsNewCategory.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.Category;
			this.tsNewCategory.Name = "tsNewCategory";
			resources.ApplyResources(this.tsNewCategory, "tsNewCategory");
			this.tsNewCategory.Click += new System.EventHandler(this.tsNewCategory_Click);
			// 
			// tsEditCategory
			// 
			this.tsEditCategory.Name = "tsEditCategory";
			resources.ApplyResources(this.tsEditCategory, "tsEditCategory");
			this.tsEditCategory.Click += new System.EventHandler(this.tsEditCategory_Click);
			// 
			// tsDeleteCategory
			// 
			resources.ApplyResources(this.tsDeleteCategory, "tsDeleteCategory");
			this.tsDeleteCategory.Name = "tsDeleteCategory";
			this.tsDeleteCategory.Click += new System.EventHandler(this.tsDeleteCategory_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// tsNewAlbum
			// 
			this.tsNewAlbum.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.AddFolder;
			this.tsNewAlbum.Name = "tsNewAlbum";
			resources.ApplyResources(this.tsNewAlbum, "tsNewAlbum");
			this.tsNewAlbum.Click += new System.EventHandler(this.tsNewAlbum_Click);
			// 
			// tsAlbumDetail
			// 
			this.tsAlbumDetail.Name = "tsAlbumDetail";
			resources.ApplyResources(this.tsAlbumDetail, "tsAlbumDetail");
			this.tsAlbumDetail.Click += new System.EventHandler(this.tsAlbumDetail_Click);
			// 
			// tsDeleteAlbum
			// 
			resources.ApplyResources(this.tsDeleteAlbum, "tsDeleteAlbum");
			this.tsDeleteAlbum.Name = "tsDeleteAlbum";
			this.tsDeleteAlbum.Click += new System.EventHandler(this.tsDeleteAlbum_Click);
			// 
			// tsDownloadAlbum
			// 
			this.tsDownloadAlbum.Name = "tsDownloadAlbum";
			resources.ApplyResources(this.tsDownloadAlbum, "tsDownloadAlbum");
			this.tsDownloadAlbum.Click += new System.EventHandler(this.tsDownloadAlbum_Click);
			// 
			// imageListTree
			// 
			this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListTree.Images.SetKeyName(0, "Category.png");
			this.imageListTree.Images.SetKeyName(1, "Album24.png");
			this.imageListTree.Images.SetKeyName(2, "ActiveItem24.png");
			// 
			// tsTreeSort
			// 
			resources.ApplyResources(this.tsTreeSort, "tsTreeSort");
			this.tsTreeSort.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsTreeSort.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsBtnSortByName,
			this.tsBtnSortByInsertDate,
			this.toolStripSeparator7,
			this.tsBtnNewCategory,
			this.tsBtnNewAlbum});
			this.tsTreeSort.Name = "tsTreeSort";
			this.tsTreeSort.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// tsBtnSortByName
			// 
			resources.ApplyResources(this.tsBtnSortByName, "tsBtnSortByName");
			this.tsBtnSortByName.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.tsBtnSortByName.Name = "tsBtnSortByName";
			this.tsBtnSortByName.Click += new System.EventHandler(this.tsBtnSortByName_Click);
			// 
			// tsBtnSortByInsertDate
			// 
			this.tsBtnSortByInsertDate.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.Up16;
			resources.ApplyResources(this.tsBtnSortByInsertDate, "tsBtnSortByInsertDate");
			this.tsBtnSortByInsertDate.Name = "tsBtnSortByInsertDate";
			this.tsBtnSortByInsertDate.Click += new System.EventHandler(this.tsBtnSortByInsertDate_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// tsBtnNewCategory
			// 
			this.tsBtnNewCategory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnNewCategory.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.Category;
			resources.ApplyResources(this.tsBtnNewCategory, "tsBtnNewCategory");
			this.tsBtnNewCategory.Name = "tsBtnNewCategory";
			this.tsBtnNewCategory.Click += new System.EventHandler(this.tsNewCategory_Click);
			// 
			// tsBtnNewAlbum
			// 
			this.tsBtnNewAlbum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnNewAlbum.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.AddFolder;
			resources.ApplyResources(this.tsBtnNewAlbum, "tsBtnNewAlbum");
			this.tsBtnNewAlbum.Name = "tsBtnNewAlbum";
			this.tsBtnNewAlbum.Click += new System.EventHandler(this.tsNewAlbum_Click);
			// 
			// listViewAlbumMembers
			// 
			this.listViewAlbumMembers.AllowDrop = true;
			this.listViewAlbumMembers.BackColor = global::Raltanex.MyRepositoryClient.Properties.Settings.Default.ListViewBackColor;
			this.listViewAlbumMembers.ContextMenuStrip = this.ctxListView;
			this.listViewAlbumMembers.DataBindings.Add(new System.Windows.Forms.Binding("Font", global::Raltanex.MyRepositoryClient.Properties.Settings.Default, "AlbumMembersListFont", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.listViewAlbumMembers.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::Raltanex.MyRepositoryClient.Properties.Settings.Default, "ListViewBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.listViewAlbumMembers, "listViewAlbumMembers");
			this.listViewAlbumMembers.FullRowSelect = true;
			this.listViewAlbumMembers.HideSelection = false;
			this.listViewAlbumMembers.LargeImageList = this.imageListAlbumMembers;
			this.listViewAlbumMembers.Name = "listViewAlbumMembers";
			this.listViewAlbumMembers.ShowItemToolTips = true;
			this.listViewAlbumMembers.SmallImageList = this.imageListSorter;
			this.listViewAlbumMembers.UseCompatibleStateImageBehavior = false;
			this.listViewAlbumMembers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewAlbumMembers_ColumnClick);
			this.listViewAlbumMembers.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewAlbumMembers_ItemDrag);
			this.listViewAlbumMembers.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewAlbumMembers_DragDrop);
			this.listViewAlbumMembers.DragOver += new System.Windows.Forms.DragEventHandler(this.listViewAlbumMembers_DragOver);
			this.listViewAlbumMembers.DragLeave += new System.EventHandler(this.listViewAlbumMembers_DragLeave);
			this.listViewAlbumMembers.DoubleClick += new System.EventHandler(this.listViewAlbumMembers_DoubleClick);
			this.listViewAlbumMembers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewAlbumMembers_KeyDown);
			// 
			// ctxListView
			// 
			this.ctxListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsEditAbumMember,
			this.toolStripMenuItem1,
			this.tsAddAlbumMember,
			this.tsAddFiles,
			this.tsAddNewVersion,
			this.tsDeleteAlbumMember,
			this.toolStripSeparator3,
			this.tsMultiEdit,
			this.tsModifyImages,
			this.toolStripSeparator2,
			this.tsListViewCopySelected,
			this.tsListViewPaste,
			this.toolStripMenuItem2,
			this.tsDownloadFiles});
			this.ctxListView.Name = "ctxListView";
			resources.ApplyResources(this.ctxListView, "ctxListView");
			this.ctxListView.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.ctxListView_Closing);
			this.ctxListView.Opening += new System.ComponentModel.CancelEventHandler(this.ctxListView_Opening);
			// 
			// tsEditAbumMember
			// 
			resources.ApplyResources(this.tsEditAbumMember, "tsEditAbumMember");
			this.tsEditAbumMember.Name = "tsEditAbumMember";
			this.tsEditAbumMember.Click += new System.EventHandler(this.tsEditAbumMember_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// tsAddAlbumMember
			// 
			this.tsAddAlbumMember.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.Add;
			this.tsAddAlbumMember.Name = "tsAddAlbumMember";
			resources.ApplyResources(this.tsAddAlbumMember, "tsAddAlbumMember");
			this.tsAddAlbumMember.Click += new System.EventHandler(this.tsAddAlbumMember_Click);
			// 
			// tsAddFiles
			// 
			this.tsAddFiles.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.AddMulti;
			this.tsAddFiles.Name = "tsAddFiles";
			resources.ApplyResources(this.tsAddFiles, "tsAddFiles");
			this.tsAddFiles.Click += new System.EventHandler(this.tsAddFiles_Click);
			// 
			// tsAddNewVersion
			// 
			this.tsAddNewVersion.Name = "tsAddNewVersion";
			resources.ApplyResources(this.tsAddNewVersion, "tsAddNewVersion");
			this.tsAddNewVersion.Click += new System.EventHandler(this.tsAddNewVersion_Click);
			// 
			// tsDeleteAlbumMember
			// 
			resources.ApplyResources(this.tsDeleteAlbumMember, "tsDeleteAlbumMember");
			this.tsDeleteAlbumMember.Name = "tsDeleteAlbumMember";
			this.tsDeleteAlbumMember.Click += new System.EventHandler(this.tsDeleteAlbumMember_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// tsMultiEdit
			// 
			this.tsMultiEdit.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.MultiEdit;
			this.tsMultiEdit.Name = "tsMultiEdit";
			resources.ApplyResources(this.tsMultiEdit, "tsMultiEdit");
			this.tsMultiEdit.Click += new System.EventHandler(this.tsMultiEdit_Click);
			// 
			// tsModifyImages
			// 
			this.tsModifyImages.Name = "tsModifyImages";
			resources.ApplyResources(this.tsModifyImages, "tsModifyImages");
			this.tsModifyImages.Click += new System.EventHandler(this.modifyImagesToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// tsListViewCopySelected
			// 
			this.tsListViewCopySelected.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.copy;
			this.tsListViewCopySelected.Name = "tsListViewCopySelected";
			resources.ApplyResources(this.tsListViewCopySelected, "tsListViewCopySelected");
			this.tsListViewCopySelected.Click += new System.EventHandler(this.tsListViewCopySelected_Click);
			// 
			// tsListViewPaste
			// 
			this.tsListViewPaste.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.paste;
			this.tsListViewPaste.Name = "tsListViewPaste";
			resources.ApplyResources(this.tsListViewPaste, "tsListViewPaste");
			this.tsListViewPaste.Click += new System.EventHandler(this.tsListViewPaste_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// tsDownloadFiles
			// 
			this.tsDownloadFiles.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.Download;
			this.tsDownloadFiles.Name = "tsDownloadFiles";
			resources.ApplyResources(this.tsDownloadFiles, "tsDownloadFiles");
			this.tsDownloadFiles.Click += new System.EventHandler(this.tsDownloadFiles_Click);
			// 
			// imageListAlbumMembers
			// 
			this.imageListAlbumMembers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAlbumMembers.ImageStream")));
			this.imageListAlbumMembers.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListAlbumMembers.Images.SetKeyName(0, "wi0064-64.png");
			// 
			// imageListSorter
			// 
			this.imageListSorter.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSorter.ImageStream")));
			this.imageListSorter.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListSorter.Images.SetKeyName(0, "up.png");
			this.imageListSorter.Images.SetKeyName(1, "down.png");
			this.imageListSorter.Images.SetKeyName(2, "clear.png");
			// 
			// tsPlugins
			// 
			this.tsPlugins.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsPlugins.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.linkLabel2,
			this.tsDetails,
			this.toolStripSeparator1,
			this.tsDropDownImageListSize});
			resources.ApplyResources(this.tsPlugins, "tsPlugins");
			this.tsPlugins.Name = "tsPlugins";
			this.tsPlugins.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// linkLabel2
			// 
			resources.ApplyResources(this.linkLabel2, "linkLabel2");
			this.linkLabel2.IsLink = true;
			this.linkLabel2.Name = "linkLabel2";
			// 
			// tsDetails
			// 
			this.tsDetails.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDetails.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.Details3;
			resources.ApplyResources(this.tsDetails, "tsDetails");
			this.tsDetails.Name = "tsDetails";
			this.tsDetails.Click += new System.EventHandler(this.tsDetails_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// tsDropDownImageListSize
			// 
			this.tsDropDownImageListSize.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsDropDownImageListSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDropDownImageListSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsSize64,
			this.tsSize96,
			this.tsSize128,
			this.tsSize192,
			this.tsSize256});
			this.tsDropDownImageListSize.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.LargeIcon2;
			resources.ApplyResources(this.tsDropDownImageListSize, "tsDropDownImageListSize");
			this.tsDropDownImageListSize.Name = "tsDropDownImageListSize";
			this.tsDropDownImageListSize.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsDropDownImageListSize_DropDownItemClicked);
			// 
			// tsSize64
			// 
			this.tsSize64.CheckOnClick = true;
			this.tsSize64.Name = "tsSize64";
			resources.ApplyResources(this.tsSize64, "tsSize64");
			this.tsSize64.Tag = "64";
			// 
			// tsSize96
			// 
			this.tsSize96.CheckOnClick = true;
			this.tsSize96.Name = "tsSize96";
			resources.ApplyResources(this.tsSize96, "tsSize96");
			// 
			// tsSize128
			// 
			this.tsSize128.CheckOnClick = true;
			this.tsSize128.Name = "tsSize128";
			resources.ApplyResources(this.tsSize128, "tsSize128");
			this.tsSize128.Tag = "128";
			// 
			// tsSize192
			// 
			this.tsSize192.CheckOnClick = true;
			this.tsSize192.Name = "tsSize192";
			resources.ApplyResources(this.tsSize192, "tsSize192");
			this.tsSize192.Tag = "192";
			// 
			// tsSize256
			// 
			this.tsSize256.CheckOnClick = true;
			this.tsSize256.Name = "tsSize256";
			resources.ApplyResources(this.tsSize256, "tsSize256");
			this.tsSize256.Tag = "256";
			// 
			// splitContainerMain
			// 
			resources.ApplyResources(this.splitContainerMain, "splitContainerMain");
			this.splitContainerMain.Name = "splitContainerMain";
			this.splitContainerMain.Panel1.Controls.Add(this.splitContainerSecond);
			this.splitContainerMain.Panel2.Controls.Add(this.serverActivityPanel);
			// 
			// serverActivityPanel
			// 
			this.serverActivityPanel.DataBindings.Add(new System.Windows.Forms.Binding("InnerListViewFont", global::Raltanex.MyRepositoryClient.Properties.Settings.Default, "AlbumMembersListFont", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.serverActivityPanel, "serverActivityPanel");
			this.serverActivityPanel.InnerListViewFont = new System.Drawing.Font("Microsoft Sans Serif", 8.765218F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.serverActivityPanel.Name = "serverActivityPanel";
			this.serverActivityPanel.Title = "Last acitvity";
			this.serverActivityPanel.ClosePressed += new System.EventHandler(this.serverActivityPanel_ClosePressed);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Multiselect = true;
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "csv";
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsMenuConnect,
			this.tsRefresh,
			this.tsMenuSearch,
			this.tsMenuCustomProperties,
			this.tsMenuChangePassword,
			this.tsView,
			this.tsSettings,
			this.tsHelp,
			this.tsLoggedUser});
			resources.ApplyResources(this.menuStrip, "menuStrip");
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.ShowItemToolTips = true;
			this.menuStrip.TabStop = true;
			// 
			// tsMenuConnect
			// 
			this.tsMenuConnect.AutoToolTip = true;
			this.tsMenuConnect.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.Server32;
			resources.ApplyResources(this.tsMenuConnect, "tsMenuConnect");
			this.tsMenuConnect.Name = "tsMenuConnect";
			this.tsMenuConnect.Click += new System.EventHandler(this.tsConnect_Click);
			// 
			// tsRefresh
			// 
			this.tsRefresh.AutoToolTip = true;
			resources.ApplyResources(this.tsRefresh, "tsRefresh");
			this.tsRefresh.Name = "tsRefresh";
			this.tsRefresh.Click += new System.EventHandler(this.tsRefresh_Click);
			// 
			// tsMenuSearch
			// 
			this.tsMenuSearch.AutoToolTip = true;
			this.tsMenuSearch.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.Search32;
			resources.ApplyResources(this.tsMenuSearch, "tsMenuSearch");
			this.tsMenuSearch.Name = "tsMenuSearch";
			this.tsMenuSearch.Click += new System.EventHandler(this.tsBtnSearch_Click);
			// 
			// tsMenuCustomProperties
			// 
			this.tsMenuCustomProperties.AutoToolTip = true;
			this.tsMenuCustomProperties.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.CustomPage32;
			resources.ApplyResources(this.tsMenuCustomProperties, "tsMenuCustomProperties");
			this.tsMenuCustomProperties.Name = "tsMenuCustomProperties";
			this.tsMenuCustomProperties.Click += new System.EventHandler(this.manageCustomPropertiesToolStripMenuItem_Click);
			// 
			// tsMenuChangePassword
			// 
			this.tsMenuChangePassword.AutoToolTip = true;
			this.tsMenuChangePassword.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.Key32;
			resources.ApplyResources(this.tsMenuChangePassword, "tsMenuChangePassword");
			this.tsMenuChangePassword.Name = "tsMenuChangePassword";
			this.tsMenuChangePassword.Click += new System.EventHandler(this.tsChangePassword_Click);
			// 
			// tsView
			// 
			this.tsView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsServerActivityPanel,
			this.tsShowStatus});
			this.tsView.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.View32;
			resources.ApplyResources(this.tsView, "tsView");
			this.tsView.Name = "tsView";
			// 
			// tsServerActivityPanel
			// 
			this.tsServerActivityPanel.Checked = true;
			this.tsServerActivityPanel.CheckOnClick = true;
			this.tsServerActivityPanel.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsServerActivityPanel.Name = "tsServerActivityPanel";
			resources.ApplyResources(this.tsServerActivityPanel, "tsServerActivityPanel");
			this.tsServerActivityPanel.CheckedChanged += new System.EventHandler(this.tsServerActivityPanel_CheckedChanged);
			// 
			// tsShowStatus
			// 
			this.tsShowStatus.Checked = true;
			this.tsShowStatus.CheckOnClick = true;
			this.tsShowStatus.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsShowStatus.Name = "tsShowStatus";
			resources.ApplyResources(this.tsShowStatus, "tsShowStatus");
			this.tsShowStatus.Click += new System.EventHandler(this.tsShowStatus_Click);
			// 
			// tsSettings
			// 
			this.tsSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.optionsToolStripMenuItem,
			this.slideShowSettingsToolStripMenuItem});
			this.tsSettings.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.Settings;
			resources.ApplyResources(this.tsSettings, "tsSettings");
			this.tsSettings.Name = "tsSettings";
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
			// 
			// slideShowSettingsToolStripMenuItem
			// 
			this.slideShowSettingsToolStripMenuItem.Name = "slideShowSettingsToolStripMenuItem";
			resources.ApplyResources(this.slideShowSettingsToolStripMenuItem, "slideShowSettingsToolStripMenuItem");
			this.slideShowSettingsToolStripMenuItem.Click += new System.EventHandler(this.slideShowSettingsToolStripMenuItem_Click);
			// 
			// tsHelp
			// 
			this.tsHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsShowHelp,
			this.toolStripSeparator5,
			this.tsCheckNewVersion,
			this.tsReportBug,
			this.tsAbout});
			this.tsHelp.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.Help32;
			resources.ApplyResources(this.tsHelp, "tsHelp");
			this.tsHelp.Name = "tsHelp";
			// 
			// tsShowHelp
			// 
			this.tsShowHelp.Name = "tsShowHelp";
			resources.ApplyResources(this.tsShowHelp, "tsShowHelp");
			this.tsShowHelp.Click += new System.EventHandler(this.tsShowHelp_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// tsCheckNewVersion
			// 
			this.tsCheckNewVersion.Name = "tsCheckNewVersion";
			resources.ApplyResources(this.tsCheckNewVersion, "tsCheckNewVersion");
			this.tsCheckNewVersion.Click += new System.EventHandler(this.tsCheckNewVersion_Click);
			// 
			// tsReportBug
			// 
			this.tsReportBug.Name = "tsReportBug";
			resources.ApplyResources(this.tsReportBug, "tsReportBug");
			this.tsReportBug.Click += new System.EventHandler(this.tsReportBug_Click);
			// 
			// tsAbout
			// 
			this.tsAbout.Name = "tsAbout";
			resources.ApplyResources(this.tsAbout, "tsAbout");
			this.tsAbout.Click += new System.EventHandler(this.tsAbout_Click);
			// 
			// tsLoggedUser
			// 
			this.tsLoggedUser.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.tsLoggedUser, "tsLoggedUser");
			this.tsLoggedUser.Name = "tsLoggedUser";
			// 
			// statusStrip
			// 
			this.statusStrip.DataBindings.Add(new System.Windows.Forms.Binding("Font", global::Raltanex.MyRepositoryClient.Properties.Settings.Default, "MainWindowFont", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsOnlineStatus,
			this.tsStatus2,
			this.tsStatus3,
			this.tsDonate});
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.ShowItemToolTips = true;
			// 
			// tsOnlineStatus
			// 
			this.tsOnlineStatus.Name = "tsOnlineStatus";
			resources.ApplyResources(this.tsOnlineStatus, "tsOnlineStatus");
			this.tsOnlineStatus.Value = false;
			// 
			// tsStatus2
			// 
			this.tsStatus2.Name = "tsStatus2";
			resources.ApplyResources(this.tsStatus2, "tsStatus2");
			// 
			// tsStatus3
			// 
			this.tsStatus3.Name = "tsStatus3";
			resources.ApplyResources(this.tsStatus3, "tsStatus3");
			this.tsStatus3.Spring = true;
			// 
			// tsDonate
			// 
			this.tsDonate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDonate.Image = global::Raltanex.MyRepositoryClient.Properties.Resources.Donate22;
			resources.ApplyResources(this.tsDonate, "tsDonate");
			this.tsDonate.Name = "tsDonate";
			this.tsDonate.ShowDropDownArrow = false;
			this.tsDonate.Click += new System.EventHandler(this.tsDonate_Click);
			// 
			// MainClientForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainerMain);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip;
			this.Name = "MainClientForm";
			this.Load += new System.EventHandler(this.MainClientForm_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainClientForm_KeyDown);
			this.splitContainerSecond.Panel1.ResumeLayout(false);
			this.splitContainerSecond.Panel1.PerformLayout();
			this.splitContainerSecond.Panel2.ResumeLayout(false);
			this.splitContainerSecond.Panel2.PerformLayout();
			this.splitContainerSecond.ResumeLayout(false);
			this.ctxTree.ResumeLayout(false);
			this.tsTreeSort.ResumeLayout(false);
			this.tsTreeSort.PerformLayout();
			this.ctxListView.ResumeLayout(false);
			this.tsPlugins.ResumeLayout(false);
			this.tsPlugins.PerformLayout();
			this.splitContainerMain.Panel1.ResumeLayout(false);
			this.splitContainerMain.Panel2.ResumeLayout(false);
			this.splitContainerMain.ResumeLayout(false);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem tsSettings;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tsHelp;
		private System.Windows.Forms.ToolStripMenuItem tsShowHelp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem tsAbout;
		private System.Windows.Forms.SplitContainer splitContainerSecond;
		public System.Windows.Forms.ListView listViewAlbumMembers;
		private MyRepositoryClient.Controls.AdvancedTreeView treeViewAlbums;
		private System.Windows.Forms.ContextMenuStrip ctxTree;
		private System.Windows.Forms.ToolStripMenuItem tsDeleteAlbum;
		private System.Windows.Forms.ImageList imageListTree;
		private System.Windows.Forms.ImageList imageListAlbumMembers;
		private System.Windows.Forms.ContextMenuStrip ctxListView;
		private System.Windows.Forms.ToolStripMenuItem tsDeleteAlbumMember;
		private System.Windows.Forms.ToolStripMenuItem tsNewAlbum;
		private System.Windows.Forms.ToolStripMenuItem tsAddAlbumMember;
		private System.Windows.Forms.ToolStripMenuItem tsNewCategory;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem tsDeleteCategory;
		private System.Windows.Forms.ToolStripMenuItem tsAddFiles;
		private System.Windows.Forms.ToolStripMenuItem tsDownloadFiles;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.ToolStripMenuItem tsDownloadAlbum;
		private System.Windows.Forms.ToolStripMenuItem tsEditAbumMember;
		private System.Windows.Forms.ToolStripMenuItem tsAddNewVersion;
		private System.Windows.Forms.OpenFileDialog openOneFileDialog;
		private System.Windows.Forms.ToolStripMenuItem slideShowSettingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tsModifyImages;
		private System.Windows.Forms.ToolStripMenuItem tsEditCategory;
		private System.Windows.Forms.ToolStripMenuItem tsAlbumDetail;
		private System.Windows.Forms.ToolStripMenuItem tsListViewCopySelected;
		private System.Windows.Forms.ToolStripMenuItem tsListViewPaste;
		private System.Windows.Forms.SplitContainer splitContainerMain;
		private System.Windows.Forms.ToolStripMenuItem tsView;
		private System.Windows.Forms.ToolStripMenuItem tsServerActivityPanel;
		private System.Windows.Forms.ToolStripMenuItem tsShowStatus;
		private MyRepositoryClient.Controls.ServerActivityPanel serverActivityPanel;
		private System.Windows.Forms.ToolStripMenuItem tsMultiEdit;
		private System.Windows.Forms.ToolStripMenuItem tsLoggedUser;
		private System.Windows.Forms.ToolStripStatusLabel tsStatus2;
		public System.Windows.Forms.ToolStrip tsPlugins;
		private System.Windows.Forms.ToolStripLabel linkLabel2;
		private System.Windows.Forms.ToolStripButton tsDetails;
		private System.Windows.Forms.ToolStripStatusLabel tsStatus3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ImageList imageListSorter;
		private System.Windows.Forms.ToolStripMenuItem tsMenuConnect;
		private System.Windows.Forms.ToolStripMenuItem tsMenuSearch;
		private System.Windows.Forms.ToolStripMenuItem tsMenuCustomProperties;
		private System.Windows.Forms.ToolStripMenuItem tsMenuChangePassword;
		private System.Windows.Forms.ToolStripMenuItem tsRefresh;
		private System.Windows.Forms.ToolStripDropDownButton tsDropDownImageListSize;
		private global::Raltanex.Common.Controls.ToolStripRadioMenuItem tsSize64;
		private global::Raltanex.Common.Controls.ToolStripRadioMenuItem tsSize128;
		private global::Raltanex.Common.Controls.ToolStripRadioMenuItem tsSize192;
		private global::Raltanex.Common.Controls.ToolStripRadioMenuItem tsSize256;
		private global::Raltanex.Common.Controls.ToolStripRadioMenuItem tsSize96;
		private global::Common.Controls.BoolToolStripStatusLabel tsOnlineStatus;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem tsReportBug;
		private System.Windows.Forms.ToolStripDropDownButton tsDonate;
		private System.Windows.Forms.ToolStripMenuItem tsCheckNewVersion;
		private System.Windows.Forms.ToolStrip tsTreeSort;
		private System.Windows.Forms.ToolStripButton tsBtnSortByName;
		private System.Windows.Forms.ToolStripButton tsBtnSortByInsertDate;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton tsBtnNewCategory;
		private System.Windows.Forms.ToolStripButton tsBtnNewAlbum;
	}
}
