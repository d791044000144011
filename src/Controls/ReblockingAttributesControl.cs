#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Evveto.SharedComponents.Applications.BlockModelConverter.Properties;
using Evveto.SharedComponents.Applications.BlockModelConverter.Services;

using SharedBlockModelManaged;

using SharedBlockModelWrapper;

#endregion

namespace Evveto.SharedComponents.Applications.BlockModelConverter.Controls
{
    public partial class ReblockingAttributesControl : UserControl
    {
        /// <summary>
        /// Type of the calculation method for string.
        /// </summary>
        private const string HighestFrequencyCalculationMethod = "Highest Frequency";

        /// <summary>
        /// Type of the calculation method for strings.
        /// </summary>
        private const string MultiPercentageCalculationMethod = "Fractional Category";

        /// <summary>
        /// Type of the calculation method for numeric values.
        /// </summary>
        private const string AverageCalculationMethod = "Average";

        /// <summary>
        /// Set by callers through IsInitialized; on its own it never makes the control count as
        /// initialized without a block model.
        /// </summary>
        private bool _isInitialized;

        /// <summary>
        /// The name of the attribute which is about to be used as a replacement weight.
        /// </summary>
        private string _validationNameForReplacementValue;

        /// <summary>
        /// The name of the attribute before the item was added to the replacement combo box.
        /// </summary>
        private string _validationRowNameAfterReplacement;

        /// <summary>
        /// The block model being processed
        /// </summary>
        private ModelData _blockModel;
        private List<object> _doubleTypeCalculationMethods;

        /// <summary>
        /// The string type values.
        /// </summary>
        private List<object> _stringTypeCalculationMethods;

        /// <summary>
        /// The integer type values.
        /// </summary>
        private List<object> _integerTypeCalculationMethods;

        public bool IsInitialized
        {
            // True only when a block model has been given to Initialize(ModelData) and a caller
            // has also set the flag.
            get { return _blockModel != null && _isInitialized; }
            set { _isInitialized = value; }
        }

        /// <summary>
        /// The selected color
        /// </summary>
        private readonly Color _selectedColour = Color.White;

        /// <summary>
        /// The unselected color
        /// </summary>
        private readonly Color _unselectedColour = Color.Gainsboro;

        #region Constructors

        public ReblockingAttributesControl()
        {
            // Runs first because the grid and its columns are created here, and everything below
            // touches them.
            InitializeComponent();

            InitializeCalculationValuesForTypes();

            // Ensure that the change of value in a checkbox immediately triggers the corresponding event.
            attributesDataGrid.CurrentCellDirtyStateChanged += AttributesDataGridCurrentCellDirtyStateChanged;
            attributesDataGrid.CellValueChanged +=
                AttributesDataGridCellValueChanged;
            attributesDataGrid.CellValidating += AttributesDataGridOnCellValidating;

            // Config the data values
            includeColumn.ReadOnly = false;
            // Mono lets a read-only column win over a cell's own ReadOnly, so these columns stay
            // editable and their cells are locked and unlocked one by one below.
            replacementValueColumn.ReadOnly = calculationMethodColumn.ReadOnly = weightByColumn.ReadOnly = false;
            // The include column holds CheckState values, but a click under Mono stores a bool, so
            // the checks elsewhere read both forms through GetIncludeCheckState.
            includeColumn.ValueType = typeof(CheckState);
            includeColumn.TrueValue = CheckState.Checked;
            includeColumn.FalseValue = CheckState.Unchecked;
            includeColumn.IndeterminateValue = CheckState.Indeterminate;
        }
        #endregion

        #region Public Members

