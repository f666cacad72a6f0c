/*
 * Runs a dialog that adds or edits a custom property: its name, a text or number type, and an
 * optional regular expression with options and an error message. The constructor used sets the
 * mode, since edit mode is just a non-null edited property. Load fills the option list with
 * label/flag pairs and, when editing, copies the property into the controls. Save checks the
 * input, test-builds the regex, then updates or inserts through CurrentClientLogic and closes with
 * OK; Escape closes with Cancel.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepositoryClient.Properties;
using Common.CBO;
using Utils;

namespace MyRepositoryClient.Forms {
    public partial class CustomPropertyDetailForm : BaseClientForm {
        private CustomPropertyInfo _editedProp;

        public bool IsEditMode {
            get { return _editedProp != null;}
        }

        public CustomPropertyDetailForm() {
            InitializeComponent();
            btnSave.Text = Resources.T096;
        }

        /// <summary>
        /// Edit mode; the given property supplies the initial values plus the Id and TimeStamp sent
        /// back on save.
        /// </summary>
        public CustomPropertyDetailForm(CustomPropertyInfo editedProp) {
            InitializeComponent();
            _editedProp = editedProp;
            btnSave.Text = Resources.T097;
        }

        private void CustomPropertyDetailForm_Load(object sender, EventArgs e) {
            // liste des options
            chLbRegExOptions.Items.Clear();
            // Replaces the nine designer-filled string items, so every entry is a GenericDuoCBO
            // whose SecondObject the casts below rely on; a plain string item would make those
            // casts yield null.
            chLbRegExOptions.Items.Add(new GenericDuoCBO<String, RegexOptions>(RegexOptions.IgnoreCase.ToString(), RegexOptions.IgnoreCase));
            chLbRegExOptions.Items.Add(new GenericDuoCBO<String, RegexOptions>(RegexOptions.Multiline.ToString(), RegexOptions.Multiline));
            chLbRegExOptions.Items.Add(new GenericDuoCBO<String, RegexOptions>(RegexOptions.ExplicitCapture.ToString(), RegexOptions.ExplicitCapture));
            chLbRegExOptions.Items.Add(new GenericDuoCBO<String, RegexOptions>(RegexOptions.Singleline.ToString(), RegexOptions.Singleline));
            chLbRegExOptions.Items.Add(new GenericDuoCBO<String, RegexOptions>(RegexOptions.IgnorePatternWhitespace.ToString(), RegexOptions.IgnorePatternWhitespace));
            chLbRegExOptions.Items.Add(new GenericDuoCBO<String, RegexOptions>(RegexOptions.RightToLeft.ToString(), RegexOptions.RightToLeft));
            chLbRegExOptions.Items.Add(new GenericDuoCBO<String, RegexOptions>(RegexOptions.ECMAScript.ToString(), RegexOptions.ECMAScript));
            chLbRegExOptions.Items.Add(new GenericDuoCBO<String, RegexOptions>(RegexOptions.CultureInvariant.ToString(), RegexOptions.CultureInvariant));

            if (IsEditMode) {
                // The type can't change once the property exists, so both radio buttons are locked
                // after showing it.
                rdTypeNumber.Checked = (_editedProp.Type == TypeCode.Double);
                rdTypeNumber.Enabled = rdTypeText.Enabled = false;
                txbName.Text = _editedProp.Name;
                txbRegEx.Text = _editedProp.RegularExpression;
                txbRegExErrorMessage.Text = _editedProp.RegExErrorMessage;
                // options
                for (int i = 0; i < chLbRegExOptions.Items.Count; i++) {
                    RegexOptions option = (chLbRegExOptions.Items[i] as GenericDuoCBO<String, RegexOptions>).SecondObject;
                    // A flag is checked when all its bits are in the stored value: with
                    // IgnoreCase|Multiline, IgnoreCase gives itself and is checked, while
                    // Singleline gives None and stays unchecked.
                    if ((option & _editedProp.RegExOptions) == option) {
                        chLbRegExOptions.SetItemChecked(i, true);
                    }
                }
                chbRegEx.Checked = !String.IsNullOrEmpty(txbRegEx.Text);
                // Called directly because setting Checked to its current value, such as false for
                // a property without a regex, raises no CheckedChanged, which would leave the
                // regex controls' enabled state out of sync.
                chbRegEx_CheckedChanged(this, null);
            }
        }

        private void btnSave_Click(object sender, EventArgs e) {
            // Trimming is only for this check; the saved name keeps any surrounding spaces.
            if (String.IsNullOrEmpty(txbName.Text.Trim())) {
                MessageBoxUtils.WarningOk(Resources.T043);
                return;
            }
            TypeCode type = TypeCode.String;
            var options = RegexOptions.None;
            String regEx = null;
            if (rdTypeNumber.Checked) {
                type = TypeCode.Double;
            }
            // With the box unchecked or the pattern empty, the regex is saved as null and the
            // options as None, whatever items are checked.
            if (chbRegEx.Checked && !String.IsNullOrEmpty(txbRegEx.Text)) {
                regEx = txbRegEx.Text;
                try {
                    foreach (object option in chLbRegExOptions.CheckedItems) {
                        // Checked flags are OR-ed together, so IgnoreCase (1) plus Multiline (2)
                        // gives 3.
                        options |= (option as GenericDuoCBO<String, RegexOptions>).SecondObject;
                    }
                    // Built only to validate; an invalid pattern or an option combination the
                    // Regex constructor rejects throws, and its message is shown while the dialog
                    // stays open.
                    new Regex(regEx, options);
                } catch (Exception ex) {
                    MessageBoxUtils.WarningOk(Resources.T042 + " " + ex.Message);
                    return;
                }
            }
            if (IsEditMode) {
                // Id and TimeStamp come from the edited property so the update targets that
                // record.
                CurrentClientLogic.UpdateCustomProperty(new CustomPropertyInfo {
                    Id = _editedProp.Id,
                    TimeStamp = _editedProp.TimeStamp,
                    Name = txbName.Text,
                    Type = type,
                    RegularExpression = regEx,
                    RegExOptions = options,
                    RegExErrorMessage = txbRegExErrorMessage.Text,
                });
            }
            else {
                CurrentClientLogic.InsertCustomProperty(new CustomPropertyInfo {
                    Name = txbName.Text,
                    Type = type,
                    RegularExpression = regEx,
                    RegExOptions = options,
                    RegExErrorMessage = txbRegExErrorMessage.Text,
                });
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void chbRegEx_CheckedChanged(object sender, EventArgs e) {
            // One checkbox enables or disables the pattern, the options and the error message
            // together.
            txbRegExErrorMessage.Enabled
                = chLbRegExOptions.Enabled = txbRegEx.Enabled = chbRegEx.Checked;
        }

        private void CustomPropertyDetailForm_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Escape:
                    DialogResult = DialogResult.Cancel;
                    Close();
                    break;
            }
        }

    }
}
