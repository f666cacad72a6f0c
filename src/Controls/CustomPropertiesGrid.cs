using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common.CBO;

namespace MyRepositoryClient.Controls
{
    /// <summary>
    /// The list of the repository's custom properties: one row a property, with its name, type,
    /// pattern and error message.
    /// </summary>
    public class CustomPropertiesGrid : DataGridView
    {
        #region Constructors

        public CustomPropertiesGrid(IContainer container)
        {
            container.Add(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The properties last loaded, in row order.
        /// </summary>
        public List<CustomPropertyInfo> CustomProperties { get; set; }

        /// <summary>
        /// The property of the current row, or null when no row is current.
        /// </summary>
        public CustomPropertyInfo CurrentPropInfo
        {
            get
            {
                return CurrentRow == null ? null : (CustomPropertyInfo)CurrentRow.Tag;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a row for each property; the caller clears the rows first.
        /// </summary>
        public void LoadCustomProperties(List<CustomPropertyInfo> customProperties)
        {
            CustomProperties = customProperties;
            foreach (CustomPropertyInfo property in customProperties)
            {
                int index = Rows.Add(property.Name, property.Type == TypeCode.Double ? "Number" : "Text", property.RegularExpression, property.RegExErrorMessage);
                Rows[index].Tag = property;
            }
        }

        /// <summary>
        /// Makes the row at index current; past the end (after a removal) the last row.
        /// </summary>
        public void SelectRow(int index)
        {
            if (Rows.Count == 0)
            {
                return;
            }
            CurrentCell = Rows[Math.Min(index, Rows.Count - 1)].Cells[0];
        }

        /// <summary>
        /// Makes the last row current, for example the property just created.
        /// </summary>
        public void SelectLastRow()
        {
            SelectRow(Rows.Count - 1);
        }

        #endregion
    }
}
