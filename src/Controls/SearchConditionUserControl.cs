/*
 * Builds and manages a scrolling list of search condition rows, each made of a remove link, a
 * property combo, an operator combo and a value control, and turns them into criteria on an
 * AlbumMemberSearcher. AddConditionsRow creates a row, records it in conditionsControl and tags
 * the link and the property combo with it so the event handlers can find their row; LocateControls
 * then lays out every row from that list. When the property changes, the value control is rebuilt
 * to match the property's TypeCode and the operator list is trimmed. SetAlbumMemberSearcher reads
 * each row's value by the same TypeCode, adds a criterion for each non-empty one and then removes
 * the empty rows, keeping at least one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Enums;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepository.Utils.Exceptions;
using MyRepositoryClient.Forms;
using Raltanex.MyRepositoryClient.Properties;
using Raltanex.MyRepositoryData;
using Raltanex.MyRepositoryData.Entities;
using Utils;
using Raltanex.MyRepositoryClient;
using Common.CBO;



namespace MyRepositoryClient.Controls
{
    /// <summary>
    /// Permet de définir les recherches pour les albums
    /// </summary>
    public partial class SearchConditionUserControl : UserControl
    {

        /// <summary>
        /// Rows in display order; LocateControls stacks them in this order, so list order is screen
        /// order.
        /// </summary>
        private List<ConditioRow> conditionsControl = new List<ConditioRow>();
        /// <summary>
        /// Top-left corner of the first row before scrolling; later rows sit 30 px below the one
        /// above.
        /// </summary>
        private Point startLocation = new Point(7, 35);
        

        public SearchConditionUserControl()
        {
            InitializeComponent();
        }

       /// <summary>
        /// Retourne le libellé de la propriété sélectionnée dans le (cbProperty)
       /// </summary>
       /// <param name="cbProperty">Le combobox</param>
       /// <returns>Le libellé de la propriété sélectionnée</returns>
        public string SelectedPropCaption(ComboBox cbProperty)
        {
            // Items are built in AddConditionsRow with the display caption as FirstObject; throws
            // if nothing is selected.
            return ((GenericDuoCBO<string, object>)cbProperty.SelectedItem).FirstObject;
        }

        /// <summary>
        /// Retourne la propriété sélectionnée dans le (cbProperty)
        /// </summary>
        /// <param name="cbProperty">Le combobox</param>
        /// <returns>La propriété sélectionnée</returns>
        public Object SelectedProp(ComboBox cbProperty)
        {
            // SecondObject is either a CustomPropertyInfo (custom property) or a boxed
            // IntegratedPropertyEnum value.
            return ((GenericDuoCBO<string, object>)cbProperty.SelectedItem).SecondObject;
        }


        /// <summary>
        /// Retourne le type de la propriété sélectionnée dans le (cbProperty)
        /// </summary>
        /// <param name="cbProperty">Le combobox</param>
        /// <returns>Le type de la propriété sélectionnée</returns>
        public TypeCode SelectedPropType(ComboBox cbProperty)
        {
            // Custom properties carry their own TypeCode; anything else is taken to be an
            // integrated enum value whose type comes from IntegratedPropertyHelper.
            if (SelectedProp(cbProperty) is CustomPropertyInfo)
            {
                return ((CustomPropertyInfo)SelectedProp(cbProperty)).Type;
            }
            else
            {
                return IntegratedPropertyHelper.GetType((IntegratedPropertyEnum)SelectedProp(cbProperty));
            }
        }





        #region Evènements
        #region SearchConditionUserControl

        /// <summary>
        /// Adds a first row only when none exist, so a second Load does not add a duplicate empty
        /// row.
        /// </summary>
        private void SearchConditionUserControl_Load(object sender, EventArgs e)
        {
            try
            {
                if (conditionsControl.Count == 0)
                {
                    this.AddConditionsRow();
                }
            }
            catch
            { 
            }
        }

        #endregion


        #region Gestion des boutons d'ajout et de suppression de conditions

        /// <summary>
        /// Ajoute les contrôles nécessaires à l'écriture d'une condition de recherche
        /// </summary>
        public void AddConditionsRow()
        {
            //Controle contenant le bouton de suppression
            LinkLabel lRemove = new LinkLabel();
            // Link text comes from the resource T085.
            lRemove.Text = Raltanex.MyRepositoryClient.Properties.Resources.T085;
            lRemove.Click += new EventHandler(this.btnMinus_Click);

            //Contrôle pour le type de propriété
            ComboBox cbProperty = new ComboBox();
            cbProperty.DropDownStyle = ComboBoxStyle.DropDownList;
            // Widths fit the column offsets used by LocateControls: 80 + 333 = 413 stays left of
            // the operator column at 425, and 425 + 190 = 615 stays left of the value column at
            // 660.
            cbProperty.Size = new Size(333, 25);

            // The enum pairs are swapped here so the description becomes FirstObject (the caption)
            // and the enum value becomes SecondObject (the property).
            List<GenericDuoCBO<string, object>> cboData = (from ip in Raltanex.MyRepository.Utils.EnumDescriptor.EnumAsCollection<IntegratedPropertyEnum>()
                                            select new GenericDuoCBO<string, object>(ip.SecondObject, ip.FirstObject)).ToList();


            IEnumerable<GenericDuoCBO<string, object>> customSearch  = from cp in BaseClientForm.CurrentClientLogic.CustomProperties
                                                                       select new GenericDuoCBO<string, object>(cp.Name, cp);

            // Integrated properties come first in the list, custom properties after them.
            cboData.AddRange(customSearch.ToList());
            
            cbProperty.DataSource = cboData;
            // No ValueMember is set, so the whole pair is read back through SelectedItem rather
            // than SelectedValue.
            cbProperty.DisplayMember = "FirstObject";
            
            //Contrôle pour les opérateurs
            ComboBox cbOperator = new ComboBox();
            cbOperator.DropDownStyle = ComboBoxStyle.DropDownList;
            cbOperator.Size = new Size(190, 25);
            // The full operator list; the selection handler replaces it with a list trimmed to the
            // property type.
            cbOperator.DataSource = Raltanex.MyRepository.Utils.EnumDescriptor.EnumAsCollection<SearchOperatorEnum>();
            cbOperator.ValueMember = "FirstObject";
            cbOperator.DisplayMember = "SecondObject";

            //Controle pour les valeurs
            TextBox tbValue = new TextBox();
            // Placeholder only: the handler call at the end of this method removes and disposes it
            // and puts a control fitting the selected property in its place.
            tbValue.Size = new Size(200, 22);

            //Création d'une nouvelle ligne pour la ligne de condition.
            conditionsControl.Add(new ConditioRow { PropCombo = cbProperty, OperatorCombo = cbOperator, ValueControl = tbValue,RemoveButton = lRemove });
            //On positionne la condition sur la dernière ligne.
            LocateControls();

            //Initialisation des tags de contrôle pour la gestion des évènements.
            lRemove.Tag = conditionsControl.Last();
            // The selection handler finds its row through this Tag, so it must be set before the
            // handler is called below; the remove link's Tag serves btnMinus_Click the same way.
            cbProperty.Tag = conditionsControl.Last();

            
            // The row is recorded and positioned before its controls are added, so they appear
            // already in place.
            this.Controls.AddRange(new Control[]{
                cbProperty,
                cbOperator,
                tbValue,
                lRemove
            });

            // Scrolls so the new row is visible when the rows overflow the control.
            this.ScrollControlIntoView(tbValue);

            // Subscribed only now: adding the combo binds its list and selects the first item,
            // and a handler run then would leave tbValue on screen over the row's value control.
            cbProperty.SelectedIndexChanged += new System.EventHandler(this.cbProperty_SelectedIndexChanged);

            // Called directly, with null event args, to build the value control and operator list
            // for the first property, which is selected already.
            cbProperty_SelectedIndexChanged(cbProperty, null);

        }

        /// <summary>
        /// Supprime la ligne de condition
        /// </summary>
        /// <param name="condition"></param>
        private void RemoveConditionRow(ConditioRow condition)
        {
            // Unknown rows are ignored, and the last remaining row is never removed, so there is
            // always one row to type in.
            if (!conditionsControl.Contains(condition) || (conditionsControl.Count == 1 ))
            {
                return;
            }

            // Removed from the list first so that LocateControls, run by the callers afterwards,
            // closes the gap left by this row.
            conditionsControl.Remove(condition);

            

            this.Controls.Remove(condition.OperatorCombo);
            this.Controls.Remove(condition.PropCombo);
            this.Controls.Remove(condition.ValueControl);
            this.Controls.Remove(condition.RemoveButton);
            // The remove link is not disposed: it may be the sender of the click being handled.
            condition.OperatorCombo.Dispose();
            condition.PropCombo.Dispose();
            condition.ValueControl.Dispose();
        }

        private void btnMinus_Click(object sender, EventArgs e)
        {
            // The Tag was set to the row in AddConditionsRow.
            ConditioRow condition = (ConditioRow)((Control)sender).Tag;
            this.RemoveConditionRow(condition);
            // Repositions the remaining rows; RemoveConditionRow itself does no layout.
            this.LocateControls();
        }


        #endregion 

        /// <summary>
        /// Positionne les différents contrôles sur le panel 
        /// </summary>
        private void LocateControls()
        {

            // Point is a struct, so moving pLocation leaves startLocation untouched. Column
            // offsets are 0, 80, 425 and 660. The remove link sits 2 px lower to line up with the
            // combos. Locations are relative to the scrolled view, hence the scroll offset.
            Point pLocation = startLocation;
            pLocation.Offset(AutoScrollPosition);
    
            
            foreach (ConditioRow row in conditionsControl)
            {
                row.RemoveButton.Location = new Point(pLocation.X, pLocation.Y+2);
                row.PropCombo.Location = new Point(pLocation.X + 80, pLocation.Y);
                row.OperatorCombo.Location = new Point(pLocation.X + 425, pLocation.Y);
                row.ValueControl.Location = new Point(pLocation.X + 660, pLocation.Y);
              
                // Rows are 30 px apart: with no scrolling the third row sits at y = 35 + 2 × 30 =
                // 95.
                pLocation.Y += 30;
            }

        }

        #region Gestion des conditions de recherches

        /// <summary>
        /// Met a jour une instance de AlbumMemberSearcher en fonction des conditions de recherche saisie.
        /// </summary>
        /// <param name="searcher">La classe pour laquelle on va initialiser les paramètres</param>
        public void SetAlbumMemberSearcher(AlbumMemberSearcher searcher)
        {
            Object condition = null;

            // Cleared first so repeated calls do not pile up criteria from earlier searches.
            searcher.searchCriteria.Clear();

            // Empty rows are gathered and removed after the loop, because removing from
            // conditionsControl inside its foreach would make the enumerator throw.
            List<ConditioRow> rowsToRemove = new List<ConditioRow>();

            foreach (ConditioRow row in conditionsControl)
            {
                // Reset for every row so a value from the previous row cannot carry over.
                condition = null;

                // The casts below rely on the value control that cbProperty_SelectedIndexChanged
                // built for the same TypeCode, such as a CheckBox for Boolean or a DateTimePicker
                // for DateTime.
                switch (SelectedPropType(row.PropCombo))
                {
                    case System.TypeCode.Boolean:
                        // An unchecked box gives false, whose text "False" is not empty, so
                        // Boolean rows are always kept.
                        condition = ((CheckBox)row.ValueControl).Checked;
                        break;
                    case System.TypeCode.Double:
                        try
                        {
                            // Empty text leaves condition null, so the row is dropped below
                            // instead of failing to parse.
                            if (!String.IsNullOrEmpty(row.ValueControl.Text))
                            {
                                // Parsed with the current culture, so the decimal separator the
                                // user types must match it, for example "1,5" under a
                                // comma-decimal culture.
                                condition = Double.Parse(row.ValueControl.Text, NumberStyles.Float);
                            }
                        }
                        catch (Exception)
                        {
                            // Any parse failure is reported to the user through a NoticeException
                            // built from the resource T075 instead of the raw format error.
                            throw new NoticeException(String.Format(Resources.T075, row.PropCombo.SelectedValue));
                        }
                         break;
                    case System.TypeCode.String:
                        // Empty text is kept here and then dropped by the emptiness test below.
                        condition = row.ValueControl.Text;
                        break;
                    case System.TypeCode.DateTime:
                        condition = ((DateTimePicker)row.ValueControl).Value;
                        break;

                    case System.TypeCode.UInt16:
                        if (row.ValueControl is ComboBox)
                        {
                            // SelectedValue is the chosen item's Id, since the handler binds the
                            // list with ValueMember "Id".
                            condition = (UInt16)((ComboBox)row.ValueControl).SelectedValue;
                        }
                        else
                        {
                            condition = (UInt16)((NumericUpDown)row.ValueControl).Value;
                        }
                        break;
                    case System.TypeCode.UInt32:
                        if (row.ValueControl is ComboBox)
                        {
                            condition = (UInt32)((ComboBox)row.ValueControl).SelectedValue;
                        }
                        else
                        {
                            // The NumericUpDown is limited to 0..UInt32.MaxValue with no decimals,
                            // so the decimal-to-UInt32 conversion stays in range.
                            condition = (UInt32)((NumericUpDown)row.ValueControl).Value;
                        }
                        break;
                    case System.TypeCode.Int16:
                        condition = (Int16)((NumericUpDown)row.ValueControl).Value;
                        break;
                    case System.TypeCode.Int32:
                        break;
                    case System.TypeCode.Decimal:
                        break;
                    case System.TypeCode.Empty:
                        break;
                    default:
                        break;
                }

                // A row counts as empty when no value was read or its text is empty; such rows add
                // no criterion and are removed after the loop.
                if (condition == null || String.IsNullOrEmpty(condition.ToString()))
                {
                    rowsToRemove.Add(row);
                    continue; //Si la chaine est vide on ne tient pas compte de ce critère.
                }

                //On ajoute la condition.
                searcher.AddCriterium(SelectedPropCaption(row.PropCombo), SelectedProp(row.PropCombo), condition, (SearchOperatorEnum)row.OperatorCombo.SelectedValue);
            }

            // Removal goes in list order and stops at the last row: with three empty rows the
            // first two are removed and the third stays.
            foreach (ConditioRow rowToRemove in rowsToRemove)
            {
                this.RemoveConditionRow(rowToRemove);
            }

            rowsToRemove.Clear();
            rowsToRemove = null; //GC

            // Closes the gaps left by the removed rows.
            this.LocateControls(); 
        }

        #endregion

        
        #region Gestion des changements de type de contrôle suivant la propriété choisie

        private void cbProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
             // The Tag was set before this handler was first called in AddConditionsRow.
             ConditioRow row = (ConditioRow)((Control)sender).Tag;

             GenericDuoCBO<string, object> selectedProperty = (GenericDuoCBO<string, object>)row.PropCombo.SelectedItem;
 
             List<GenericDuoCBO<int, string>> searchOperators = Raltanex.MyRepository.Utils.EnumDescriptor.EnumAsCollection<SearchOperatorEnum>();

             // The previous value control is detached and disposed, so any value typed into it is
             // lost when the property changes.
             this.Controls.Remove(row.ValueControl);
             row.ValueControl.Dispose();

             // The TypeCode picks both the new value control and how many operators stay, counted
             // from the start of the enum collection.
             switch (SelectedPropType(row.PropCombo))
            {
                case System.TypeCode.Boolean:
                    // Boolean rows keep only the first operator.
                    CheckBox chkBool = new CheckBox();
                    row.ValueControl = chkBool;
                    searchOperators.RemoveRange(1, searchOperators.Count - 1);
                    break;
                case System.TypeCode.DateTime:

                    DateTimePicker dtpDateTime = new DateTimePicker();
                    dtpDateTime.Size = new Size(200, 22);
                    dtpDateTime.Format = DateTimePickerFormat.Custom;
                   
                    // Shows the date in the current culture's short pattern followed by hours and
                    // minutes, e.g. "dd/MM/yyyy ; H:mm".
                    dtpDateTime.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " ; H:mm";

                 
                    
                    row.ValueControl = dtpDateTime;
                    // Keeps the first six operators; RemoveRange needs the collection to hold at
                    // least six.
                    searchOperators.RemoveRange(6, searchOperators.Count - 6);
                    break;
                case System.TypeCode.UInt16:

                    //Chargement de la liste des utilisateurs (cas propriété utilisateur)
                    BaseClientForm.CurrentClientLogic.ReloadUsers();
                    List<UserItem> users = new List<UserItem>();
                    for (int i = 0; i < BaseClientForm.CurrentClientLogic.Users.Count; i++)
                    {
                        users.Add((UserItem)BaseClientForm.CurrentClientLogic.Users[i]);
                    }

                    ComboBox cboUsers = new ComboBox();
                    cboUsers.DropDownStyle = ComboBoxStyle.DropDownList;
                    cboUsers.Size = new Size(202, 24);
                    cboUsers.DataSource = users;
                    // Id becomes SelectedValue, which SetAlbumMemberSearcher unboxes as UInt16.
                    cboUsers.ValueMember = "Id";
                    cboUsers.DisplayMember = "FullName";

                    row.ValueControl = cboUsers;
                    // Keeps only the first two operators for a pick-from-list value.
                    searchOperators.RemoveRange(2, searchOperators.Count - 2);
                    break;

                case System.TypeCode.UInt32:


                    if ((selectedProperty.SecondObject is Int32) && (IntegratedPropertyEnum)selectedProperty.SecondObject == IntegratedPropertyEnum.Category)
                    {
                        //Chargement de la liste des catégories (cas propriété catégorie)
                        BaseClientForm.CurrentClientLogic.ReloadCustomProperties();
                        List<CategoryItem> categories = new List<CategoryItem>();
                        for (int i = 0; i < BaseClientForm.CurrentClientLogic.Categories.Count; i++)
                        {
                            categories.Add((CategoryItem)BaseClientForm.CurrentClientLogic.Categories[i]);
                        }

                        ComboBox cboCategories = new ComboBox();
                        cboCategories.DropDownStyle = ComboBoxStyle.DropDownList;
                        cboCategories.Size = new Size(202, 24);
                        cboCategories.DataSource = categories;
                        cboCategories.ValueMember = "Id";
                        cboCategories.DisplayMember = "Name";

                        row.ValueControl = cboCategories;
                        searchOperators.RemoveRange(2, searchOperators.Count - 2);
                    }
                    else
                    {
                        NumericUpDown numUInts = new NumericUpDown();
                        numUInts.Size = new Size(145, 22);
                        // Range 0 to 4294967295 with DecimalPlaces 0, so only whole values within
                        // UInt32 can be entered.
                        numUInts.Maximum = new Decimal(UInt32.MaxValue);
                        numUInts.Minimum = new Decimal(UInt32.MinValue);
                        numUInts.DecimalPlaces = 0;
                        row.ValueControl = numUInts;
                        searchOperators.RemoveRange(6, searchOperators.Count - 6);
                    
                    }
                    
                    break;
                case System.TypeCode.Int16:
                    NumericUpDown numInt16 = new NumericUpDown();
                    numInt16.Size = new Size(145, 22);
                    // Range -32768 to 32767, matching the Int16 cast in SetAlbumMemberSearcher.
                    numInt16.Maximum = new Decimal(Int16.MaxValue);
                    numInt16.Minimum = new Decimal(Int16.MinValue);
                    numInt16.DecimalPlaces = 0;
                    row.ValueControl = numInt16;
                    searchOperators.RemoveRange(6, searchOperators.Count - 6);

                    break;
                default:
                    // Every other type gets a plain text box and keeps the full operator list.
                    TextBox tbValue = new TextBox();
                    tbValue.Size = new Size(200, 22);
                    row.ValueControl = tbValue;
                    
                    break;
            }


            // Added to the form before LocateControls so the new control lands in the row's value
            // column at offset 660.
            this.Controls.Add(row.ValueControl);
            this.LocateControls();


            // Binding the trimmed list replaces the operator choices offered for this row.
            row.OperatorCombo.DataSource = searchOperators;
            row.OperatorCombo.ValueMember = "FirstObject";
            row.OperatorCombo.DisplayMember = "SecondObject";

        }




        #endregion

        #endregion

    }

    /// <summary>
    /// Groups the four controls of one condition row; an instance is the Tag of both its remove
    /// link and its property combo, and ValueControl is replaced whenever the property changes.
    /// </summary>
    public class ConditioRow
    {
        public ComboBox PropCombo { get; set; }
        public ComboBox OperatorCombo { get; set; }
        public Control ValueControl { get; set; }
        public LinkLabel RemoveButton { get; set; }

    }

}
