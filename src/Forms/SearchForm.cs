using System;
using System.Windows.Forms;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepository.Utils.Exceptions;
using Raltanex.MyRepositoryData;

namespace MyRepositoryClient.Forms
{
    /// <summary>
    /// Asks for a search: a full-text phrase or, when the phrase is empty, conditions on the
    /// integrated and custom properties. The main window keeps one instance and shows it again
    /// for each search.
    /// </summary>
    public partial class SearchForm : BaseClientForm
    {
        #region Fields

        /// <summary>
        /// The full-text phrase, or null when the search is by conditions.
        /// </summary>
        public string phrase;

        #endregion

        #region Constructors

        public SearchForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The conditions, or null when the search is by phrase.
        /// </summary>
        public AlbumMemberSearcher Searcher { get; private set; }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The full-text index is on the server, so the phrase is offered only when connected.
        /// </summary>
        private void SearchForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                txbPhrase.Enabled = CurrentClientLogic.Connected;
            }
        }

        private void btnAddCondition_Click(object sender, EventArgs e)
        {
            searchConditionUserControl.AddConditionsRow();
        }

        /// <summary>
        /// Keeps the dialog open with the notice when a condition's value is not valid.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txbPhrase.Enabled && txbPhrase.Text.Trim().Length > 0)
            {
                phrase = txbPhrase.Text.Trim();
                Searcher = null;
            }
            else
            {
                AlbumMemberSearcher searcher = new AlbumMemberSearcher();
                try
                {
                    searchConditionUserControl.SetAlbumMemberSearcher(searcher);
                }
                catch (NoticeException ne)
                {
                    MessageBoxUtils.InfoOk(ne.Message);
                    return;
                }
                phrase = null;
                Searcher = searcher;
            }
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
