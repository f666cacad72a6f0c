using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Common.CBO;
using Raltanex.MyRepositoryClient.Properties;

namespace MyRepositoryClient.Controls
{
    /// <summary>
    /// Edits the custom property values of an album member: one row a property, with its name,
    /// a text box for the value and, under it, the message of a value that is not valid. With
    /// ShowCheckBoxes each row also gets a check box, and only checked rows are validated and
    /// saved.
    /// </summary>
    public class CustomPropertiesUserControl : UserControl
    {
        #region Fields

        private readonly List<PropertyRow> rows = new List<PropertyRow>();
        private AlbumMember albumMember;
        private Panel panelRows;

        #endregion

        #region Constructors

        public CustomPropertiesUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gives each row a check box that chooses whether the property is validated and saved.
        /// Takes effect at the next LoadCustomProperties.
        /// </summary>
        public bool ShowCheckBoxes { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Shows a row for each property, filled with the member's value of it.
        /// </summary>
        public void LoadCustomProperties(List<CustomPropertyInfo> customProperties, AlbumMember albumMember)
        {
            this.albumMember = albumMember;

            panelRows.SuspendLayout();
            panelRows.Controls.Clear();
            rows.Clear();

            int top = 8;
            int left = ShowCheckBoxes ? 30 : 8;
            foreach (CustomPropertyInfo info in customProperties)
            {
                PropertyRow row = new PropertyRow();
                row.Info = info;

                if (ShowCheckBoxes)
                {
                    row.Check = new CheckBox();
                    row.Check.Location = new Point(8, top + 2);
                    row.Check.Size = new Size(18, 18);
                    panelRows.Controls.Add(row.Check);
                }

                Label name = new Label();
                name.Text = info.Name;
                name.Location = new Point(left, top + 3);
                name.Size = new Size(140, 18);
                name.AutoEllipsis = true;
                panelRows.Controls.Add(name);

                row.Value = new TextBox();
                row.Value.Location = new Point(left + 145, top);
                row.Value.Width = panelRows.ClientSize.Width - left - 160;
                row.Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                object value;
                if (albumMember != null && albumMember.CustomProperties.TryGetValue(info.Id, out value) && value != null)
                {
                    row.Value.Text = value.ToString();
                }
                panelRows.Controls.Add(row.Value);

                row.Error = new Label();
                row.Error.ForeColor = Color.Red;
                row.Error.Location = new Point(left + 145, top + 24);
                row.Error.Size = new Size(row.Value.Width, 16);
                row.Error.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                panelRows.Controls.Add(row.Error);

                rows.Add(row);
                top += 46;
            }

            panelRows.ResumeLayout();
        }

        /// <summary>
        /// Checks every row that is saved: a number property must hold a number, and a value must
        /// match the property's regular expression, otherwise the row shows the property's
        /// message. An empty value is valid: saving removes it.
        /// </summary>
        public bool ValidateAll()
        {
            bool valid = true;
            foreach (PropertyRow row in rows)
            {
                string error = string.Empty;
                string text = row.Value.Text;
                if (IsSaved(row) && text.Length > 0)
                {
                    double number;
                    if (row.Info.Type == TypeCode.Double && !double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                    {
                        error = string.Format(Resources.T075, row.Info.Name);
                    }
                    else if (!string.IsNullOrEmpty(row.Info.RegularExpression) && !Regex.IsMatch(text, row.Info.RegularExpression, row.Info.RegExOptions))
                    {
                        error = string.IsNullOrEmpty(row.Info.RegExErrorMessage) ? "The value does not match " + row.Info.RegularExpression : row.Info.RegExErrorMessage;
                    }
                }
                row.Error.Text = error;
                valid &= error.Length == 0;
            }
            return valid;
        }

        /// <summary>
        /// Writes the rows into the member given to LoadCustomProperties.
        /// </summary>
        public void SaveCustomProperties()
        {
            SaveCustomProperties(albumMember);
        }

        /// <summary>
        /// Writes the saved rows into a member's CustomProperties, keyed by the property id: a
        /// number as a double, text as a string; an empty value removes the property. Call
        /// ValidateAll first.
        /// </summary>
        public void SaveCustomProperties(AlbumMember target)
        {
            foreach (PropertyRow row in rows)
            {
                if (!IsSaved(row))
                {
                    continue;
                }
                string text = row.Value.Text;
                if (text.Length == 0)
                {
                    target.CustomProperties.Remove(row.Info.Id);
                }
                else if (row.Info.Type == TypeCode.Double)
                {
                    target.CustomProperties[row.Info.Id] = double.Parse(text, NumberStyles.Float, CultureInfo.CurrentCulture);
                }
                else
                {
                    target.CustomProperties[row.Info.Id] = text;
                }
            }
        }

        private bool IsSaved(PropertyRow row)
        {
            return row.Check == null || row.Check.Checked;
        }

        private void InitializeComponent()
        {
            this.panelRows = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelRows
            // 
            this.panelRows.AutoScroll = true;
            this.panelRows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRows.Name = "panelRows";
            this.panelRows.TabIndex = 0;
            // 
            // CustomPropertiesUserControl
            // 
            this.Controls.Add(this.panelRows);
            this.Name = "CustomPropertiesUserControl";
            this.Size = new System.Drawing.Size(400, 200);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The controls of one property.
        /// </summary>
        private class PropertyRow
        {
            public CustomPropertyInfo Info;
            public CheckBox Check;
            public TextBox Value;
            public Label Error;
        }
    }
}