        /// <summary>
        /// Initializes an empty grid.
        /// </summary>
        public void Initialize()
        {
            attributesDataGrid.Rows.Clear();
            foreach (DataGridViewRow row in attributesDataGrid.Rows)
            {
                row.Cells[includeColumn.Index].Value = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Initializes the specified blockModel.
        /// </summary>
        /// <param name="blockModel">The blockModel to use.</param>
        public void Initialize(ModelData blockModel)
        {
            if (blockModel == null)
            {
                return;
            }

            _blockModel = blockModel;

            // attempt to initialize the data
            InitializeDataGrid();

            // Default the file values
            foreach (DataGridViewRow row in attributesDataGrid.Rows)
            {
                row.Cells[includeColumn.Index].Value = CheckState.Unchecked;
                // Stored as text so that later reads take the string parsing path, the same as a
                // value the user typed; zero formats as "0" in any culture.
                row.Cells[replacementValueColumn.Index].Value = 0.0.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Initialize the default values for each of the type columns 
        /// </summary>
        private void InitializeCalculationValuesForTypes()
        {
            // Only a certain subset of calculation values are allowed for each of the type

            // calculation types for double values
            _doubleTypeCalculationMethods = new List<object>();
            // Every calculation method except MajorityOrdered is offered for floating point
            // attributes.
            foreach (
                var enumCalculationType in
                    Enum.GetValues(typeof(BmReportAttributeCalculation)).Cast<BmReportAttributeCalculation>().Where(
                        enumValue => enumValue != BmReportAttributeCalculation.CALCULATION_MAJORITY_ORDERED
                        )
                )
            {
                _doubleTypeCalculationMethods.Add(
                    BlockModelService.CalculationEnumValueToString(enumCalculationType));
            }

            // list of calculation methods for strings
            _stringTypeCalculationMethods = new List<object>
                {
                    HighestFrequencyCalculationMethod,
                    MultiPercentageCalculationMethod
                };

            // list of calculation methods for integers
            _integerTypeCalculationMethods = new List<object>();
            // Integers get the numeric methods first, then the two string methods, so an integer
            // attribute can also be treated as a category.
            _integerTypeCalculationMethods.AddRange(_doubleTypeCalculationMethods);
            _integerTypeCalculationMethods.AddRange(_stringTypeCalculationMethods);
        }

        /// <summary>
        /// Initializes the data grid.
        /// </summary>
        private void InitializeDataGrid()
        {
            // Clear out the old items
            attributesDataGrid.Rows.Clear();

            // Rows must exist before the weight-by list is built, because that list is made from
            // the row names.
            AddFloatingPointAttributesToGrid();

            // All of these attributes need to be assigned a calculation method:
            calculationMethodColumn.Items.Clear();

            // add the weight by items to the combo cell
            weightByColumn.Items.Clear();
            // The no-selection entry comes first so a row can be left unweighted; it is also the
            // value each new row starts with.
            weightByColumn.Items.Add(Resources.ComboNoSelection);

            // add all the valid rows to the weight by combo list
            foreach (var row in attributesDataGrid.Rows.Cast<DataGridViewRow>()
                .Where(row => (row.Cells[typeColumn.Index].Value as string) != "string"))
            {
                // A row's own name is in this list too; it is taken out of the drop-down only
                // while that row's cell is being edited.
                weightByColumn.Items.Add(row.Cells[nameColumn.Index].Value);
            }

            foreach (var dataRow in attributesDataGrid.Rows.Cast<DataGridViewRow>())
            {
                // Like all good citizens, clear their head
                dataRow.Selected = false;
                dataRow.Cells[includeColumn.Index].Value = CheckState.Unchecked;

                // We want to show only relevant calculation values for each type, in each cell's own
                // list; the column's list stays empty (Mono copies it into every cell of the column).
                var type = dataRow.Cells[typeColumn.Index].Value;

                var calculationMethodCell = dataRow.Cells[calculationMethodColumn.Index] as DataGridViewComboBoxCell;
                var replacementValueCell = dataRow.Cells[replacementValueColumn.Index] as DataGridViewComboBoxCell;
                var weightByCell = dataRow.Cells[weightByColumn.Index] as DataGridViewComboBoxCell;

                // The type text comes from BlockModelService.FormatValueType; rows whose type text
                // matches none of these branches keep an empty method list.
                if (type.Equals("double") || type.Equals("float"))
                {
                    // This cell is floating point. Add the calculation methods and off we go.
                    if (calculationMethodCell != null)
                    {
                        calculationMethodCell.Items.AddRange(_doubleTypeCalculationMethods.ToArray());
                        calculationMethodCell.ValueType = typeof(string);
                        // The default must be one of the items just added, or the combo cell
                        // raises a data error when it is drawn.
                        calculationMethodCell.Value = AverageCalculationMethod;
                    }
                }
                else if (type.Equals("integer"))
                {
                    if (calculationMethodCell != null)
                    {
                        // This cell is an integer. Add the calculation methods and off we go.
                        calculationMethodCell.Items.AddRange(_integerTypeCalculationMethods.ToArray());
                        calculationMethodCell.ValueType = typeof(string);
                        calculationMethodCell.Value = AverageCalculationMethod;
                    }
                }
                else if (type.Equals("string"))
                {
                    if (calculationMethodCell != null)
                    {
                        // This cell is a string. Calculation methods are extended but the replacement value can be a problem ... skip back.
                        calculationMethodCell.Items.AddRange(_stringTypeCalculationMethods.ToArray());
                        calculationMethodCell.ValueType = typeof(string);
                        calculationMethodCell.Value = HighestFrequencyCalculationMethod;

                        // text data types cannot be replaced with calculations
                        if (replacementValueCell != null)
                        {
                            replacementValueCell.ReadOnly = true;
                        }

                        // string data types do not weigh with other attributes
                        if (weightByCell != null)
                        {
                            weightByCell.ReadOnly = true;
                            weightByCell.Value = string.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Populates the blockmodel reblock with user defined attributes from the user interface.
        /// Attributes will be added to blockModel reblock using /a switch.
        /// Replacements RH.Hardness:=HBDH.Hardness:Weight:AVE;
        /// </summary>
        /// <returns></returns>
        public IList<ReblockingAttributeStorage> PopulateReblockingAttributes()
        {
            var reblockingAttributes = new List<ReblockingAttributeStorage>();

            // Loop through the rows in this data grid view, identifying only those that we are interested in.
            foreach (var row in attributesDataGrid.Rows.Cast<DataGridViewRow>())
            {
                // Unchecked rows and Fractional Category rows are skipped here; the latter are
                // returned by PopulateReblockingClassificationAttributes instead, so each checked
                // row lands in exactly one of the two lists.
                if (GetIncludeCheckState(row) != CheckState.Checked
                    || string.Equals(row.Cells[calculationMethodColumn.Index].Value.ToString(), MultiPercentageCalculationMethod, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // Get weight by column
                var weightColumn = row.Cells[weightByColumn.Index].Value as string;
                var replacementValue = row.Cells[replacementValueColumn.Index].Value;
                double replacementValueAsDouble;
                // A fresh row holds the double 0.0, while a value the user typed or Initialize
                // wrote is a string.
                if (replacementValue is double)
                {
                    replacementValueAsDouble = (double)replacementValue;
                }
                else
                {
                    replacementValueAsDouble = 0.0;
                    // Parsed with the current culture, as the user typed it and as the grid's
                    // validation reads it; text that fails to parse leaves the value at 0.
                    double.TryParse((string)replacementValue, NumberStyles.Any, CultureInfo.CurrentCulture, out replacementValueAsDouble);
                }

                // The lookup is by the weight-by text, so the no-selection entry or an empty value
                // normally finds no row and the weight value stays 0.
                var weightColumnRow = GetRowByAttributeName(weightColumn);
                double weightColumnValue = 0.0;

                if (weightColumnRow != null)
                {
                    // The weight value is the replacement value typed on the weighting attribute's
                    // own row, not on this row.
                    var weightColumnRawValue = weightColumnRow.Cells[replacementValueColumn.Index].Value;
                    if (weightColumnRawValue is double)
                    {
                        weightColumnValue = (double)weightColumnRawValue;
                    }
                    else
                    {
                        // Unlike the parse above, this throws when the text is not a number in the
                        // current culture.
                        weightColumnValue = double.Parse((string)weightColumnRawValue, CultureInfo.CurrentCulture);
                    }
                }

                // Example: attribute Cu weighted by Density whose replacement value is "2.5" gives
                // AttributeWeightColumn "Density" and AttributeWeightReplacementValue 2.5.
                var reblock = new ReblockingAttributeStorage
                {
                    Name = row.Cells[nameColumn.Index].Value as string,
                    AttributeCalculationMethod =
                        BlockModelService.CalculationEnumValueFromString(
                            row.Cells[calculationMethodColumn.Index].Value.ToString()),
                    AttributeWeightColumn = weightColumn,
                    AttributeWeightReplacementValue = weightColumnValue,
                    ReplacementValue = replacementValueAsDouble,
                    AttributeType = row.Cells[typeColumn.Index].Value as string
                };

                reblockingAttributes.Add(reblock);
            }

            return reblockingAttributes;
        }

        /// <summary>
        /// Searches a data grid row from a name
        /// </summary>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <returns>The row that contains the attribute</returns>
        private DataGridViewRow GetRowByAttributeName(string attributeName)
        {
            // Match is case-insensitive and the first row with that name wins; a row with a null
            // name throws here.
            return attributesDataGrid.Rows.Cast<DataGridViewRow>().FirstOrDefault(row => string.Equals(row.Cells[nameColumn.Index].Value.ToString(), attributeName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Populates the blockmodel reblock with user defined classification attributes from the user interface.
        /// Attributes will be added to blockModel reblock using /r switch.
        /// </summary>
        /// <returns>
        /// A collection of classification attributes.
        /// </returns>
        public IList<string> PopulateReblockingClassificationAttributes()
        {
            // The mirror of the filter in PopulateReblockingAttributes: checked rows whose method
            // is Fractional Category, compared ignoring case.
            return attributesDataGrid.Rows.Cast<DataGridViewRow>().Where(row => GetIncludeCheckState(row) == CheckState.Checked &&
                                                                                string.Equals(
                                                                                    row.Cells[calculationMethodColumn.Index].Value.ToString(),
                                                                                    MultiPercentageCalculationMethod, StringComparison.OrdinalIgnoreCase)).
                Select(row => row.Cells[nameColumn.Index].Value as string).ToList();
        }

        /// <summary>
        /// Finds a replacement value for a selected attribute name
        /// </summary>
        /// <param name="attribName">Name of the attrib.</param>
        /// <returns>Replacement value as String.</returns>
        private string FindReplacementValue(string attribName)
        {
            string attributeValue = string.Empty;

            // Only the first row with that name is read; a replacement value held as a double
            // gives null through the string cast, and no match gives an empty string.
            foreach (var value in
                from row in attributesDataGrid.Rows.Cast<DataGridViewRow>()
                where row.Cells[nameColumn.Index].Value.Equals(attribName)
                select row.Cells[replacementValueColumn.Index].Value as string)
            {
                attributeValue = value;
                break;
            }

            return attributeValue;
        }

        /// <summary>
        /// Sets the check state for traingle or checkbox controls in in the grid
        /// </summary>
        /// <param name="status">The status of the attributes in the grid.</param>
        private void SetCheckStateForGridRows(bool status)
        {
            // Leaves the current cell first: under Mono an include box that is the current cell
            // keeps its old edited state over the value set here.
            attributesDataGrid.CurrentCell = null;
            foreach (DataGridViewRow row in attributesDataGrid.Rows)
            {
                // Each assignment raises CellValueChanged, which updates the read-only state and
                // colours of that row.
                row.Cells[includeColumn.Index].Value = status ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Unchecks the grid item in an attributs grid based on name.
        /// </summary>
        /// <param name="searchName">Name of the search.</param>
        private void UncheckRowByName(string searchName)
        {
            // Only the first row with that name is changed.
            foreach (var datarow in attributesDataGrid.Rows.Cast<DataGridViewRow>().Where(row => row.Cells[nameColumn.Index].Value as string == searchName))
            {
                datarow.Cells[includeColumn.Index].Value = CheckState.Unchecked;
                datarow.Cells[replacementValueColumn.Index].ReadOnly = true;
                datarow.Cells[replacementValueColumn.Index].Style.BackColor = _unselectedColour;
                break;
            }
        }

        /// <summary>
        /// Populates the user interface with the standard attributes of a reblocking object.
        /// </summary>
        /// <param name="reblocking">The reblocking to extract the information from.</param>
        public void PopulateUserInterfaceWithStandardAttributes(BlockModelReblock reblocking)
        {
            // Map existing reblocking arguments to UI values
            if (reblocking != null)
            {
                var attributeValues = reblocking.GetAttributes();

                // Leaves any cell being edited, so that its edit is not kept over the values set here.
                attributesDataGrid.CurrentCell = null;

                // Clear out the old values
                foreach (DataGridViewRow datarow in attributesDataGrid.Rows)
                {
                    datarow.Cells[includeColumn.Index].Value = CheckState.Unchecked;
                }

                // Check every row whose name and type match an attribute of the reblocking
                for (int i = 0; i < attributeValues.Count; i++)
                {
                    foreach (DataGridViewRow datarow in attributesDataGrid.Rows)
                    {
                        // A row is matched on both name and type; Item2 to Item4 carry the method,
                        // weight-by and replacement value written below.
                        if (datarow.Cells[nameColumn.Index].Value.ToString().Equals(attributeValues[i].Item1) &&
                            datarow.Cells[typeColumn.Index].Value.ToString().Equals(attributeValues[i].Item5))
                        {
                            datarow.Cells[includeColumn.Index].Value = CheckState.Checked;
                            datarow.Cells[calculationMethodColumn.Index].Value = attributeValues[i].Item2;
                            datarow.Cells[weightByColumn.Index].Value = attributeValues[i].Item3;
                            datarow.Cells[replacementValueColumn.Index].Value = attributeValues[i].Item4;
                            datarow.Cells[typeColumn.Index].Value = attributeValues[i].Item5;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Populates the user interface with the arguments from a reblocking object using /r commands.
        /// </summary>
        /// <param name="reblocking">The reblocking object to pull data from.</param>
        public void PopulateUserInterfaceWithClassificationAttributes(BlockModelReblock reblocking)
        {
            // Map existing reblocking arguments to UI values
            if (reblocking != null)
            {
                var attributeValues = reblocking.GetClassificationAttributes();
                for (int i = 0; i < attributeValues.Count; i++)
                {
                    foreach (DataGridViewRow datarow in attributesDataGrid.Rows)
                    {
                        // Classification attributes are matched by name only and always get the
                        // Fractional Category method.
                        if (datarow.Cells[nameColumn.Index].Value.ToString().Equals(attributeValues[i]))
                        {
                            datarow.Cells[includeColumn.Index].Value = CheckState.Checked;
                            datarow.Cells[calculationMethodColumn.Index].Value = MultiPercentageCalculationMethod;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add standard attributes to grid
        /// </summary>
        public void AddFloatingPointAttributesToGrid()
        {
            // Only stored, numeric attributes are listed: float, double, byte and integer;
            // calculated attributes are left out.
            var doubleTypeModelAttributes = ((SharedBlockModelWrapper.__n3e43cb8b09251fbe89d9b86c) _blockModel.Data).GetAttributeList().Where(w => 
                ((!w.IsCalculated && (w.GetTrueValueType() == TrueValueType.TVT_FLOAT ||
                                      w.GetTrueValueType() == TrueValueType.TVT_DOUBLE ||
                                      w.GetTrueValueType() == TrueValueType.TVT_BYTE ||
                                      w.GetTrueValueType() == TrueValueType.TVT_INTEGER))));

            foreach (var attribute in doubleTypeModelAttributes)
            {
                // The values must follow the designer's column order: include, name, type, default
                // value, replacement value, method, weight-by.
                var rowIndex = attributesDataGrid.Rows.Add(new object[]
                                                               {
                                                                   false,
                                                                   attribute.Name,
                                                                   BlockModelService.FormatValueType(attribute.GetTrueValueType()),
                                                                   string.Format(CultureInfo.CurrentCulture, "{0:N}", attribute.DefaultValue.GetString()),
                                                                   0.0,
                                                                   AverageCalculationMethod,
                                                                   Resources.ComboNoSelection,
                                                               });

                // write the descrption as an attribute to the name row so that the unser knows something about the item.
                attributesDataGrid.Rows[rowIndex].Cells[nameColumn.Index].ToolTipText = attribute.Description;
                // Replaces the bool written by Rows.Add with a CheckState to match the column's
                // ValueType.
                attributesDataGrid.Rows[rowIndex].Cells[includeColumn.Index].Value = CheckState.Unchecked;
                attributesDataGrid.InvalidateCell(attributesDataGrid.Rows[rowIndex].Cells[includeColumn.Index]);
            }
        }
        #endregion

        /// <summary>
        /// Gets the state of the include column checkbox from a row.
        /// </summary>
        /// <param name="row">The row to consult.</param>
        /// <returns>The check state of the 'include' column.</returns>
        private CheckState GetIncludeCheckState(DataGridViewRow row)
        {
            // The edited value shows a click still in progress, and it may arrive as bool or as
            // CheckState, so both forms are handled.
            var value = row.Cells[includeColumn.Index].GetEditedFormattedValue(row.Index, DataGridViewDataErrorContexts.CurrentCellChange);
            return value is bool ? ((bool)value ? CheckState.Checked : CheckState.Unchecked) : (CheckState)value;
        }

        #region Event Handlers

        /// <summary>
        /// Shows data errors of the attributes grid so the user does not miss the potential data error
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewDataErrorEventArgs"/> instance containing the event data.</param>
        private void AttributesDataGridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(this, e.Exception.Message, Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }

        /// <summary>
        /// Sets the status of WeightBy combo boxes to account for index column selection.
        /// </summary>
        private void AttributesDataGridEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Are we editing the WeightBy column? If so, handle messaging so that only a 
            // column with appropriate attributes can be calculated in a Weighted calculation scheme
            if (attributesDataGrid.CurrentCell.ColumnIndex == weightByColumn.Index)
            {
                // For a combo column the editing control is a ComboBox; removing the row's own
                // name stops an attribute from being weighted by itself.
                var combo = (ComboBox)e.Control;
                if (attributesDataGrid.CurrentRow != null)
                {
                    var attributeName = attributesDataGrid.CurrentRow.Cells[nameColumn.Index].Value as string;
                    if (attributeName != null)
                    {
                        combo.Items.Remove(attributeName);
                    }
                }
            }
        }

        /// <summary>
        /// Ensures that the cell editor always commits its changes to its parent cell on the next cell value change.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        /// <remarks>
        /// Because the default behaviour of this is to wait until the cell edit is completed, not every cell value
        /// change will trigger the value changed event and so, if you need to know when the value is changed as 
        /// it happens, you called this function FIRST and then trap the event AFTER that to get it.
        /// </remarks>
        private void AttributesDataGridCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing at once makes CellValueChanged fire as soon as a checkbox or combo
            // changes, rather than only when the cell loses focus.
            if (attributesDataGrid.IsCurrentCellDirty)
            {
                attributesDataGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Deselects all the checkboxes in the grid with a button press.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void DeselectAllDataGridItemsButtonClick(object sender, EventArgs e)
        {
            SetCheckStateForGridRows(false);
        }

        /// <summary>
        /// Selects all the checkboxes in the grid with a button press.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void SelectAllDataGridItemsButtonClick(object sender, EventArgs e)
        {
            SetCheckStateForGridRows(true);
        }

        /// <summary>
        /// Attributeses the data grid cell value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        public void AttributesDataGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // sanity check the values in the event arguments
            if (e == null)
            {
                return;
            }

            // Header cells report an index of -1.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            // Handle the different scenarios
            var targetRow = attributesDataGrid.Rows[e.RowIndex];
            if (e.ColumnIndex == includeColumn.Index)
            {
                // Check all combos and decide whether we should let the editor edit anything on this row
                 ToggleCheckStateForIncludeColumn(targetRow);
            }
            else if (e.ColumnIndex == calculationMethodColumn.Index)
            {
                // Column five, enable or disable editing of Replacement Value column and display the correct values in the Weight By column
                ToggleCalculationMethodColumn(targetRow);
            }
            else if (e.ColumnIndex == weightByColumn.Index)
            {
                ToggleWeightByColumn(targetRow);
            }
        }

        /// <summary>
        /// Toggle the check state on the replacement cell and weight by cell
        /// </summary>
        /// <param name="row">The data grid view row to toggle the cells in.</param>
        private void ToggleCheckStateForIncludeColumn(DataGridViewRow row)
        {
            var chkState = GetIncludeCheckState(row);
            
            // Indeterminate is treated as included here.
            var isReadOnly = (chkState == CheckState.Unchecked);
            row.Cells[calculationMethodColumn.Index].ReadOnly = isReadOnly;

            // re-evaluate the cells
            attributesDataGrid.InvalidateCell(row.Cells[replacementValueColumn.Index]);
            attributesDataGrid.InvalidateCell(row.Cells[calculationMethodColumn.Index]);

            row.Cells[replacementValueColumn.Index].Style.BackColor = row.Cells[replacementValueColumn.Index].ReadOnly ? _unselectedColour : _selectedColour;

            if (chkState == CheckState.Unchecked)
            {
                row.Cells[calculationMethodColumn.Index].Style.BackColor = _unselectedColour;
                row.Cells[weightByColumn.Index].Style.BackColor = _unselectedColour;

                row.Cells[replacementValueColumn.Index].ReadOnly = true;
                row.Cells[calculationMethodColumn.Index].ReadOnly = true;
                row.Cells[weightByColumn.Index].ReadOnly = true;

                // clear the validation errors this row no longer needs: its own, and that of the
                // row it weights by; other rows keep theirs
                row.Cells[replacementValueColumn.Index].ErrorText = string.Empty;
                var weightRow = GetRowByName(row.Cells[weightByColumn.Index].Value as string);
                if (weightRow != null)
                {
                    weightRow.Cells[replacementValueColumn.Index].ErrorText = string.Empty;
                }
            }
            else
            {
                row.Cells[calculationMethodColumn.Index].Style.BackColor = _selectedColour;
                row.Cells[calculationMethodColumn.Index].ReadOnly = false;

                row.Cells[weightByColumn.Index].Style.BackColor = _selectedColour;
                row.Cells[weightByColumn.Index].ReadOnly = false;

                // A non-empty result names a row that weights by this attribute, so this row's
                // replacement value must stay editable to supply the weight.
                var weightedAttribute = GetAttributeWeightedBy(row.Cells[nameColumn.Index].Value as string);
                if (!string.IsNullOrEmpty(weightedAttribute))
                {
                    row.Cells[replacementValueColumn.Index].ReadOnly = false;
                    row.Cells[replacementValueColumn.Index].Style.BackColor = _selectedColour;
                }

                // The method decides again whether the replacement value and the weight-by can be
                // edited (weighting applies only to methods whose text contains "Average").
                ToggleCalculationMethodColumn(row);
            }

            attributesDataGrid.InvalidateCell(row.Cells[weightByColumn.Index]);
        }

        /// <summary>
        /// Toggle the column state on the weightByColumnindex column
        /// </summary>
        /// <param name="row">The data grid view row to toggle the weightByColumnindex column in.</param>
        private void ToggleCalculationMethodColumn(DataGridViewRow row)
        {
            var calculation = row.Cells[calculationMethodColumn.Index].Value as string;
            if (calculation != null)
            {
                // A row that serves as a weight keeps its replacement cell editable whatever its
                // own method is.
                if (string.IsNullOrEmpty(GetAttributeWeightedBy(row.Cells[nameColumn.Index].Value as string)))
                {
                    // Otherwise the replacement value can be edited only for methods whose text
                    // contains "Replace".
                    row.Cells[replacementValueColumn.Index].ReadOnly = calculation.Contains("Replace") == false;
                    row.Cells[replacementValueColumn.Index].Style.BackColor = row.Cells[replacementValueColumn.Index].ReadOnly ? _unselectedColour : _selectedColour;
                }

                // The weight-by cell is editable only for methods whose text contains "Average".
                row.Cells[weightByColumn.Index].ReadOnly = calculation.Contains(AverageCalculationMethod) == false;
                row.Cells[weightByColumn.Index].Style.BackColor = row.Cells[weightByColumn.Index].ReadOnly ? _unselectedColour : _selectedColour;
            }

            // force a re-evaluation
            attributesDataGrid.InvalidateCell(row.Cells[weightByColumn.Index]);
            attributesDataGrid.InvalidateCell(row.Cells[replacementValueColumn.Index]);
        }


        /// <summary>
        /// Toggle the check state on the calculationMethodColumn column
        /// </summary>
        /// <param name="row">The data grid view row to toggle the calculationMethodColumn column in.</param>
        private void ToggleWeightByColumn(DataGridViewRow row)
        {
            // The cast throws if the cell holds anything but a string or null, and a null value
            // throws on the Equals call below.
            var weightByText = (string)row.Cells[weightByColumn.Index].Value;
            
            // special case logic: if we're switching to another attribute then we need to see if we null out a replacement flag
            if (weightByText.Equals(Resources.ComboNoSelection) && !string.IsNullOrEmpty(_validationNameForReplacementValue))
            {
                // now re-establish the name into the combo box
                AddWeightByItemToRow(_validationNameForReplacementValue);

                _validationNameForReplacementValue = string.Empty;
                _validationRowNameAfterReplacement = string.Empty;
            }

            // find the current row in the datagrid from the name weighted 
            foreach (var workDataRow in attributesDataGrid.Rows.Cast<DataGridViewRow>())
            {
                var dataRowName = (string)workDataRow.Cells[nameColumn.Index].Value;

                // The weighting row is found with a case-sensitive match, unlike
                // GetRowByAttributeName.
                if (dataRowName.Equals(weightByText))
                {
                    double replaceValue = 0.0;
                    var repValue = workDataRow.Cells[replacementValueColumn.Index].Value as string;

                    // if we're not resetting the row, then set the pair appropprotely
                    // Select and include this row 
                    workDataRow.Cells[includeColumn.Index].Value = CheckState.Checked;
                    // Moving the current cell puts the user on the weighting row's replacement
                    // value, which must be filled in.
                    attributesDataGrid.CurrentCell = workDataRow.Cells[replacementValueColumn.Index];

                    // set the color of the cell to read/write format
                    workDataRow.Cells[replacementValueColumn.Index].Style.BackColor = _selectedColour;
                    workDataRow.Cells[replacementValueColumn.Index].ReadOnly = false;
                    workDataRow.Cells[replacementValueColumn.Index].Selected = true;

                    // This row has been referred to in the weight by, so we need to remove it from the combo box
                    RemoveWeightByItemFromRow(workDataRow, dataRowName);

                    // mark this value so that if the user changes it, we can restore it on a subsequent switch
                    _validationNameForReplacementValue = dataRowName;
                    // Both names are kept so the removed item can be put back later by
                    // AddWeightByItemToRow.
                    _validationRowNameAfterReplacement = row.Cells[nameColumn.Index].Value as string;

                    if (!string.IsNullOrEmpty(repValue))
                    {
                        // Parsed with the current culture, as the validation below reads it; text
                        // that is not a number leaves 0, which is refused below.
                        double.TryParse(repValue, NumberStyles.Any, CultureInfo.CurrentCulture, out replaceValue);
                    }

                    // check to see if the value of the weighting is some acceptable
                    if (replaceValue <= 0.0)
                    {
                        workDataRow.Cells[replacementValueColumn.Index].ErrorText = Resources.MsgValidationError_ReplacementValueGreaterThanZero;
                        attributesDataGrid.RefreshEdit();
                        break;
                    }

                    // Any earlier error on the weighting row is cleared once its value is above
                    // zero.
                    workDataRow.Cells[replacementValueColumn.Index].ErrorText = string.Empty;
                }
            }
        }

        /// <summary>
        /// Removes the weight by item from a row
        /// </summary>
        /// <param name="row">The row to remove the item from in.</param>
        /// <param name="weightByItem">The weight by item whose user is removed.</param>
        private void RemoveWeightByItemFromRow(DataGridViewRow row, string weightByItem)
        {
            // Finds the first row that weights by this attribute; that row's name is removed from
            // this attribute's own weight-by list, so the two cannot weight each other.
            var weightedAttribute = GetAttributeWeightedBy(weightByItem);
            var cell = row.Cells[weightByColumn.Index] as DataGridViewComboBoxCell;

            if (cell != null)
            {
                if (cell.Items.Contains(weightedAttribute))
                {
                    cell.Items.Remove(weightedAttribute);
                }
            }
        }

        /// <summary>
        /// Adds the weight by item to a row
        /// </summary>
        /// <param name="weightByItem">The weight by item to add to all the other combo boxes.</param>
        private void AddWeightByItemToRow(string weightByItem)
        {
            // find the source of the data using the attrib name we recorded, 
            // find it in the rows, and get its weightBy column so we can add it back
            // to the combo box
            var row = GetRowByName(weightByItem);
            if (row != null)
            {
                var cell = row.Cells[weightByColumn.Index] as DataGridViewComboBoxCell;
                if (cell != null)
                {
                    // Puts back the name of the row that last chose a weight, the same name
                    // RemoveWeightByItemFromRow took out.
                    cell.Items.Add(_validationRowNameAfterReplacement);
                }
            }
        }

        /// <summary>
        /// Gets the row by name.
        /// </summary>
        /// <param name="searchName">Name of the search.</param>
        /// <returns>The grid view row containing the name searched.</returns>
        private DataGridViewRow GetRowByName(string searchName)
        {
            return attributesDataGrid.Rows.Cast<DataGridViewRow>().FirstOrDefault(
                row => (row.Cells[nameColumn.Index].Value as string) == searchName);
        }

        /// <summary>
        /// Finds the attribute that is weighted by the given one, whose replacement value is then in
        /// use as the weight.
        /// </summary>
        /// <param name="searchName">Name of the weight attribute.</param>
        /// <returns>The name of the first attribute weighted by it, or an empty string</returns>
        private string GetAttributeWeightedBy(string searchName)
        {
            string weightedAttribute = string.Empty;

            foreach (var datarow in attributesDataGrid.Rows.Cast<DataGridViewRow>().Where(row => (row.Cells[weightByColumn.Index].Value as string) == searchName))
            {
                weightedAttribute = datarow.Cells[nameColumn.Index].Value as string;
                break;
            }

            return weightedAttribute;
        }

        #region Cell Validation Routines

        /// <summary>
        /// Cell validation handler. Ensures that the replacement value of an attribute
        /// used as a weight is greater than zero. 
        /// Cell validation occurs when a control loses focus
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellValidatingEventArgs"/> instance containing the event data.</param>
        private void AttributesDataGridOnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // sanity check the values in the event arguments
            if (e == null)
            {
                return;
            }

            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            // Handle the different scenarios
            var targetRow = attributesDataGrid.Rows[e.RowIndex];
            // Validates only the replacement value of the included row recorded as the current
            // weight.
            if (e.ColumnIndex == replacementValueColumn.Index &&
                GetIncludeCheckState(targetRow) != CheckState.Unchecked &&
                _validationNameForReplacementValue == targetRow.Cells[nameColumn.Index].Value as string)
            {

                // validation only applies to a row that is checked and not specfically specified.
                // The text being validated may not be committed to the cell yet (under Mono it never
                // is before validation), so the edited text is read.
                var replaceValue = e.FormattedValue as string;
                if (!string.IsNullOrEmpty(replaceValue))
                {
                    // Parsed with the current culture and any number style; text that is not a
                    // number is refused as a value not above zero.
                    double newValue;
                    var isNumber = double.TryParse(replaceValue, NumberStyles.Any, CultureInfo.CurrentCulture, out newValue);
                    // Example: "0", "-1" or "abc" sets the greater-than-zero error, and "1.5" clears it.
                    targetRow.Cells[replacementValueColumn.Index].ErrorText = !isNumber || newValue <= 0.0 ? Resources.MsgValidationError_ReplacementValueGreaterThanZero : string.Empty;
                }
            }
        }

        #endregion

        /// <summary>
        /// Formats all messages from the error provider. The cell will respond with a number o formatted messages.
        /// Those aggregated messages can then be used to dump to the output scren of something 
        /// </summary>
        /// <returns>A string full of text errors</returns>
        public string FormatAllMessagesFromErrorProvider()
        {
            var sb = new StringBuilder();

            for (int i = 0; i < attributesDataGrid.Rows.Count; i++)
            {
                var row = attributesDataGrid.Rows[i];
                var messages = row.Cells[replacementValueColumn.Index].ErrorText;

                if (!string.IsNullOrEmpty(messages))
                {
                    var attributeName = row.Cells[nameColumn.Index].Value as string;
                    // The row number is zero-based, for example "Attribute Cu, row 0 - " followed
                    // by the error text.
                    sb.Append(string.Format(CultureInfo.CurrentCulture, "Attribute {0}, row {1} - {2}{3}", attributeName, i, messages, Environment.NewLine));
                }
            }

            return sb.ToString();
        }
    }
    #endregion
}
