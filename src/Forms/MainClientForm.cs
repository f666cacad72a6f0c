/*
 * Runs the main window of the repository client: a tree of categories and albums on the left, the
 * members of the chosen album or of a search in the list on the right, and a server activity panel
 * below. Load restores the layout from Settings, builds the plugin container and ClientLogic, and
 * then opens the connect dialog. ReloadDatabase rebuilds the tree, and ReloadAlbumMembers fills
 * the list. Every member row is built by SetListView and then ReloadThumb, which stores the
 * AlbumMember in the item's Tag; every later handler reads the member from that Tag.
 * currentAlbumMembers holds the members of the open album and is written to CurrentFileCache after
 * each change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;
using System.Media;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using MyRepositoryClient.Controls;
using MyRepositoryClient.Logic;

using Common;
using Common.CBO;
using Common.Enums;
using Common.Interfaces;
using Raltanex.Common;
using Raltanex.Common.Controls;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepository.Utils.Exceptions;
using Raltanex.MyRepository.Utils.Security;
using Raltanex.MyRepository.Utils.Updater;
using Raltanex.MyRepositoryClient.Properties;
using Raltanex.MyRepositoryData;
using MyRepositoryNetwork;
using Utils;

namespace MyRepositoryClient.Forms
{
	public partial class MainClientForm : BaseClientForm
	{
		#region Properties

		/// <summary>
		/// Returns the selected tree node's AlbumItem, or null when no node is selected or when the
		/// selected node holds a category.
		/// </summary>
		public AlbumItem SelectedAlbum
		{
			get
			{
				if (treeViewAlbums.SelectedNode != null && treeViewAlbums.SelectedNode.Tag is AlbumItem)
				{
					return (AlbumItem)treeViewAlbums.SelectedNode.Tag;
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Only the first selected row counts, so with several rows selected the handlers that use
		/// this property act on the first one only.
		/// </summary>
		public AlbumMember SelectedAlbumMember
		{
			get
			{
				if (listViewAlbumMembers.SelectedItems.Count == 0)
				{
					return null;
				}
				return listViewAlbumMembers.SelectedItems[0].Tag as AlbumMember;
			}
		}

		/// <summary>
		/// Works for both kinds of node: a category node returns its own Tag, and an album node
		/// returns its parent's Tag. It reads SelectedNode without a null check, so callers must
		/// make sure a node is selected first.
		/// </summary>
		public CategoryItem SelectedCategory
		{
			get
			{
				if (treeViewAlbums.SelectedNode.Tag is CategoryItem)
				{
					return treeViewAlbums.SelectedNode.Tag as CategoryItem;
				}
				else
				{
					return (CategoryItem)treeViewAlbums.SelectedNode.Parent.Tag;
				}
			}
		}

		#endregion

		#region Fields

		/// <summary>
		/// Created once in Load with the licensed first name, or with null when there is no valid
		/// ticket, and reused for every About click.
		/// </summary>
		private AboutForm aboutForm;
		/// <summary>
		/// The view the user chose, saved to Settings on close. ChangeListView can still show
		/// Details for large lists without changing this value.
		/// </summary>
		private View currentview;
		/// <summary>
		/// Set when a list item drag begins and cleared once DragLeave has turned it into a file
		/// drag. This way only one download happens per drag gesture.
		/// </summary>
		private bool doRetreiveData = false;
		/// <summary>
		/// Members of the open album in server order. The members are looked up by Id when they are
		/// updated or removed. Null while a category is selected, and cleared before a search.
		/// </summary>
		public OrderedDictionary currentAlbumMembers;

		/// <summary>
		/// A single instance is reused for every search, so whatever state it holds stays between
		/// openings.
		/// </summary>
		private SearchForm searchForm = new SearchForm();

		/// <summary>
		/// Used both by the periodic check in Load and by the Help menu's manual check.
		/// </summary>
		private Updater updater = new Updater("http://vendor.example/MyRepository/MyRepositoryClientProductInfo.xml", "00000000-0000-0000-0000-000000000000");

		#endregion

		#region Constructors

		/// <summary>
		/// Only builds the designer controls. All state that needs settings or a connection is set
		/// up in Load.
		/// </summary>
		public MainClientForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// The order of steps matters. The plugin container must exist before ClientLogic, which
		/// takes it. The status handler is hooked before connecting. Show runs before
		/// tsConnect_Click so that the connect dialog has a visible owner.
		/// </summary>
		private void MainClientForm_Load(object sender, EventArgs e)
		{
			#region Initializations

			// Server activity panel
			serverActivityPanel.Title = Resources.T086;

			// Status label
			tsOnlineStatus.Init(Resources.Connected, Resources.disconnect, "Conn", Resources.T002); 

			// Pluginy
			PluginContainer = new PluginContainer("ClientPlugins", this);

			// Restores the bounds and the window state from Settings. FormClosing saves these only
			// under the conditions shown there.
			Location = Settings.Default.MainFormLocation;
			this.Size = Settings.Default.MainFormSize;
			this.WindowState = (FormWindowState)Settings.Default.MainFormWindowState;

			// vlastni logika klienta
			CurrentClientLogic = new ClientLogic(PluginContainer);
			// Every connect or disconnect then updates the status label through SetOnlineStatus.
			CurrentClientLogic.OnlineStatusChanged += new EventHandler(clientLogic_OnlineStatusChanged);

			// prvky zobrazeni
			currentview = (View)Settings.Default.CurrentView;
			// currentview is cast back from the int stored at close. For example, a stored 1 gives
			// View.Details, which checks the Details button.
			tsDetails.Checked = currentview == View.Details;
			splitContainerMain.SplitterDistance = Settings.Default.HorizontalSplitterDistance;
			splitContainerSecond.SplitterDistance = Settings.Default.VerticalSplitterDistance;
			// ViewMenu holds booleans as strings: index 0 is the activity panel and index 1 is the
			// status strip. Unchecked collapses the panel's half of the splitter.
			splitContainerMain.Panel2Collapsed = !bool.Parse(Settings.Default.ViewMenu[0]);
			tsServerActivityPanel.Checked = bool.Parse(Settings.Default.ViewMenu[0]);
			// One parsed value both checks the menu item and sets the status strip's visibility,
			// so the two start out in sync.
			tsShowStatus.Checked = statusStrip.Visible = bool.Parse(Settings.Default.ViewMenu[1]);

			// Hidden while loading and shown again at the end of Load.
			tsTreeSort.Visible = false;

			// The donate button stays visible unless the ticket below is verified.
			tsDonate.Visible = true;
			string firstName = null;
			try
			{
				// The ticket file is looked for next to the executable. If it is absent, the
				// licence steps are skipped.
				string dticketFileName = Path.Combine(Application.StartupPath, "dticket.xml");
				if (File.Exists(dticketFileName))
				{
					// VerifyTicket returns the ticket element only when it checks out against the
					// key held in resources. Otherwise it returns null and nothing changes.
					ReliableTicket rt = new ReliableTicket();
					XDocument doc = XDocument.Load(dticketFileName);
					XElement element = rt.VerifyTicket(doc, Resources.RaltanexTicket);
					if (element != null)
					{
						// First() throws if the Product, FirstName or LastName element is missing.
						// The empty catch below then leaves the default title and the donate
						// button.
						string productName = element.Descendants("Product").First().Value;
						firstName = element.Descendants("FirstName").First().Value;
						string lastName = element.Descendants("LastName").First().Value;
						// licence dodana v Load formu
						this.Text = string.Format(Resources.T100, this.Text, firstName + " " + lastName);
						// A verified licence puts the holder's name into the title through T100
						// and hides the donate button.
						tsDonate.Visible = false;
					}
				}
			}
			catch (Exception) { }
			// about form
			aboutForm = new AboutForm(firstName);

			// After this call the connect dialog may call Close on Abort. That is why the
			// IsDisposed check below must come before any further setup.
			Show();
			tsConnect_Click(this, null);

			// In stopService can be form closed leaving only service logic to close
			if (IsDisposed) { return; }

			// Hooked only after connecting. So if the connect dialog aborts, the close does not
			// run StopService and does not save settings.
			FormClosing += new FormClosingEventHandler(MainClientForm_FormClosing);

			// The sorter is attached before any list is filled. ChangeListView and DoSort cast
			// ListViewItemSorter to ListViewColumnSorter and rely on it being present.
			ListViewColumnSorter lvwColumnSorter = new ListViewColumnSorter();
			lvwColumnSorter.SortColumn = Settings.Default.SortedColumnIndex;
			lvwColumnSorter.Order = (SortOrder)Settings.Default.SortOrder;
			listViewAlbumMembers.ListViewItemSorter = lvwColumnSorter;

			// The designer stores these tags as strings, and tsSize96 has no tag at all. They are
			// replaced with ints because the loop below and the size menu handler unbox them with
			// (int).
			tsSize64.Tag = 64;
			tsSize96.Tag = 96;
			tsSize128.Tag = 128;
			tsSize192.Tag = 192;
			tsSize256.Tag = 256;
			// Checks the menu entry whose size equals the saved one. For example, a saved 128
			// checks tsSize128. A saved size with no matching entry leaves all entries unchecked.
			foreach (ToolStripMenuItem tsItem in tsDropDownImageListSize.DropDownItems)
			{
				if ((int)tsItem.Tag == Settings.Default.ImageViewSize)
				{
					tsItem.Checked = true;
				}
			}

			// The image list is square, so ReloadThumb's 128x128 bitmaps are stored at this size.
			// For example, 64 shrinks them and 256 enlarges them.
			imageListAlbumMembers.ImageSize = new Size(Settings.Default.ImageViewSize, Settings.Default.ImageViewSize);
			
			#endregion

			#region Updates

			// Checks for updates at most once every 15 days. For example, if the last check was 10
			// days ago it is skipped, and at 16 days it runs. The time is stored before the check,
			// so a failed check still waits out the full period.
			if (Settings.Default.AutoCheckUpdate)
			{
				//je čas pro aktualizaci?
				if (Settings.Default.LastUpdateCheck.AddDays(15) < DateTime.Now)
				{
					//uložit čas 
					Settings.Default.LastUpdateCheck = DateTime.Now;
					//provést aktualizaci
					try
					{
						// Any failure in the automatic check is swallowed, so it can never stop
						// the window from loading.
						updater.CheckForNewVersionWithGUI(GetType().Assembly.GetName().Version);
					}
					catch
					{
					}
				}
			}

			#endregion

			// The tree sort toolbar is shown again only once all of Load has finished.
			tsTreeSort.Visible = true;
		}


		/// <summary>
		/// Invoke runs SetOnlineStatus on the form's thread and blocks until it is done. This keeps
		/// control access on the thread that owns the controls, whichever thread raised the event.
		/// </summary>
		private void clientLogic_OnlineStatusChanged(object sender, EventArgs e)
		{
			// SynchronizedInvokeDelegate is declared at the end of this class.
			Invoke(new SynchronizedInvokeDelegate(SetOnlineStatus));
		}

		/// <summary>
		/// Sets the status label from the connection state and then updates the buttons that need a
		/// connection.
		/// </summary>
		private void SetOnlineStatus()
		{
			if (!CurrentClientLogic.Connected)
			{
				tsOnlineStatus.Value = false;
			}
			else
			{
				// When connected, the label shows the host name and port from a reverse DNS
				// lookup. If the lookup throws, it shows only the IP address.
				tsOnlineStatus.Value = true;
				try
				{
					tsOnlineStatus.Text = String.Format(Resources.T003, Dns.GetHostEntry(CurrentClientLogic.RemoteIPEndPoint.Address).HostName, CurrentClientLogic.RemoteIPEndPoint.Port);
				}
				catch
				{
					tsOnlineStatus.Text = CurrentClientLogic.RemoteIPEndPoint.Address.ToString();
				}
			}

			// New Album stays disabled here. ReloadAlbumMembers enables it again once a node is
			// selected.
			tsBtnNewAlbum.Enabled = false;
			// New Category and Change Password follow the connection state.
			tsBtnNewCategory.Enabled = tsMenuChangePassword.Enabled = tsMenuChangePassword.Enabled = CurrentClientLogic.Connected;
		}


		/// <summary>
		/// Stops the progress forms and the service first, then saves every view setting in one
		/// Settings.Save at the end.
		/// </summary>
		private void MainClientForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			#region Closing logic

			BaseClientForm.StopProgressForms();
			CurrentClientLogic.StopService();

			#endregion

			Settings.Default.CurrentView = (int)currentview;
			// Bounds are saved only in the Normal state, so a maximized or minimized window keeps
			// the last normal size and position.
			if (WindowState == FormWindowState.Normal)
			{
				Settings.Default.MainFormSize = this.Size;
				Settings.Default.MainFormLocation = this.Location;
			}
			// A minimized state is never stored, so the next start is never minimized.
			if (WindowState != FormWindowState.Minimized)
			{
				Settings.Default.MainFormWindowState = (int)WindowState;
			}

			// The activity panel saves its own dates, then the view menu flags are written back as
			// strings in the same order Load parses them.
			serverActivityPanel.SaveActivityDates();
			Settings.Default.ViewMenu[0] = tsServerActivityPanel.Checked.ToString();
			Settings.Default.ViewMenu[1] = tsShowStatus.Checked.ToString();
			Settings.Default.HorizontalSplitterDistance = splitContainerMain.SplitterDistance;
			Settings.Default.VerticalSplitterDistance = splitContainerSecond.SplitterDistance;

			// SORTING
			if (listViewAlbumMembers.ListViewItemSorter != null)
			{
				// The sort column and order are saved so that Load can rebuild the same sorter.
				// The order is cast to byte and cast back to SortOrder on load.
				Settings.Default.SortedColumnIndex = ((ListViewColumnSorter)listViewAlbumMembers.ListViewItemSorter).SortColumn;
				Settings.Default.SortOrder = (byte)((ListViewColumnSorter)listViewAlbumMembers.ListViewItemSorter).Order;
			}
			// Width alone is saved because the image list is always square.
			Settings.Default.ImageViewSize = imageListAlbumMembers.ImageSize.Width;


			// Saved last, so that the writes above all reach the settings store.
			Settings.Default.Save();
		}

		/// <summary>
		/// Reaches the form before the focused control because the designer sets KeyPreview. Delete
		/// goes to the first match, checked in order: a category node, an album node, then selected
		/// list rows.
		/// </summary>
		private void MainClientForm_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys other than Delete are ignored here.
			if (e.KeyCode == Keys.Delete)
			{
				// The tree must have focus. Without that check, Delete pressed in another control
				// would delete the selected tree node.
				if (treeViewAlbums.Focused && treeViewAlbums.SelectedNode != null && treeViewAlbums.SelectedNode.Tag is CategoryItem)
				{
					tsDeleteCategory_Click(this, null);
					return;
				}
				if (treeViewAlbums.Focused && treeViewAlbums.SelectedNode != null && treeViewAlbums.SelectedNode.Tag is AlbumItem)
				{
					tsDeleteAlbum_Click(this, null);
					return;
				}
				// Rows are deleted only when the list has focus and at least one row is selected.
				if (listViewAlbumMembers.Focused && listViewAlbumMembers.SelectedItems != null && listViewAlbumMembers.SelectedItems.Count > 0)
				{
					tsDeleteAlbumMember_Click(this, null);
					return;
				}
			}
		}

		/// <summary>
		/// Also runs once from Load. It first empties the tree, the list and the activity panel, so
		/// no data from a previous server is left behind.
		/// </summary>
		private void tsConnect_Click(object sender, EventArgs e)
		{
			treeViewAlbums.Nodes.Clear();
			listViewAlbumMembers.Groups.Clear();
			listViewAlbumMembers.Clear();
			serverActivityPanel.ClearList();
			// Controls are enabled before the dialog, and SetOnlineStatus shows the state as it
			// stands before the new login.
			EnableControls(true);

			SetOnlineStatus();
			// OK loads the new server's data. Abort closes the whole window. Any other result
			// disables the server-dependent menu items.
			DialogResult result = new ConnectForm().ShowDialog(this);
			if (result == DialogResult.OK)
			{
				ReloadDatabase();
			}
			else if (result == DialogResult.Abort)
			{
				Close();
			}
			else
			{
				EnableControls(false);
			}
		}

		/// <summary>
		/// Switches on or off together the four menu items that need a connected server.
		/// </summary>
		private void EnableControls(bool state)
		{
			tsMenuSearch.Enabled =
			tsMenuCustomProperties.Enabled =
			tsMenuChangePassword.Enabled =
			tsRefresh.Enabled = state;
		}

		/// <summary>
		/// Reload with no id: the tree restores whatever node was selected before.
		/// </summary>
		private void tsRefresh_Click(object sender, EventArgs e)
		{
			ReloadDatabase();
		}

		/// <summary>
		/// Opens the options dialog modally, owned by this window.
		/// </summary>
		private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new SettingsForm().ShowDialog(this);
		}

		/// <summary>
		/// Reuses the single About form built in Load.
		/// </summary>
		private void tsAbout_Click(object sender, EventArgs e)
		{
			aboutForm.ShowDialog(this);
		}

		/// <summary>
		/// Reloads the users first so that the detail dialog edits the current logged-in user
		/// record. The status line is refreshed whatever the dialog returns.
		/// </summary>
		private void tsChangePassword_Click(object sender, EventArgs e)
		{
			CurrentClientLogic.ReloadUsers();
			UserDetail userDetail = new UserDetail(CurrentClientLogic.LoggedUser, false);
			if (userDetail.ShowDialog(this) == DialogResult.OK)
			{
				CurrentClientLogic.UpdateUser(userDetail.UserItem, userDetail.ChangePassword);
			}
			RefreshStatus();
		}

		/// <summary>
		/// Takes the first selected row without checking. The context menu enables this item only
		/// when a row is selected.
		/// </summary>
		private void tsAddNewVersion_Click(object sender, EventArgs e)
		{
			ListViewItem listViewItem = listViewAlbumMembers.SelectedItems[0];
			if (openOneFileDialog.ShowDialog() == DialogResult.OK)
			{
				InsertVersion(listViewItem, openOneFileDialog.FileName);
			}
		}

		/// <summary>
		/// Groups are cleared before switching, because SetListView only adds groups when building
		/// search results.
		/// </summary>
		private void tsDetails_Click(object sender, EventArgs e)
		{
			currentview = View.Details;
			listViewAlbumMembers.Groups.Clear();
			// ChangeListView gets the current item count, so more than 1000 items stay in Details
			// either way.
			ChangeListView(currentview, listViewAlbumMembers.Items.Count);
			tsDetails.Checked = true;
		}

		private void slideShowSettingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new SetSlideShowForm().ShowDialog(this);
		}

		private void manageCustomPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new CustomPropertiesForm().ShowDialog(this);
		}

		/// <summary>
		/// Hands the live selection collection to the image corrector.
		/// </summary>
		private void modifyImagesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new ImageCorrectorForm(listViewAlbumMembers.SelectedItems).ShowDialog(this);
		}

		/// <summary>
		/// Rebuilds every sub-item after the first and keeps the display text and a raw value side
		/// by side in each sub-item's Tag. When a list in Details view is passed, the item is also
		/// placed in a group named after the member's album.
		/// </summary>
		public static void SetListView(AlbumMember albumMember, ListViewItem lvi, ListView listViewIfSetGroups)
		{
			// zahodit vsechny subitems a prvky krome prvniho (pri drag and drop se zmeni nazev vsech sub itemu)
			lvi.SubItems[0].Tag = lvi.Text;
			// Sub-items are removed from the end down to index 1. Removing from the end keeps the
			// lower indexes valid, and the name cell at index 0 survives.
			for (int k = lvi.SubItems.Count - 1; k >= 1; k--)
			{
				lvi.SubItems.RemoveAt(k);
			}

			// The column order here must match the headers built in ChangeListView: album,
			// category, size, inserted, timestamp, then one column per custom property.
			ListViewItem.ListViewSubItem subItemAlbumName =
				lvi.SubItems.Add(CurrentClientLogic.GetAlbumName(albumMember.AlbumId));
			subItemAlbumName.Tag = subItemAlbumName.Text;
			ListViewItem.ListViewSubItem subItemCategoryName =
				lvi.SubItems.Add(CurrentClientLogic.GetCategoryNameByAlbumId(albumMember.AlbumId));
			subItemCategoryName.Tag = subItemCategoryName.Text;
			// Size and dates keep their typed values in Tag, next to the string shown in the cell.
			lvi.SubItems.Add(albumMember.FileSize.ToString()).Tag = albumMember.FileSize;
			lvi.SubItems.Add(albumMember.DateOfInsertToSystem.ToString()).Tag = albumMember.DateOfInsertToSystem;
			lvi.SubItems.Add(albumMember.TimeStamp.ToString()).Tag = albumMember.TimeStamp;

			// Adds one cell for each defined custom property, in the same order as the headers. A
			// member without a value gets an empty cell, so later columns stay aligned.
			foreach (CustomPropertyInfo customProperty in CurrentClientLogic.CustomProperties)
			{
				if (albumMember.CustomProperties.ContainsKey(customProperty.Id))
				{
					lvi.SubItems.Add(albumMember.CustomProperties[customProperty.Id].ToString()).Tag = albumMember.CustomProperties[customProperty.Id];
				}
				else
				{
					lvi.SubItems.Add(string.Empty);
				}
			}

			// Groups are used only for a list passed in by the caller that is in Details view.
			// Album reloads pass null, so they never group.
			if (listViewIfSetGroups != null && listViewIfSetGroups.View == View.Details)
			{
				// The group header reads "category -> album". For example, category Travel and
				// album Rome give "Travel -> Rome".
				string groupName = CurrentClientLogic.GetCategoryNameByAlbumId(albumMember.AlbumId) + " -> " +
					CurrentClientLogic.GetAlbumName(albumMember.AlbumId);
				// The group key is the album id as a string, so each album has at most one group.
				// The first member of an album creates the group, and later ones join it.
				if (listViewIfSetGroups.Groups.Cast<ListViewGroup>().Where(lvgroup => lvgroup.Name == albumMember.AlbumId.ToString()).Count() == 0)
				{
					ListViewGroup lvg = listViewIfSetGroups.Groups.Add(albumMember.AlbumId.ToString(), groupName);
					lvg.Items.Add(lvi);
				}
				else
				{
					listViewIfSetGroups.Groups[albumMember.AlbumId.ToString()].Items.Add(lvi);
				}
			}
		}

		/// <summary>
		/// Runs either a full-text search, when the dialog has a phrase, or the dialog's structured
		/// searcher. It then fills the list from the results and leaves the tree with nothing
		/// selected.
		/// </summary>
		private void tsBtnSearch_Click(object sender, EventArgs e)
		{
            linkLabel2.Text = Resources.T087;

		    int itemCount;
			bool searchReachedLimit = false;
			// Everything below runs only if the dialog is confirmed.
			if (searchForm.ShowDialog() == DialogResult.OK)
			{
			    try
			    {
			        // The tree is disabled and its selection cleared, so the list now shows search
			        // results and not an album. The finally block turns the tree back on.
			        this.treeViewAlbums.Enabled = false;
			        treeViewAlbums.SelectedNode = null;
			        SimpleProgressForm.ShowProgress(this);
			        SimpleProgressForm.Title = Resources.T081;
			        OrderedDictionary results = null;
			        Dictionary<uint, GenericDuoCBO<AlbumMember, List<short>>> fulltextResults = null;
			        int resultCount = 0;
			        if (!string.IsNullOrEmpty(searchForm.phrase))
			        {
			            // fulltext
			            fulltextResults = CurrentClientLogic.SearchFulltext(searchForm.phrase, out itemCount);
			            // The server may return one result more than itemCount. The extra entry is
			            // dropped and marks that the limit was hit. For example, with a limit of
			            // 500, 501 results become 500 and a notice follows.
			            if (fulltextResults.Count > itemCount)
			            {
			                fulltextResults.Remove(fulltextResults.Last().Key);
			                searchReachedLimit = true;
			            }
			            // standard search
			            AlbumMemberSearcher searcher = new AlbumMemberSearcher();
			            searcher.AddCriterium("Name", IntegratedPropertyEnum.AlbumMemberCurrentVersionPostfix,
			                                  searchForm.phrase.ToLower(), SearchOperatorEnum.Contains);
			            OrderedDictionary searchResults = CurrentClientLogic.Search(searcher, out itemCount);
			            for (int i = 0; i < searchResults.Count; i++)
			            {
			                AlbumMember albumMember = searchResults[i] as AlbumMember;
			                // Name matches already found by the full-text search are skipped,
			                // because the dictionary is keyed by member Id. New ones get an empty
			                // version list.
			                if (!fulltextResults.ContainsKey(albumMember.Id))
			                {
			                    fulltextResults.Add(albumMember.Id,
			                                        new GenericDuoCBO<AlbumMember, List<short>>(albumMember,
			                                                                                    new List<short>()));
			                }
			            }
			            searchResults.Clear();
			            searchResults = null;

			            resultCount = fulltextResults.Count;
			        }
			        else
			        {
			            // The structured search uses the same trimming of the extra result as the
			            // full-text branch.
			            results = CurrentClientLogic.Search(searchForm.Searcher, out itemCount);
			            if (results.Count > itemCount)
			            {
			                results.RemoveAt(results.Count - 1);
			                searchReachedLimit = true;
			            }
						resultCount = results.Count;
			        }

			        // The album cache is dropped, because search results do not belong to one
			        // album.
			        if (currentAlbumMembers != null)
			        {
			            currentAlbumMembers.Clear();
			            currentAlbumMembers = null;
			        }
			        listViewAlbumMembers.Groups.Clear();
			        listViewAlbumMembers.Clear();
			        ChangeListView(currentview, resultCount);
			        // The list view is detached from the image list while the images are cleared
			        // and refilled, and reattached before the items are added.
			        listViewAlbumMembers.LargeImageList = null;
			        imageListAlbumMembers.Images.Clear();
			        // All items are built into an array and added with one AddRange call.
			        ListViewItem[] listViewItems = new ListViewItem[resultCount];
			        if (fulltextResults != null)
			        {
			            int i = 0;
			            foreach (KeyValuePair<uint, GenericDuoCBO<AlbumMember, List<short>>> pair in fulltextResults)
			            {
			                SimpleProgressForm.Title = string.Format(Resources.T049, i + 1, fulltextResults.Count);
			                SimpleProgressForm.PerformStep();
			                AlbumMember albumMember = pair.Value.FirstObject;
			                // A full-text hit that has matching version numbers shows them under
			                // the name, joined with commas. For example, versions 2 and 5 give the
			                // label "Name\n Versions: 2,5".
			                if (pair.Value.SecondObject.Count > 0)
			                {
			                    listViewItems[i] = new ListViewItem(albumMember.Name +
			                                                        "\n Versions: " +
			                                                        ArrayTools.ArrayValuesToString(
			                                                            pair.Value.SecondObject.ToArray(), ","));
			                }
			                else
			                {
			                    listViewItems[i] = new ListViewItem(albumMember.Name);
			                }
			                // The list is passed in so that, in Details view, search results are
			                // grouped by album.
			                SetListView(albumMember, listViewItems[i], listViewAlbumMembers);
			                ReloadThumb(albumMember, listViewItems[i]);
			                i++;
			            }
			        }
			        else
			        {
			            for (int i = 0; i < results.Count; i++)
			            {
			                SimpleProgressForm.Title = string.Format(Resources.T049, i + 1, results.Count);
			                SimpleProgressForm.PerformStep();
			                AlbumMember albumMember = results[i] as AlbumMember;
			                listViewItems[i] = new ListViewItem(albumMember.Name);
			                SetListView(albumMember, listViewItems[i], listViewAlbumMembers);
			                ReloadThumb(albumMember, listViewItems[i]);
			            }
			        }
			        listViewAlbumMembers.LargeImageList = imageListAlbumMembers;
			        listViewAlbumMembers.Items.AddRange(listViewItems);

			        // The status line shows the number of results after trimming.
			        tsStatus3.Text = string.Format(Resources.T061, resultCount);
			        if (fulltextResults != null)
			        {
			            // Only the collection that was used is cleared, then both references are
			            // dropped.
			            fulltextResults.Clear();
			        }
			        else
			        {
			            results.Clear();
			        }
			        fulltextResults = null;
			        results = null;
			        SimpleProgressForm.StopAndClose();
			        // The limit notice is shown only after the progress form has closed.
			        if (searchReachedLimit)
			        {
			            MessageBoxUtils.InfoOkFormat(Resources.T084, new object[] {itemCount});
			        }
			        // No album is selected now, so New Album is disabled.
			        tsBtnNewAlbum.Enabled = false;
			    }
			    finally
			    {
			    	this.treeViewAlbums.Enabled = true;
			    }
			}
		}

		/// <summary>
		/// On OK the tree is rebuilt with the new category selected. A cancel still reloads, with
		/// the previous selection restored.
		/// </summary>
		private void tsNewCategory_Click(object sender, EventArgs e)
		{
			CategoryDetailForm dlg = new CategoryDetailForm();
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				ReloadDatabase(typeof(CategoryItem), dlg.InsertedCategoryId);
			}
			else
			{
				ReloadDatabase();
			}
		}

		/// <summary>
		/// Reloads whatever the dialog returns, since the category may have changed either way.
		/// </summary>
		private void tsEditCategory_Click(object sender, EventArgs e)
		{
			CategoryDetailForm dlg = new CategoryDetailForm(SelectedCategory);
			dlg.ShowDialog(this);

			ReloadDatabase();
		}

		/// <summary>
		/// Acts only when a category node is selected and the user confirms the warning that names
		/// it.
		/// </summary>
		private void tsDeleteCategory_Click(object sender, EventArgs e)
		{
			if (treeViewAlbums.SelectedNode.Tag is CategoryItem &&
				MessageBoxUtils.WarningOkCancel(string.Format(Resources.T017, SelectedCategory.Name)) == DialogResult.OK)
			{
				SimpleProgressForm.ShowProgress(this);
				SimpleProgressForm.Title = Resources.T053;
				// The category is removed while a progress form shows T053, then the tree is
				// rebuilt.
				CurrentClientLogic.RemoveCategoryItem(SelectedCategory);
				SimpleProgressForm.StopAndClose();

				ReloadDatabase();
			}
		}

		/// <summary>
		/// SelectedCategory gives the parent category when an album node is selected, so a new
		/// album can be started from either kind of node.
		/// </summary>
		private void tsNewAlbum_Click(object sender, EventArgs e)
		{
			AlbumDetailForm dlg = new AlbumDetailForm(SelectedCategory);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				ReloadDatabase(typeof(AlbumItem), dlg.InsertedAlbumId);
			}
			else
			{
				ReloadDatabase();
			}
		}

		/// <summary>
		/// After the dialog closes, the tree is rebuilt with this album selected again.
		/// </summary>
		private void tsAlbumDetail_Click(object sender, EventArgs e)
		{
			if (SelectedAlbum != null)
			{
				new AlbumDetailForm(SelectedCategory, SelectedAlbum).ShowDialog(this);
				ReloadDatabase(typeof(AlbumItem), SelectedAlbum.Id);
			}
		}

		/// <summary>
		/// Confirms with the album's name, removes the album on the server and rebuilds the tree.
		/// </summary>
		private void tsDeleteAlbum_Click(object sender, EventArgs e)
		{
			if (SelectedAlbum != null &&
				MessageBoxUtils.WarningOkCancel(
				string.Format(Resources.T007, SelectedAlbum.Name)) == DialogResult.OK)
			{
				SimpleProgressForm.ShowProgress(this);
				SimpleProgressForm.Title = Resources.T053;
				CurrentClientLogic.RemoveAlbum(SelectedAlbum);
				SimpleProgressForm.StopAndClose();

				ReloadDatabase();
			}
		}

		/// <summary>
		/// Downloads every member of the selected album into a subfolder named after the album
		/// inside the chosen folder.
		/// </summary>
		private void tsDownloadAlbum_Click(object sender, EventArgs e)
		{
			if (SelectedAlbum != null && folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				OrderedDictionary albumMembers = CurrentClientLogic.RetreiveAlbumMembers(SelectedAlbum);
				// CombineWithinFolder rejects an album name that would resolve outside the chosen
				// folder.
				string destDirectory = CombineWithinFolder(folderBrowserDialog.SelectedPath, SelectedAlbum.Name);
				// If the subfolder already exists, the user must confirm. Cancel stops before
				// anything is written.
				if (Directory.Exists(destDirectory) && MessageBoxUtils.WarningOkCancel(string.Format(Resources.T018, folderBrowserDialog.SelectedPath, SelectedAlbum.Name)) == DialogResult.Cancel)
				{
					return;
				}
				Directory.CreateDirectory(destDirectory);
				ProgressForm.ShowProgress(this);
				// Each copy gets the previous answer passed back in, so an answer can carry over
				// to the next file. A result of -1 ends the loop.
				int dialogResult = 0;
				for (int i = 0; i < albumMembers.Count; i++)
				{
					ProgressForm.Title = string.Format(Resources.T048, i + 1, albumMembers.Count);
					AlbumMember albumMember = albumMembers[i] as AlbumMember;
					// Each member is fetched at its current version into a local file. That file
					// is then copied to the target folder under the member's name.
					string source = CurrentClientLogic.RetreiveAlbumMemberFile(albumMember, albumMember.CurrentVersionNumber, ProgressForm, false);
					dialogResult = FileSystemUtils.CopyWithOverwriteYesNoCancelQuestion(this, source, CombineWithinFolder(destDirectory, albumMember.Name), dialogResult);
					if (dialogResult == -1) break; //user pressed cancel
				}
				ProgressForm.StopAndClose();
			}
		}

		/// <summary>
		/// Any change of selection, by mouse, keyboard or LoadState after a reload, reloads the
		/// list.
		/// </summary>
		private void treeViewAlbums_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ReloadAlbumMembers(e.Node);
		}

		/// <summary>
		/// Sets the tree menu items from the selected node's type and the connection state, each
		/// time before the menu opens.
		/// </summary>
		private void ctxTree_Opening(object sender, CancelEventArgs e)
		{
			// Detail and Download need an album node and work offline.
			tsAlbumDetail.Enabled = tsDownloadAlbum.Enabled = treeViewAlbums.SelectedNode != null && treeViewAlbums.SelectedNode.Tag is AlbumItem;
			// Delete also requires a connection.
			tsDeleteAlbum.Enabled = tsAlbumDetail.Enabled && CurrentClientLogic.Connected;

			tsEditCategory.Enabled = treeViewAlbums.SelectedNode != null && treeViewAlbums.SelectedNode.Tag is CategoryItem;
			tsDeleteCategory.Enabled = tsEditCategory.Enabled && CurrentClientLogic.Connected;
			tsNewCategory.Enabled = CurrentClientLogic.Connected;
			// New Album is allowed wherever a category or album could be deleted, meaning a
			// connected session with any node selected.
			tsNewAlbum.Enabled = tsDeleteCategory.Enabled || tsDeleteAlbum.Enabled;
		}

		private void tsAddAlbumMember_Click(object sender, EventArgs e)
		{
			// Does nothing when no album is selected. The second check below repeats the node type
			// test.
			if (SelectedAlbum == null) { return; } // no album selected (just in case)
			AlbumMemberDetail albumMemberDetail = new AlbumMemberDetail(SelectedAlbum);
			if (treeViewAlbums.SelectedNode.Tag is AlbumItem &&
				albumMemberDetail.ShowDialog(this) == DialogResult.OK)
			{
				// The new member gets a row, its cells, its thumbnail and Tag, and a cache entry.
				// Then the file cache is written and the list re-sorted.
				ListViewItem lvi = listViewAlbumMembers.Items.Add(albumMemberDetail.UpdatedAlbumMember.Name);
				SetListView(albumMemberDetail.UpdatedAlbumMember, lvi, null);
				ReloadThumb(albumMemberDetail.UpdatedAlbumMember, lvi);
				if (!currentAlbumMembers.Contains(albumMemberDetail.UpdatedAlbumMember))
				{
					currentAlbumMembers.Add(albumMemberDetail.UpdatedAlbumMember.Id, albumMemberDetail.UpdatedAlbumMember);
				}
				UpdateLocalCache();
				listViewAlbumMembers.Sort();
				RefreshStatus();
			}
		}

		private void tsAddFiles_Click(object sender, EventArgs e)
		{
			if (SelectedAlbum != null && 
				openFileDialog.ShowDialog() == DialogResult.OK &&
				MessageBoxUtils.InfoOkCancel(
				string.Format(Resources.T011, openFileDialog.FileNames.Length, SelectedAlbum.Name)) == DialogResult.OK)
			{
				InsertFiles(openFileDialog.FileNames);
			}
		}

		/// <summary>
		/// Edits the first selected row. On OK, the row is rebuilt in place, the cache entry is
		/// replaced by Id, and the list is re-sorted.
		/// </summary>
		private void tsEditAbumMember_Click(object sender, EventArgs e)
		{
			if (listViewAlbumMembers.SelectedItems.Count > 0)
			{
				ListViewItem lvi = listViewAlbumMembers.SelectedItems[0];
				AlbumMemberDetail albumMemberDetail = new AlbumMemberDetail(lvi.Tag as AlbumMember);
				if (albumMemberDetail.ShowDialog(this) == DialogResult.OK)
				{
					SetListView(albumMemberDetail.UpdatedAlbumMember, lvi, null);
					ReloadThumb(albumMemberDetail.UpdatedAlbumMember, lvi);
					UpdateLocalCache(albumMemberDetail.UpdatedAlbumMember);
					listViewAlbumMembers.Sort();
				}
			}
		}


		/// <summary>
		/// Multi-edit works on custom properties only. With none defined, it stops with a
		/// NoticeException carrying message T098.
		/// </summary>
		private void tsMultiEdit_Click(object sender, EventArgs e)
		{
			if (CurrentClientLogic.CustomProperties == null || CurrentClientLogic.CustomProperties.Count == 0)
			{
				throw new NoticeException(Resources.T098);
			}

			// currentAlbumMembers is handed to the dialog together with the selection. On OK, the
			// whole album is reloaded from the server.
			if (listViewAlbumMembers.SelectedItems.Count > 0 &&
				new MultiEditForm(listViewAlbumMembers.SelectedItems, currentAlbumMembers).ShowDialog(this) == DialogResult.OK)
			{
				ReloadAlbumMembers(treeViewAlbums.SelectedNode);
			}
		}

		/// <summary>
		/// Like the album download, but for the selected rows only, copied straight into the chosen
		/// folder.
		/// </summary>
		private void tsDownloadFiles_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK && listViewAlbumMembers.SelectedItems.Count > 0)
			{
				ProgressForm.ShowProgress(this);
				int dialogResult = 0;
				for (int i = 0; i < listViewAlbumMembers.SelectedItems.Count; i++)
				{
					ListViewItem lvi = listViewAlbumMembers.SelectedItems[i];
					ProgressForm.Title = string.Format(Resources.T048, i + 1, listViewAlbumMembers.SelectedItems.Count);
					string source = CurrentClientLogic.RetreiveAlbumMemberFile(lvi.Tag as AlbumMember, (lvi.Tag as AlbumMember).CurrentVersionNumber, ProgressForm, false);
					dialogResult = FileSystemUtils.CopyWithOverwriteYesNoCancelQuestion(this, source, CombineWithinFolder(folderBrowserDialog.SelectedPath, (lvi.Tag as AlbumMember).Name), dialogResult);
					if (dialogResult == -1) break; //user pressed cancel
				}
				ProgressForm.StopAndClose();
			}
		}

		/// <summary>
		/// Joins a name onto a folder and throws unless the full result lies inside that folder.
		/// For example, folder C:\out with name ..\x.txt resolves to C:\x.txt, which does not start
		/// with C:\out\, so an ArgumentException is thrown.
		/// </summary>
		internal static string CombineWithinFolder(string folder, string name)
		{
			// The separator is added to the base, so a sibling folder such as C:\output does not
			// pass as being inside C:\out. The comparison ignores case.
			string basePath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string target = Path.GetFullPath(Path.Combine(folder, name));
			if (!target.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException(string.Format("Invalid file name: {0}", name));
			}
			return target;
		}

		/// <summary>
		/// Replaces the cached entry for this member Id, if there is one, and then writes the whole
		/// album to the file cache.
		/// </summary>
		public void UpdateLocalCache(AlbumMember albumMember)
		{
			if (currentAlbumMembers != null && currentAlbumMembers.Contains(albumMember.Id))
			{
				currentAlbumMembers[albumMember.Id] = albumMember;
			}
			UpdateLocalCache();
		}

		/// <summary>
		/// Writes only when an album is selected and its members are loaded. After a search, or
		/// with a category selected, nothing is written.
		/// </summary>
		public void UpdateLocalCache()
		{
			if (SelectedAlbum != null && currentAlbumMembers != null)
			{
				CurrentFileCache.AddAlbumMembers(currentAlbumMembers, SelectedAlbum.Id);
			}
		}

		/// <summary>
		/// After one confirmation that states the count, each selected member is removed from the
		/// server, then its thumbnails, voice comment and original files are removed from the local
		/// cache, and finally its dictionary entry and row.
		/// </summary>
		private void tsDeleteAlbumMember_Click(object sender, EventArgs e)
		{
			if (MessageBoxUtils.WarningOkCancel(
				string.Format(Resources.T015, listViewAlbumMembers.SelectedItems.Count)) == DialogResult.OK)
			{
				SimpleProgressForm.ShowProgress(this);
				SimpleProgressForm.Title = Resources.T053;
				// Iterates the live SelectedItems while removing rows.
				foreach (ListViewItem albumMemberItem in listViewAlbumMembers.SelectedItems)
				{
					AlbumMember albumMember = albumMemberItem.Tag as AlbumMember;
					SimpleProgressForm.ProgressInfo = albumMember.Name;
					SimpleProgressForm.PerformStep();
					CurrentClientLogic.RemoveAlbumMember(albumMember);
					CurrentFileCache.RemoveThumbs(albumMember, null);
					CurrentFileCache.RemoveVoiceComment(albumMember);
					CurrentFileCache.RemoveOriginalFiles(albumMember);
					if (currentAlbumMembers != null)
					{
						currentAlbumMembers.Remove(albumMember.Id);
					}
					albumMemberItem.Remove();
				}
				// The album is written to the file cache once, after all deletions.
				UpdateLocalCache();
				SimpleProgressForm.StopAndClose();
				RefreshStatus();
			}
		}

		/// <summary>
		/// Sets the list menu items from the connection, the row selection and the tree selection,
		/// each time before the menu opens.
		/// </summary>
		private void ctxListView_Opening(object sender, CancelEventArgs e)
		{
			tsDeleteAlbumMember.Enabled = tsModifyImages.Enabled = CurrentClientLogic.Connected && listViewAlbumMembers.SelectedItems.Count > 0;
			tsMultiEdit.Enabled = tsModifyImages.Enabled = tsAddNewVersion.Enabled = CurrentClientLogic.Connected && listViewAlbumMembers.SelectedItems.Count > 0;
			// Paste and add need a connected session with an album node selected.
			tsListViewPaste.Enabled = tsAddAlbumMember.Enabled = tsAddFiles.Enabled = CurrentClientLogic.Connected && treeViewAlbums.SelectedNode != null && treeViewAlbums.SelectedNode.Tag is AlbumItem;
			// Copy, download and edit need only a selected row.
			tsListViewCopySelected.Enabled = tsDownloadFiles.Enabled = tsEditAbumMember.Enabled = listViewAlbumMembers.SelectedItems.Count > 0;
		}

		/// <summary>
		/// Copy and Paste are set back to enabled when the menu closes.
		/// </summary>
		private void ctxListView_Closing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			tsListViewCopySelected.Enabled = tsListViewPaste.Enabled = true;
		}

		/// <summary>
		/// Picks the first row when none is selected. Images open in the browser form, where a
		/// Retry result opens the image corrector for the selection. Any other file is downloaded
		/// and opened by the shell.
		/// </summary>
		private void listViewAlbumMembers_DoubleClick(object sender, EventArgs e)
		{
			if (listViewAlbumMembers.Items.Count == 0) return;
			if (listViewAlbumMembers.SelectedItems.Count == 0)
			{
				listViewAlbumMembers.Items[0].Selected = true;
			}
			if (Media.GetMediaType(SelectedAlbumMember.Name) == MediaType.Image)
			{
				if (new BrowserForm(listViewAlbumMembers).ShowDialog(this) == DialogResult.Retry)
				{
					modifyImagesToolStripMenuItem_Click(this, null);
				}
			}
			else
			{
				ProgressForm.ShowProgress(this);
				ProgressForm.Title = string.Format(Resources.T048, 1, 1);
				string file = CurrentClientLogic.RetreiveAlbumMemberFile(SelectedAlbumMember, SelectedAlbumMember.CurrentVersionNumber, ProgressForm, false);
				ProgressForm.StopAndClose();
				Process.Start(file);
			}
		}

		/// <summary>
		/// Enter in the list behaves like a double click.
		/// </summary>
		private void listViewAlbumMembers_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				listViewAlbumMembers_DoubleClick(this, null);
			}
		}

		/// <summary>
		/// Yields the values of the dictionary in insertion order, cast to the requested type.
		/// </summary>
		private IEnumerable<TOut> ListFromOD<TOut>(OrderedDictionary dict)
		{
			return (from DictionaryEntry r in dict
					select (TOut)r.Value);
		}
		/// <summary>
		/// Rebuilds the tree from fresh server data and keeps the selection. SaveState gets an
		/// optional type and id to select. LoadState runs after the nodes are rebuilt.
		/// </summary>
		private void ReloadDatabase(Type selectedCBOType, uint selectedItemId)
		{
			#region Clear

			// The list is emptied only when no node is selected. Otherwise the restored selection
			// reloads it through AfterSelect.
			if (treeViewAlbums.SelectedNode == null)
			{
				listViewAlbumMembers.Groups.Clear();
				listViewAlbumMembers.Clear();

				if (currentAlbumMembers != null)
				{
					currentAlbumMembers.Clear();
					currentAlbumMembers = null;
				}
			}

			treeViewAlbums.SaveState(selectedCBOType, selectedItemId);

			#endregion

			SimpleProgressForm.ShowProgress(this);
			SimpleProgressForm.Title = Resources.T054;
			treeViewAlbums.Nodes.Clear();
			// Users, custom properties, categories and albums are all reloaded before any node is
			// built.
			CurrentClientLogic.ReloadUsers();
			CurrentClientLogic.ReloadCustomProperties();
			CurrentClientLogic.ReloadCategories();
			CurrentClientLogic.ReloadAlbums();

			// TreeSortOrder 1 means ascending and shows the up arrow. Any other value means
			// descending and shows the down arrow. The arrow goes on the button of the active sort
			// key.
			var imgSort =
				Settings.Default.TreeSortOrder == 1 ? Resources.Up16 : Resources.Down16;
			this.tsBtnSortByName.Image = imgSort;
			this.tsBtnSortByInsertDate.Image = null;

			// Sorting is by name first. With TreeSortProp 1 the list is sorted again by insert
			// date. That second sort is stable, so items inserted at the same moment stay in name
			// order.
			var sortedCategories =
                  Settings.Default.TreeSortOrder == 1 ? this.ListFromOD<CategoryItem>(CurrentClientLogic.Categories).OrderBy(r => r.Name).ToList() :
                    this.ListFromOD<CategoryItem>(CurrentClientLogic.Categories).OrderByDescending(r => r.Name).ToList();
			if (Settings.Default.TreeSortProp == 1)
			{
				this.tsBtnSortByName.Image = null;
				this.tsBtnSortByInsertDate.Image = imgSort;
				sortedCategories =
                    Settings.Default.TreeSortOrder == 1 ? sortedCategories.OrderBy(r => r.DateOfInsertToSystem).ToList() :
                        sortedCategories.OrderByDescending(r => r.DateOfInsertToSystem).ToList();
			}

			for (int i = 0; i < sortedCategories.Count; i++)
			{
				CategoryItem category = sortedCategories[i];
				// A category is listed if it is public, if the user is an administrator, or if the
				// user has a right on it.
				if (category.IsPublic || CurrentClientLogic.LoggedUser.IsAdministrator || category.GetUserRight(CurrentClientLogic.LoggedUser.Id) != null)
				{
					// Node keys are id strings, so the album loop can find a category node by
					// CategoryId.
					TreeNode node = treeViewAlbums.Nodes.Add(category.Id.ToString(), category.Name, 0);
					// The resource text holds literal \n sequences, which are turned into line
					// breaks before formatting.
					node.ToolTipText = string.Format(Resources.T012.Replace(@"\n", "\n"), category.DateOfInsertToSystem, category.TimeStamp, CurrentClientLogic.GetAlbumsCountInCategory(category.Id));
					node.Tag = category;
					// A category seen only through administrator status, meaning not public and
					// with no right for the user, is drawn grey with an asterisk and the T088
					// suffix.
					if (!category.IsPublic && category.GetUserRight(CurrentClientLogic.LoggedUser.Id) == null)
					{
						node.ForeColor = Color.Gray;
						node.Text = "*" + node.Text + Resources.T088;
					}
					if (!string.IsNullOrEmpty(category.Comment)) node.ToolTipText += string.Format("\n---------\n{0}", category.Comment);
				}
			}
			
			var sortedAlbums = Settings.Default.TreeSortOrder == 1 ? this.ListFromOD<AlbumItem>(CurrentClientLogic.Albums).OrderBy(r => r.Name).ToList() :
                this.ListFromOD<AlbumItem>(CurrentClientLogic.Albums).OrderByDescending(r => r.Name).ToList();
			if (Settings.Default.TreeSortProp == 1)
			{
				sortedAlbums = Settings.Default.TreeSortOrder == 1 ? sortedAlbums.OrderBy(r => r.DateOfInsertToSystem).ToList() :
                    sortedAlbums.OrderByDescending(r => r.DateOfInsertToSystem).ToList();
			}
			
			for (int i = 0; i < sortedAlbums.Count; i++)
			{
				AlbumItem album = sortedAlbums[i];
				// Albums whose category node was not added, because the category is hidden from
				// the user, are skipped.
				if (treeViewAlbums.Nodes.ContainsKey(album.CategoryId.ToString()))
				{
					TreeNode node = treeViewAlbums.Nodes[album.CategoryId.ToString()].Nodes.Add(album.Id.ToString(), album.Name, 1);
					node.ToolTipText = string.Format(Resources.T013.Replace(@"\n", "\n"), album.DateOfInsertToSystem, album.TimeStamp);
					if (!string.IsNullOrEmpty(album.Comment)) node.ToolTipText += string.Format("\n---------\n{0}", album.Comment);
					node.Tag = album;
				}
			}

			// The activity panel is filled in the same pass as the tree.
			serverActivityPanel.SetList(CurrentClientLogic.RetreiveServerActivity());

			SimpleProgressForm.StopAndClose();
			RefreshStatus();

			#region Reload selected tree node
			// LoadState runs last, after the progress form closes. Selecting a node here fires
			// AfterSelect, which reloads the list.
			treeViewAlbums.LoadState(treeViewAlbums.Nodes);
			#endregion
		}

		/// <summary>
		/// Reload with no item to focus on.
		/// </summary>
		private void ReloadDatabase()
		{
			ReloadDatabase(null, 0);
		}

		#region Reloaders
		/// <summary>
		/// Reloads album members into listViewAlbumMembers from selected node from treeViewAlbums
		/// </summary>
		private void ReloadAlbumMembers(TreeNode selectedNode)
		{
			// New Album is disabled first, so it stays off when nothing is selected.
			tsBtnNewAlbum.Enabled = false;
			if (treeViewAlbums.SelectedNode == null) { return; }
			// The breadcrumb label is blanked, then rebuilt for the selected node.
			linkLabel2.Text = "";
			tsBtnNewAlbum.Enabled = CurrentClientLogic.Connected;
			// A category node empties the list and the cache and shows only the category name.
			if (selectedNode.Tag is CategoryItem)
			{
				listViewAlbumMembers.Groups.Clear();
				listViewAlbumMembers.Clear();

				if (currentAlbumMembers != null)
				{
					currentAlbumMembers.Clear();
					currentAlbumMembers = null;
				}
				tsStatus3.Text = string.Empty;
				linkLabel2.Text = SelectedCategory.Name;
			}
			else
			{
				linkLabel2.Text += SelectedCategory.Name + " -> " + SelectedAlbum.Name;
				SimpleProgressForm.ShowProgress(this);
				SimpleProgressForm.Title = Resources.T054;
				if (currentAlbumMembers != null)
				{
					currentAlbumMembers.Clear();
				}
				listViewAlbumMembers.Groups.Clear();
				listViewAlbumMembers.Clear();
				// The dictionary is replaced by the server's member list for the album. Its count
				// sets the view and the size of the item array.
				currentAlbumMembers = CurrentClientLogic.RetreiveAlbumMembers(SelectedAlbum);
				ChangeListView(currentview, currentAlbumMembers.Count);

				listViewAlbumMembers.LargeImageList = null;
				imageListAlbumMembers.Images.Clear();
				ListViewItem[] listViewItems = new ListViewItem[currentAlbumMembers.Count];
				for (int i = 0; i < currentAlbumMembers.Count; i++)
				{
					SimpleProgressForm.Title = string.Format(Resources.T049, i + 1, currentAlbumMembers.Count);
					SimpleProgressForm.PerformStep();
					AlbumMember albumMember = currentAlbumMembers[i] as AlbumMember;
					listViewItems[i] = new ListViewItem(albumMember.Name);
					// Album lists are not grouped, so null is passed in.
					SetListView(albumMember, listViewItems[i], null);
					ReloadThumb(albumMember, listViewItems[i]);
				}

				listViewAlbumMembers.LargeImageList = imageListAlbumMembers;
				listViewAlbumMembers.Items.AddRange(listViewItems);
				RefreshStatus();
				SimpleProgressForm.StopAndClose();
			}
		}

		/// <summary>
		/// Updates the logged-in user label and the item count. Any exception just blanks the
		/// count.
		/// </summary>
		public void RefreshStatus()
		{
			try
			{
				if (CurrentClientLogic.LoggedUser != null)
				{
					tsLoggedUser.Text = string.Format(Resources.T063, CurrentClientLogic.LoggedUser);
				}
				// The count is shown only while an album is selected. Search results set their own
				// count text.
				if (SelectedAlbum == null)
				{
					tsStatus3.Text = string.Empty;
				}
				else
				{
					tsStatus3.Text = string.Format(Resources.T061, listViewAlbumMembers.Items.Count);
				}
			}
			catch
			{
				tsStatus3.Text = string.Empty;
			}
		}

		/// <summary>
		/// In LargeIcon view, draws the member's thumbnail centred on a transparent 128x128 bitmap
		/// and stores it in the image list under the member Id. In every view it sets the tooltip
		/// and the Tag.
		/// </summary>
		public void ReloadThumb(AlbumMember albumMember, ListViewItem listViewItem)
		{
			if (listViewAlbumMembers.View == View.LargeIcon)
			{
				// Thumb: or null if the thumb doesn't exist
				Bitmap bitmap = new Bitmap(128, 128);
				try
				{
					// Without a stored thumbnail, the icon for the file's type is used instead.
					Image image = CurrentClientLogic.RetreiveThumb(albumMember, albumMember.CurrentVersionNumber, "Thumb");
					if (image == null)
					{
						image = CurrentClientLogic.GetNoPictureFileIcon(albumMember.Name);
					}
					Graphics G = Graphics.FromImage(bitmap);
					G.FillRectangle(Brushes.Transparent, 0, 0, bitmap.Width, bitmap.Height);
					// Centring example: a 100x80 thumbnail is drawn at (14, 24) on the 128x128
					// canvas.
					G.DrawImage(image, (bitmap.Width - image.Width) / 2, (bitmap.Height - image.Height) / 2);
					G.Dispose();
					if (image != null) { image.Dispose(); }

				}
				catch
				{
					// Any failure while fetching or drawing shows the BadFormat resource image
					// instead.
					bitmap = Resources.BadFormat;
				}
				// The old entry with this key is removed first, so each member has one image after
				// an edit or a new version.
				imageListAlbumMembers.Images.RemoveByKey(albumMember.Id.ToString());
				imageListAlbumMembers.Images.Add(albumMember.Id.ToString(), bitmap);
				listViewItem.ImageKey = albumMember.Id.ToString();
			}
			listViewItem.ToolTipText = string.Format(Resources.T014.Replace(@"\n", "\n"),
				albumMember.LastVersionNumber, albumMember.FileSize,
				albumMember.DateOfInsertToSystem, albumMember.TimeStamp);
			// Set last. Every handler reads the AlbumMember back from this Tag.
			listViewItem.Tag = albumMember;
		}

		#endregion

		/// <summary>
		/// Changes view of listViewAlbumMembers to either LargeIcon or Details
		/// </summary>
		/// <param name="view"></param>
		private void ChangeListView(View view, int listViewItemsCount)
		{
			// Sets the view, builds the column headers the first time, and reapplies the saved
			// sort. All of it happens between BeginUpdate and EndUpdate.
			try
			{
				listViewAlbumMembers.BeginUpdate();

				// Kvuli pameti pri vetsim mnozstvi prvku v LargeIcons
				if (listViewItemsCount > 1000)
				{
					// Lists over 1000 items always use Details. For example, 1500 members in
					// LargeIcon mode are shown as Details, and currentview stays unchanged.
					listViewAlbumMembers.View = View.Details;
				}
				else
				{
					listViewAlbumMembers.View = view;
				}

				// Headers are built only when there are none. Their order must match the cell
				// order written by SetListView.
				if (listViewAlbumMembers.Columns.Count == 0)
				{
					listViewAlbumMembers.Columns.Clear();
					ColumnHeader columnAlbumMemberName = new ColumnHeader();
					ColumnHeader columnAlbumName = new ColumnHeader();
					ColumnHeader columnCategoryName = new ColumnHeader();
					ColumnHeader columnFileSize = new ColumnHeader();
					ColumnHeader columnInsertToSystem = new ColumnHeader();
					ColumnHeader columnTimeStamp = new ColumnHeader();
					columnAlbumMemberName.Text = Resources.T089;
					columnAlbumMemberName.Width = 250;
					columnAlbumName.Text = Resources.T090;
					columnAlbumName.Width = 150;
					columnCategoryName.Text = Resources.T091;
					columnCategoryName.Width = 150;
					columnFileSize.Text = Resources.T092;
					columnFileSize.Width = 180;
					columnInsertToSystem.Text = Resources.T093;
					columnInsertToSystem.Width = 190;
					columnTimeStamp.Text = Resources.T094;
					columnTimeStamp.Width = 190;
					listViewAlbumMembers.Columns.Add(columnAlbumMemberName);
					listViewAlbumMembers.Columns.Add(columnAlbumName);
					listViewAlbumMembers.Columns.Add(columnCategoryName);
					listViewAlbumMembers.Columns.Add(columnFileSize);
					listViewAlbumMembers.Columns.Add(columnInsertToSystem);
					listViewAlbumMembers.Columns.Add(columnTimeStamp);
					// One 150-pixel column is added for each custom property, in the same order
					// SetListView writes their cells.
					foreach (CustomPropertyInfo customProperty in CurrentClientLogic.CustomProperties)
					{
						ColumnHeader column = new ColumnHeader();
						column.Text = customProperty.Name;
						column.Width = 150;
						listViewAlbumMembers.Columns.Add(column);
					}
				}
				// Passes the stored order, so DoSort applies it as it is, without toggling.
				DoSort(((ListViewColumnSorter)listViewAlbumMembers.ListViewItemSorter).SortColumn, (byte)((ListViewColumnSorter)listViewAlbumMembers.ListViewItemSorter).Order);
			}
			finally
			{
				listViewAlbumMembers.EndUpdate();
			}
		}

		/// <summary>
		/// Uploads a file as a new version of an existing member. The extension must match,
		/// ignoring case. A different file name needs a second confirmation.
		/// </summary>
		private void InsertVersion(ListViewItem listViewItem, string fileName)
		{
			try
			{
				AlbumMember albumMember = (AlbumMember)listViewItem.Tag;
				if (MessageBoxUtils.InfoOkCancelFormat(Resources.T034, albumMember.Name) == DialogResult.OK)
				{
					// For example, member a.jpg with file b.JPG: the extensions are equal and the
					// names differ, so the user gets a warning. Member a.jpg with b.png is
					// refused.
					if (Path.GetExtension(albumMember.Name).ToLower() != Path.GetExtension(fileName).ToLower())
					{
						MessageBoxUtils.ErrorOkFormat(Resources.T065, albumMember.Name);
						return;
					}
					else if (albumMember.Name.ToLower() != Path.GetFileName(fileName).ToLower() &&
							 MessageBoxUtils.WarningOkCancelFormat(Resources.T064, albumMember.Name) != DialogResult.OK)
					{
						return;
					}
					ProgressForm.ShowProgress(this);
					ProgressForm.Title = string.Format(Resources.T046, 1, 1);
					// The plugin container is told that inserting is starting before the upload.
					PluginContainer.InsertingStart();
					// C024 creates a new version of the existing member. The returned member
					// replaces the old one in the row and in the cache.
					albumMember = CurrentClientLogic.InsertAlbumMember(MptCommandsEnum.C024_CreateNewVersionOfAlbumMember, albumMember, fileName, null, ProgressForm);
					SetListView(albumMember, listViewItem, null);
					ReloadThumb(albumMember, listViewItem);
					UpdateLocalCache(albumMember);
					listViewAlbumMembers.Sort();
				}
			}
			finally
			{
				// Closed in finally, so any exit from the method, including the early returns
				// above, ends with StopAndClose.
				ProgressForm.StopAndClose();
			}
		}

		/// <summary>
		/// Uploads each path as a new member of the selected album, named after the file name. Each
		/// one gets a row and a cache entry. The cache is written and the list sorted once, at the
		/// end.
		/// </summary>
		private void InsertFiles(string[] files)
		{
			try
			{
				ProgressForm.ShowProgress(this);
				PluginContainer.InsertingStart();
				for (int i = 0; i < files.Length; i++)
				{
					ProgressForm.Title = string.Format(Resources.T046, i + 1, files.Length);
					AlbumMember albumMember = new AlbumMember();
					albumMember.AlbumId = SelectedAlbum.Id;
					albumMember.Name = Path.GetFileName(files[i]);
					// C023 creates a new member, while InsertVersion uses C024.
					albumMember = CurrentClientLogic.InsertAlbumMember(MptCommandsEnum.C023_CreateAlbumMember, albumMember, files[i], null, ProgressForm);
					ListViewItem lvi = listViewAlbumMembers.Items.Add(albumMember.Name);
					SetListView(albumMember, lvi, null);
					ReloadThumb(albumMember, lvi);
					if (!currentAlbumMembers.Contains(albumMember))
					{
						currentAlbumMembers.Add(albumMember.Id, albumMember);
					}
				}
				UpdateLocalCache();
				listViewAlbumMembers.Sort();
			}
			finally
			{
				// The progress form closes and the status refreshes even if an upload throws
				// partway through.
				ProgressForm.StopAndClose();
				RefreshStatus();
			}
		}

		/// <summary>
		/// DRAG AND DROP
		/// </summary>
		private void treeViewAlbums_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// Need only albumItems
			if (e.Item is TreeNode && ((TreeNode)e.Item).Tag is AlbumItem)
			{
				// Only album nodes can be dragged. They travel under the custom "FromTreeView"
				// format, with the node as the payload.
				DataObject dataObject = new DataObject("FromTreeView", e.Item);
				treeViewAlbums.DoDragDrop(dataObject, DragDropEffects.Move);
			}
		}

		/// <summary>
		/// Allows Move only for a tree node dropped on a category node, while connected and with no
		/// progress form running. Data carrying the list's marker is refused.
		/// </summary>
		private void treeViewAlbums_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
			if (!e.Data.GetDataPresent("FromListView") &&
				!ProgressForm.isInProgress && CurrentClientLogic.Connected)
			{
				TreeNode n = treeViewAlbums.GetNodeAt(treeViewAlbums.PointToClient(new Point(e.X, e.Y)));
				if (e.Data.GetDataPresent("FromTreeView") && n != null && n.Tag != null && n.Tag is CategoryItem)
				{
					e.Effect = DragDropEffects.Move;
				}
			}
			// Scrolls the tree while dragging near its edge.
			treeViewAlbums.DragScroll();
		}

		private void treeViewAlbums_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				TreeNode n = treeViewAlbums.GetNodeAt(treeViewAlbums.PointToClient(new Point(e.X, e.Y)));
				// Drops outside a node, or on a node with no Tag, do nothing.
				if (n == null || n.Tag == null) { return; }
				Activate();

				if (e.Data.GetDataPresent("FromTreeView"))
				{
					TreeNode treeNode = (TreeNode)e.Data.GetData("FromTreeView");
					AlbumItem albumItem = (AlbumItem)treeNode.Tag;
					CategoryItem categoryItem = (CategoryItem)n.Tag;
					// Dropping an album on its current category is ignored.
					if (albumItem.CategoryId == categoryItem.Id)
					{
						// Moving to the same category
						return;
					}
					if (MessageBoxUtils.InfoOkCancelFormat(Resources.T067 + "?", albumItem.Name, categoryItem.Name) == DialogResult.OK)
					{
					    try
					    {
							SimpleProgressForm.ShowProgress(this);
							SimpleProgressForm.Title = Resources.T068;
							SimpleProgressForm.ProgressInfo = string.Format(Resources.T067, albumItem.Name, categoryItem.Name);
					        // The new category id is set on the album before the update is sent.
					        // The tree is then rebuilt with the album selected.
					        albumItem.CategoryId = categoryItem.Id;
					        CurrentClientLogic.UpdateCategoryOfAlbum(albumItem);
					    }
					    finally
					    {
					        SimpleProgressForm.StopAndClose();
					    }
						ReloadDatabase(typeof(AlbumItem), albumItem.Id);
					}
				}
			}
			catch (NoticeException ne)
			{
				MessageBoxUtils.InfoOk(ExceptionUtils.AddInnerMessages(ne));
			}
			catch (Exception ex)
			{
				MessageBoxUtils.ErrorOk(ExceptionUtils.AddInnerMessages(ex));
			}
		}

		/// <summary>
		/// Starts a drag that allows no effect and marks that the files still need fetching. The
		/// real file drag begins only in DragLeave.
		/// </summary>
		private void listViewAlbumMembers_ItemDrag(object sender, ItemDragEventArgs e)
		{
			doRetreiveData = true;
			listViewAlbumMembers.DoDragDrop(e.Item, DragDropEffects.None);
		}

		/// <summary>
		/// Accepts only file drops from outside, while connected, with an album selected and no
		/// progress form running.
		/// </summary>
		private void listViewAlbumMembers_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
			if (!e.Data.GetDataPresent("FromListView") && e.Data.GetDataPresent(DataFormats.FileDrop) &&
				!ProgressForm.isInProgress && SelectedAlbum != null && CurrentClientLogic.Connected)
			{
				e.Effect = DragDropEffects.All;
			}
		}

		/// <summary>
		/// When a drag started here leaves the list, the selected files are downloaded and a Copy
		/// drag is started with them.
		/// </summary>
		private void listViewAlbumMembers_DragLeave(object sender, EventArgs e)
		{
			// Pending messages are processed before the mouse position is read.
			Application.DoEvents();
			// Still inside the list, or no pending drag: nothing happens.
			if (!doRetreiveData || listViewAlbumMembers.ClientRectangle.Contains(listViewAlbumMembers.PointToClient(Control.MousePosition)))
			{
				return;
			}
			// The flag is cleared before the download, so each drag fetches the files once.
			doRetreiveData = false;
			DataObject dataObject = new DataObject();
			CopyFromListView(dataObject);
			listViewAlbumMembers.DoDragDrop(dataObject, DragDropEffects.Copy);
		}

		/// <summary>
		/// The row under the cursor is passed on, so a single file dropped on a row becomes a new
		/// version of that member.
		/// </summary>
		private void listViewAlbumMembers_DragDrop(object sender, DragEventArgs e)
		{
			Point clientPoint = listViewAlbumMembers.PointToClient(new Point(e.X, e.Y));
			ListViewItem selectedItem = listViewAlbumMembers.GetItemAt(clientPoint.X, clientPoint.Y);
			PasteToListView(e.Data, selectedItem);
		}

		/// <summary>
		/// Downloads the selected members and puts them on the clipboard as a file list.
		/// </summary>
		private void tsListViewCopySelected_Click(object sender, EventArgs e)
		{
			if (listViewAlbumMembers.SelectedItems.Count > 0)
			{
				DataObject dataObject = new DataObject();
				CopyFromListView(dataObject);
				Clipboard.SetDataObject(dataObject);
			}
		}

		private void tsListViewPaste_Click(object sender, EventArgs e)
		{
			// Paste needs a connection and an album node. The first selected row, if any, is the
			// target for a single-file version.
			if (CurrentClientLogic.Connected && treeViewAlbums.SelectedNode != null && treeViewAlbums.SelectedNode.Tag is AlbumItem)
			{
				ListViewItem selectedListViewItem = null;
				if (listViewAlbumMembers.SelectedItems.Count > 0)
				{
					selectedListViewItem = listViewAlbumMembers.SelectedItems[0];
				}

				// The shell's drop effect is read as an int from the clipboard stream. The value 2
				// is DragDropEffects.Move, which marks a cut.
				object obj = Clipboard.GetData("Preferred DropEffect");
				int dropEffect = 0;
				if (obj != null)
				{
					dropEffect = new BinaryReader((MemoryStream)obj).ReadInt32();
				}
				IDataObject data = Clipboard.GetDataObject();
				List<string> pastedFiles = PasteToListView(data, selectedListViewItem);
				// After a successful paste of cut files, the source files are deleted. Delete
				// errors are ignored, and the clipboard is cleared.
				if (pastedFiles != null)
				{
					if (dropEffect == 2)
					{
						try
						{
							pastedFiles.ForEach(fileName => File.Delete(fileName));
						}
						catch { }
					}
					Clipboard.Clear();
				}
			}
		}

		/// <summary>
		/// Fetches each selected member's current version to a local file and writes the paths as
		/// FileDrop. It adds the "FromListView" marker so the list will not paste its own files
		/// back into itself.
		/// </summary>
		private void CopyFromListView(DataObject dataObject)
		{
			try
			{
				string[] fileNames = new string[listViewAlbumMembers.SelectedItems.Count];
				ProgressForm.ShowProgress(this);
				for (int i = 0; i < listViewAlbumMembers.SelectedItems.Count; i++)
				{
					AlbumMember albumMember = (AlbumMember)listViewAlbumMembers.SelectedItems[i].Tag;
					ProgressForm.Title = string.Format(Resources.T048, i + 1, listViewAlbumMembers.SelectedItems.Count);
					string fileName = CurrentClientLogic.RetreiveAlbumMemberFile(albumMember, albumMember.CurrentVersionNumber, ProgressForm, false);
					fileNames[i] = fileName;
				}
				ProgressForm.StopAndClose();
				dataObject.SetData(DataFormats.FileDrop, fileNames);
				dataObject.SetData("FromListView", "");
			}
			catch (NoticeException ne)
			{
				ProgressForm.StopAndClose();
				Activate();
				new CustomNoticeDialog(ExceptionUtils.AddInnerMessages(ne)).ShowDialog(this);
			}
			catch (Exception ex)
			{
				ProgressForm.StopAndClose();
				Activate();
				new CustomNoticeDialog(ExceptionUtils.AddInnerMessages(ex)).ShowDialog(this);
			}
		}

		/// <summary>
		/// Turns dropped or pasted paths into uploads. It returns the list of paths that were
		/// handled, or null when nothing was inserted.
		/// </summary>
		private List<string> PasteToListView(IDataObject data, ListViewItem selectedListViewItem)
		{
			try
			{
				string[] fileNames = null;
				try
				{
					// Data that is not a string array causes an early null return.
					fileNames = (string[])data.GetData(DataFormats.FileDrop);
				}
				catch
				{
					return null;
				}
				// Insert
				if (data.GetDataPresent("FromListView") ||
					fileNames == null || fileNames.Length == 0 || SelectedAlbum == null)
				{
					return null;
				}
				List<string> files = new List<string>();
				foreach (string fileName in fileNames)
				{
					//LOADING FROM FOLDER
					if (Directory.Exists(fileName))
					{
						// A folder adds the files directly inside it. Subfolders are not entered.
						files.AddRange(Directory.GetFiles(fileName));
					}
					else
					{
						files.Add(fileName);
					}
				}
				if (files.Count == 0) { return null; }
				Activate();
				// Exactly one file with a target row becomes a new version of that row. Anything
				// else asks once and inserts all files as new members.
				if (files.Count == 1 && selectedListViewItem != null)
				{
					InsertVersion(selectedListViewItem, files[0]);
					return files;
				}
				else if (MessageBoxUtils.InfoOkCancel(
					string.Format(Resources.T011, files.Count, SelectedAlbum.Name)) == DialogResult.OK)
				{
					InsertFiles(files.ToArray());
					return files;
				}
			}
			catch (NoticeException ne)
			{
				MessageBoxUtils.InfoOk(ExceptionUtils.AddInnerMessages(ne));
				return null;
			}
			catch (Exception ex)
			{
				MessageBoxUtils.ErrorOk(ExceptionUtils.AddInnerMessages(ex));
				return null;
			}
			return null;
		}

		private void serverActivityPanel_ClosePressed(object sender, EventArgs e)
		{
			tsServerActivityPanel.Checked = false;
		}

		/// <summary>
		/// Toggling the menu item shows or collapses the activity half of the main splitter.
		/// </summary>
		private void tsServerActivityPanel_CheckedChanged(object sender, EventArgs e)
		{
			splitContainerMain.Panel2Collapsed = !tsServerActivityPanel.Checked;
		}

		private void tsShowStatus_Click(object sender, EventArgs e)
		{
			statusStrip.Visible = tsShowStatus.Checked;
		}

		/// <summary>
		/// A header click toggles or moves the sort.
		/// </summary>
		private void listViewAlbumMembers_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			DoSort(e.Column, null);
		}

		/// <summary>
		/// With a sortOrder given, applies it as it is. Without one, clicking the sorted column
		/// flips its order, and clicking another column sorts it ascending. Either way it marks the
		/// header arrow and re-sorts.
		/// </summary>
		private void DoSort(int columnIndex, byte? sortOrder)
		{
			foreach (ListViewItem item in listViewAlbumMembers.Items)
			{
				// Item image indexes are set to -1, so rows show no sorter image.
				item.ImageIndex = -1;
			}
			// A saved column that no longer exists falls back to column 4, the insert date,
			// ascending. For example, a saved index of 8 with only 7 columns ends up as column 4.
			if (columnIndex >= listViewAlbumMembers.Columns.Count)
			{
				columnIndex = 4;
				sortOrder = 1;
			}
			// All headers are reset to the clear image, so only the sorted column shows an arrow.
			foreach (ColumnHeader column in listViewAlbumMembers.Columns)
			{
				column.TextAlign = HorizontalAlignment.Left;
				column.ImageKey = "clear.png";
			}
			ListViewColumnSorter sorter = (ListViewColumnSorter)listViewAlbumMembers.ListViewItemSorter;
			if (sortOrder.HasValue)
			{
				sorter.SortColumn = columnIndex;
				// The byte is cast to SortOrder, where 1 is Ascending and 2 is Descending.
				sorter.Order = (SortOrder)sortOrder;
				if (sorter.Order == SortOrder.Ascending)
				{
					listViewAlbumMembers.Columns[columnIndex].ImageKey = "up.png";
				}
				else
				{
					listViewAlbumMembers.Columns[columnIndex].ImageKey = "down.png";
				}
				listViewAlbumMembers.Sort();
				return;
			}

			if (columnIndex == sorter.SortColumn)
			{
				if (sorter.Order == SortOrder.Ascending)
				{
					sorter.Order = SortOrder.Descending;
					listViewAlbumMembers.Columns[columnIndex].ImageKey = "down.png";
				}
				else
				{
					sorter.Order = SortOrder.Ascending;
					listViewAlbumMembers.Columns[columnIndex].ImageKey = "up.png";
				}
			}
			else
			{
				sorter.SortColumn = columnIndex;
				sorter.Order = SortOrder.Ascending;
				listViewAlbumMembers.Columns[columnIndex].ImageKey = "up.png";
			}
			listViewAlbumMembers.Sort();
		}

		/// <summary>
		/// Picking a size switches to LargeIcon, resizes the image list from the item's int Tag,
		/// and reloads the album so the thumbnails are redrawn.
		/// </summary>
		private void tsDropDownImageListSize_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			currentview = View.LargeIcon;
			imageListAlbumMembers.ImageSize = new Size((int)e.ClickedItem.Tag, (int)e.ClickedItem.Tag);
			ReloadAlbumMembers(treeViewAlbums.SelectedNode);

			tsDetails.Checked = false;
		}

		/// <summary>
		/// Looks for help in the folder for the UI language, for example "cs" for a Czech culture.
		/// If that file is missing, it uses the default documentation.
		/// </summary>
		private void tsShowHelp_Click(object sender, EventArgs e)
		{
			string helpFile = string.Format(@"{0}\Documentation\{1}\Documentation.html", Application.StartupPath, Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
			if (!File.Exists(helpFile))
			{
				helpFile = string.Format(@"{0}\Documentation\Documentation.html", Application.StartupPath);
			}
			Process.Start(helpFile);
		}

		private void tsReportBug_Click(object sender, EventArgs e)
		{
			// Opens the default mail handler with a prefilled subject.
			Process.Start("mailto:support@vendor.example?subject=Bug:MyRepositoryClient");
		}

		private void tsDonate_Click(object sender, EventArgs e)
		{
			Process.Start("http://vendor.example/Donate.aspx");
		}

		/// <summary>
		/// A null result means there is no newer version, so the user is told so. Errors are shown
		/// together with T103.
		/// </summary>
		private void tsCheckNewVersion_Click(object sender, EventArgs e)
		{
			try
			{
				//provést aktualizaci
				if (updater.CheckForNewVersionWithGUI(GetType().Assembly.GetName().Version) == null)
				{
					MessageBoxUtils.InfoOk(Resources.T102);
				}
			}
			catch (Exception ex)
			{
				MessageBoxUtils.ErrorOk(Resources.T103 + ex.Message);
			}
		}

		/// <summary>
		/// TreeSortProp 0 means name and 1 means insert date. Clicking the active key flips
		/// TreeSortOrder between 1 and 2. Switching key starts ascending. The tree is then rebuilt.
		/// </summary>
		private void tsBtnSortByName_Click(object sender, EventArgs e)
		{
			byte sortType = 0;
			if (Settings.Default.TreeSortProp != sortType)
			{
				// ascending order sorting by default
				Settings.Default.TreeSortOrder = 1;
			}
			else
			{
				// order toggling
                Settings.Default.TreeSortOrder = Settings.Default.TreeSortOrder == 1 ? (byte)2 : (byte)1;
			}
			Settings.Default.TreeSortProp = sortType;

			ReloadDatabase();
		}

		/// <summary>
		/// The same toggling as sorting by name, but for insert date (sort key 1).
		/// </summary>
		private void tsBtnSortByInsertDate_Click(object sender, EventArgs e)
		{
			byte sortType = 1;
            if (Settings.Default.TreeSortProp != sortType)
			{
				// ascending order sorting by default
				Settings.Default.TreeSortOrder = 1;
			}
			else
			{
				// order toggling
				Settings.Default.TreeSortOrder = Settings.Default.TreeSortOrder == 1 ? (byte)2 : (byte)1;
			}
			Settings.Default.TreeSortProp = sortType;

			ReloadDatabase();
		}


		#endregion Event Handlers

		#region Methods

		/// <summary>
		/// A parameterless delegate used by Invoke to run SetOnlineStatus on the form's thread.
		/// </summary>
		delegate void SynchronizedInvokeDelegate();
		#endregion Methods
	}

}
