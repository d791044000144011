/*
 * Shows a source block model's corners, block size and block counts read-only, and lets the user
 * edit a target lower corner, upper corner and block size per axis, from which the target block
 * count is derived. Initialize(ModelData) must run with a model before any target box is
 * validated: it fills the source boxes, seeds the target boxes with copies of them and creates the
 * per-axis flag arrays. Leaving a target box checks it against the source range, for a whole block
 * count and for unequal bounds. Each result is stored both as an ErrorProvider message and in a
 * flag array, and HasErrorMessages reads those messages back.
 */
using System;

namespace Evveto.SharedComponents.Applications.BlockModelConverter.Controls
{
    using Evveto.SharedComponents.Applications.BlockModelConverter.Services;
    using Evveto.SharedComponents.Libraries.GeometryLibrary;
    using SharedBlockModelWrapper;
    using System.Windows.Forms;
    using System.Globalization;

    /// <summary>
    /// Source and destination block model reblocking properties that should be applied while reblocking.
    /// </summary>
    public class ReblockingPropertiesControl : UserControl
    {
        #region Fields

        /// <summary>
        /// How far a block count may lie from a whole number and still count as that number, so
        /// that binary rounding of fractional extents, as in 1040.1 - 1000.1, leaves no part block.
        /// </summary>
        private const double BlockCountTolerance = 1e-7;

        /// <summary>
        /// This handles the BlockModel
        /// </summary>
        private ModelData _blockModel;

        /// <summary>
        /// HasErrorMessages scans this table's controls, so any editable text box placed in it
        /// takes part in that check; the read-only count boxes and the labels are passed over.
        /// </summary>
        private TableLayoutPanel targetParameterTable;
        /// <summary>
        /// The three target count boxes are filled by code, through BlockCount or
        /// PopulateUserInterfaceWithReblockingProperties, and Initialize() makes them read-only;
        /// the BlockCount getter parses them back.
        /// </summary>
        private TextBox txtBoxTargetBlockCountY;
        private TextBox txtBoxTargetBlockCountX;
        /// <summary>
        /// Target block size boxes: their Validating handlers snap the upper bound to a whole
        /// number of blocks and then rerun the axis check.
        /// </summary>
        private TextBox txtBoxTargetBlockSizeY;
        private TextBox txtBoxTargetBlockSizeX;
        private Label targetBlockCountLabel;
        private Label targetBlockSizeLabel;
        private Label targetUpperLabel;
        private Label targetYLabel;
        private Label targetLowerLabel;
        private Label targetXLabel;
        private Panel formatSpecificParametersPanel;
        /// <summary>
        /// Holds the read-only user block size boxes. The constructor hides it, and only a change
        /// of selection to the Surpac target type shows it again.
        /// </summary>
        private GroupBox surpacGroupBox;
        private TableLayoutPanel tableLayoutPanel1;
        private Label userBlockSizeLabel;
        /// <summary>
        /// Filled from the source block extents by Initialize(ModelData) when Surpac is selected,
        /// or from the reblock's user block size by PopulateUserInterfaceWithReblockingProperties.
        /// </summary>
        private TextBox userBlockSizeXText;
        private TextBox userBlockSizeYText;
        private Label xLabel;
        private Label yLabel;
        private Label zLabel;
        private TextBox userBlockSizeZText;
        private GroupBox targetGroupBox;
        private Label targetZLabel;
        private TextBox txtBoxTargetBlockSizeZ;
        private TextBox txtBoxTargetBlockCountZ;
        private Panel targetBlockModelPanel;
        private GroupBox sourceGroupBox;
        private TableLayoutPanel sourceParameterTable;
        private Label sourceXLabel;
        private Label sourceYLabel;
        private Label sourceZLabel;
        private Label sourceLowerLabel;
        /// <summary>
        /// Source boxes are read-only and out of the tab order. Range error messages quote their
        /// text, while the range checks themselves read the model through BlockModelLower and
        /// BlockModelUpper.
        /// </summary>
        private TextBox txtBoxSourceLowerX;
        private TextBox txtBoxSourceLowerY;
        private TextBox txtBoxSourceLowerZ;
        private Label sourceUpperLabel;
        private TextBox txtBoxSourceUpperX;
        private TextBox txtBoxSourceUpperY;
        private TextBox txtBoxSourceUpperZ;
        private Label sourceBlockSizeLabel;
        private TextBox txtBoxSourceBlockSizeX;
        private TextBox txtBoxSourceBlockSizeY;
        private TextBox txtBoxSourceBlockSizeZ;
        private Label sourceBlockCountLabel;
        private TextBox txtBoxSourceBlockCountX;
        private TextBox txtBoxSourceBlockCountY;
        private TextBox txtBoxSourceBlockCountZ;
        private Panel sourceBlockModelPanel;
        /// <summary>
        /// Its items come from resources; changing the selection sets ReblockingTargetType and
        /// shows or hides the Surpac group.
        /// </summary>
        private ComboBox comboBoxTargetType;
        private Panel pnlFormatSpecificParametersPlaceHolder;
        /// <summary>
        /// Each axis's target lower and upper boxes share one Validating handler, so leaving either
        /// box of an axis rechecks the pair.
        /// </summary>
        private TextBox txtBoxTargetUpperY;
        private TextBox txtBoxTargetUpperX;
        private TextBox txtBoxTargetLowerY;
        private TextBox txtBoxTargetLowerX;
        private TextBox txtBoxTargetLowerZ;
        private TextBox txtBoxTargetUpperZ;
        private Label targetTypeLabel;
        /// <summary>
        /// Its messages are validation state as well as display: HasErrorMessages and
        /// IsErrorOccuredForMultipleTextBoxes decide by whether a box's message is empty, and
        /// SetError with an empty string is how a box is cleared.
        /// </summary>
        private ErrorProvider errorProviderReblockingProperties;
        /// <summary>
        /// Container that owns the error provider created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="ReblockingPropertiesControl" /> class. 
        /// </summary>
        public ReblockingPropertiesControl()
        {
            // Creates all child controls and wires their events, so it must run before any field
            // is touched; the next line relies on the SelectedIndexChanged handler being attached
            // here.
            this.InitializeComponent();
            // Moving the selection from none to the first item raises SelectedIndexChanged, which
            // sets ReblockingTargetType to the item's upper-cased text and shows or hides the
            // Surpac group.
            this.comboBoxTargetType.SelectedIndex = 0;
            // Overwrites the value the handler just set with this mixed-case text, which
            // ReblockingTargetType keeps until the selection next changes.
            ReblockingTargetType = "Surpac";
            // Runs after the handler, so the Surpac group starts hidden whatever the first item
            // is; only a later change of selection to Surpac shows it.
            this.surpacGroupBox.Hide();
        }

        /// <summary>
        /// Axis for which a group of target text boxes is validated.
        /// </summary>
        internal enum MultipleTextBoxValidationRequestType
        {
            /// <summary>
            /// The values 0, 1 and 2 line up with the X, Y and Z entries of the three flag arrays,
            /// though each switch case writes its index as a literal rather than casting.
            /// </summary>
            X = 0,
            Y = 1,
            Z = 2
        }

        /// <summary>
        /// Single target text box to be validated.
        /// </summary>
        internal enum SingleTextBoxValidationRequestType
        {
            /// <summary>
            /// Names one target lower or upper box; SetErrorForSingleTextBox maps each name to its
            /// box, its source range and its flag, without using the numeric value.
            /// </summary>
            LowerX = 0,
            LowerY = 1,
            LowerZ = 2,
            UpperX = 3,
            UpperY = 4,
            UpperZ = 5
        }

        #region Properties

        /// <summary>
        /// Gets or sets the lower X
        /// </summary>
        public double LowerX
        {
            get
            {
                // double.Parse in the current culture throws on empty text or text such as "-", so
                // callers test the box with IsNumber first; IsNumber accepts the same number
                // styles, so a true result means this parse succeeds.
                return double.Parse(this.txtBoxTargetLowerX.Text, CultureInfo.CurrentCulture);
            }

            set
            {
                // Writes the value in the current culture's default format. Setting Text from code
                // does not raise Validating, so nothing is checked until the user leaves the box.
                this.txtBoxTargetLowerX.Text = value.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Gets or sets the lower Y
        /// </summary>
        public double LowerY
        {
            get
            {
                return double.Parse(this.txtBoxTargetLowerY.Text, CultureInfo.CurrentCulture);
            }

            set
            {
                this.txtBoxTargetLowerY.Text = value.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Gets or sets the lower Z
        /// </summary>
        public double LowerZ
        {
            get
            {
                return double.Parse(this.txtBoxTargetLowerZ.Text, CultureInfo.CurrentCulture);
            }

            set
            {
                this.txtBoxTargetLowerZ.Text = value.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Gets or sets the upper X
        /// </summary>
        public double UpperX
        {
            get
            {
                return double.Parse(this.txtBoxTargetUpperX.Text, CultureInfo.CurrentCulture);
            }

            set
            {
                // SetNewBlockCount writes this back after snapping, as lower plus count times
                // block size.
                this.txtBoxTargetUpperX.Text = value.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Gets or sets the upper Y
        /// </summary>
        public double UpperY
        {
            get
            {
                return double.Parse(this.txtBoxTargetUpperY.Text, CultureInfo.CurrentCulture);
            }

            set
            {
                this.txtBoxTargetUpperY.Text = value.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Gets or sets the upper Z
        /// </summary>
        public double UpperZ
        {
            get
            {
                return double.Parse(this.txtBoxTargetUpperZ.Text, CultureInfo.CurrentCulture);
            }

            set
            {
                this.txtBoxTargetUpperZ.Text = value.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Gets or sets the x block size.
        /// </summary>
        public double BlockSizeX
        {
            get
            {
                 return double.Parse(this.txtBoxTargetBlockSizeX.Text, CultureInfo.CurrentCulture);
            }

            set
            {
                // The F2 format keeps two decimals, so reading back gives the rounded value:
                // setting 1.234 leaves 1.23 in the box, and BlockSizeX then returns 1.23, which is
                // what later count and divisibility checks use.
                this.txtBoxTargetBlockSizeX.Text = string.Format(CultureInfo.CurrentCulture, "{0:F2}", value);
            }
        }

        /// <summary>
        /// Gets or sets the y block size.
        /// </summary>
        public double BlockSizeY
        {
            get
            {
                return double.Parse(this.txtBoxTargetBlockSizeY.Text, CultureInfo.CurrentCulture);
            }

            set
            {
                // Same two-decimal rounding as the X block size setter.
                this.txtBoxTargetBlockSizeY.Text = string.Format(CultureInfo.CurrentCulture, "{0:F2}", value);
            }
        }

        /// <summary>
        /// Gets or sets the z block size.
        /// </summary>
        public double BlockSizeZ
        {
            get
            {
                return double.Parse(this.txtBoxTargetBlockSizeZ.Text, CultureInfo.CurrentCulture);
            }

            set
            {
                this.txtBoxTargetBlockSizeZ.Text = string.Format(CultureInfo.CurrentCulture, "{0:F2}", value);
            }
        }

        /// <summary>
        /// Gets or sets the block counts for X, Y and Z axes.
        /// </summary>
        public Point3D BlockCount
        {
            get
            {
                // Parses the three count boxes. Their text comes from the N0 format, whose group
                // separators the default parse style accepts, so "1,250" reads back as 1250 in a
                // culture that groups with commas. Empty boxes, as after Initialize(), make this
                // throw; Initialize(ModelData) is what first fills them.
                return new Point3D(
                    double.Parse(this.txtBoxTargetBlockCountX.Text, CultureInfo.CurrentCulture),
                    double.Parse(this.txtBoxTargetBlockCountY.Text, CultureInfo.CurrentCulture),
                    double.Parse(this.txtBoxTargetBlockCountZ.Text, CultureInfo.CurrentCulture));
            }

            set
            {
                // Each count is shown rounded to a whole number, for example 20.4 as "20", while
                // the next lines keep the unrounded value in the box's Tag.
                this.txtBoxTargetBlockCountX.Text = ConvertToIntegerString(value.X);
                this.txtBoxTargetBlockCountY.Text = ConvertToIntegerString(value.Y);
                this.txtBoxTargetBlockCountZ.Text = ConvertToIntegerString(value.Z);

                // Tag holds the count as computed, so a count of 20.4 keeps 20.4 here though the
                // text reads 20; the getter reads the text, not the Tag.
                this.txtBoxTargetBlockCountX.Tag = value.X;
                this.txtBoxTargetBlockCountY.Tag = value.Y;
                this.txtBoxTargetBlockCountZ.Tag = value.Z;
            }
        }

        /// <summary>
        /// Gets the target min extents.
        /// </summary>
        public Point3D TargetMinExtents
        {
            get
            {
                // Reads the target lower boxes on each call, with the same parse rules and
                // exceptions as LowerX.
                return new Point3D(
                    double.Parse(this.txtBoxTargetLowerX.Text, CultureInfo.CurrentCulture),
                    double.Parse(this.txtBoxTargetLowerY.Text, CultureInfo.CurrentCulture),
                    double.Parse(this.txtBoxTargetLowerZ.Text, CultureInfo.CurrentCulture));
            }
        }

        /// <summary>
        /// Gets the target max extents.
        /// </summary>
        public Point3D TargetMaxExtents
        {
            get
            {
                return new Point3D(
                    double.Parse(this.txtBoxTargetUpperX.Text, CultureInfo.CurrentCulture),
                    double.Parse(this.txtBoxTargetUpperY.Text, CultureInfo.CurrentCulture),
                    double.Parse(this.txtBoxTargetUpperZ.Text, CultureInfo.CurrentCulture));
            }
        }

        /// <summary>
        /// Gets the target block size.
        /// </summary>
        public Point3D TargetBlockSize
        {
            get
            {
                // Reads the block size boxes as shown, so values set through the BlockSize setters
                // come back rounded to two decimals.
                return new Point3D(
                    double.Parse(this.txtBoxTargetBlockSizeX.Text, CultureInfo.CurrentCulture),
                    double.Parse(this.txtBoxTargetBlockSizeY.Text, CultureInfo.CurrentCulture),
                    double.Parse(this.txtBoxTargetBlockSizeZ.Text, CultureInfo.CurrentCulture));
            }
        }

        /// <summary>
        /// Gets the TargetBlockModelType
        /// </summary>
        public string ReblockingTargetType { get; private set; }

        /// <summary>
        /// Gets and Sets the BlockSizeValidationValues 
        /// <para>BlockSizeValidationValues -> [X]-[Y]-[Z]</para>
        /// </summary>
        private bool[] BlockSizeValidationValues { get; set; }

        /// <summary>
        /// Gets and Sets the UpperValidationValues
        /// <para>UpperValidationValues->[X]-[Y]-[Z]</para>
        /// </summary>
        private bool[] UpperValidationValues { get; set; }

        /// <summary>
        /// Gets and Sets the LowerValidationValues 
        /// <para>LowerValidationValues->[X]-[Y]-[Z]</para>
        /// </summary>
        private bool[] LowerValidationValues { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            // Clears every source and target box but leaves the flag arrays and error messages
            // alone; after this the target getters throw until the boxes are filled again, for
            // example by Initialize(ModelData).
            this.txtBoxSourceLowerX.Clear();
            this.txtBoxSourceLowerY.Clear();
            this.txtBoxSourceLowerZ.Clear();

            this.txtBoxSourceUpperX.Clear();
            this.txtBoxSourceUpperY.Clear();
            this.txtBoxSourceUpperZ.Clear();

            this.txtBoxSourceBlockSizeX.Clear();
            this.txtBoxSourceBlockSizeY.Clear();
            this.txtBoxSourceBlockSizeZ.Clear();

            this.txtBoxSourceBlockCountX.Clear();
            this.txtBoxSourceBlockCountY.Clear();
            this.txtBoxSourceBlockCountZ.Clear(); 

            this.txtBoxTargetLowerX.Clear();
            this.txtBoxTargetLowerY.Clear();
            this.txtBoxTargetLowerZ.Clear();

            this.txtBoxTargetUpperX.Clear();
            this.txtBoxTargetUpperY.Clear();
            this.txtBoxTargetUpperZ.Clear();

            this.txtBoxTargetBlockSizeX.Clear();
            this.txtBoxTargetBlockSizeY.Clear();
            this.txtBoxTargetBlockSizeZ.Clear();

            this.txtBoxTargetBlockCountX.Clear();
            this.txtBoxTargetBlockCountY.Clear();
            this.txtBoxTargetBlockCountZ.Clear();
            // Target counts are derived, not typed. Making them read-only also leaves them out of
            // HasErrorMessages.
            this.txtBoxTargetBlockCountX.ReadOnly = true;
            this.txtBoxTargetBlockCountY.ReadOnly = true;
            this.txtBoxTargetBlockCountZ.ReadOnly = true;
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <param name="blockModel">The block model.</param>
        public void Initialize(ModelData blockModel)
        {
            // Scratch buffer that GetBlockExtents fills with the X, Y and Z block size at the
            // model's user level; it is refilled before each use below.
            double[] blockExtents = new double[3];

            // Every flag starts true. This marks all target boxes valid and makes the
            // ClearValidationErrors calls below wipe every target lower, upper and block size
            // message. The arrays must exist before those calls, since ClearValidationErrors reads
            // them.
            BlockSizeValidationValues = new bool[] { true, true, true };
            UpperValidationValues = new bool[] { true, true, true };
            LowerValidationValues = new bool[] { true, true, true };

            ClearValidationErrors(MultipleTextBoxValidationRequestType.X);
            ClearValidationErrors(MultipleTextBoxValidationRequestType.Y);
            ClearValidationErrors(MultipleTextBoxValidationRequestType.Z);

            // Retrieve the block model reference here and save it so that we can use it for spatial checks
            // later on. Otherwise the checks we make will be based off of the target block size, rather
            // than the size of the original model which would give a false reading.
            if (blockModel == null)
            {
                // With no model the flags and messages are already reset, but the boxes keep their
                // text and _blockModel keeps any model from an earlier call.
                return;
            }

            // The range checks read the corners from this field on every validation, not from the
            // source text boxes, so they compare at full precision while the boxes show formatted
            // values.
            this._blockModel = blockModel;

            // The same cast is repeated in BlockModelLower and BlockModelUpper to reach Origin and
            // UserExtents.
            var data = (__nbf3d8b730ae93b7a647b21dc)_blockModel.Data;

            // The source lower corner is the model origin.
            this.txtBoxSourceLowerX.Text = BlockModelService.FormatDoubleValue(data.Origin[0], true);
            this.txtBoxSourceLowerY.Text = BlockModelService.FormatDoubleValue(data.Origin[1], true);
            this.txtBoxSourceLowerZ.Text = BlockModelService.FormatDoubleValue(data.Origin[2], true);

            // The upper corner is origin plus user extents; for an origin of 1000 and an extent of
            // 400 on X the box shows 1400.
            this.txtBoxSourceUpperX.Text = BlockModelService.FormatDoubleValue(data.UserExtents[0] + data.Origin[0], true);
            this.txtBoxSourceUpperY.Text = BlockModelService.FormatDoubleValue(data.UserExtents[1] + data.Origin[1], true);
            this.txtBoxSourceUpperZ.Text = BlockModelService.FormatDoubleValue(data.UserExtents[2] + data.Origin[2], true);

            blockModel.Data.GetBlockExtents(blockExtents, _blockModel.Data.UserLevel);

            this.txtBoxSourceBlockSizeX.Text = BlockModelService.FormatDoubleValue(blockExtents[0], true);
            this.txtBoxSourceBlockSizeY.Text = BlockModelService.FormatDoubleValue(blockExtents[1], true);
            this.txtBoxSourceBlockSizeZ.Text = BlockModelService.FormatDoubleValue(blockExtents[2], true);

            // Counts are extent over block size, for example 400 / 20 = 20 on X. The division is
            // not rounded here, so an extent that is not a whole multiple passes its fraction to
            // FormatDoubleValue.
            this.txtBoxSourceBlockCountX.Text = BlockModelService.FormatDoubleValue(data.UserExtents[0] / blockExtents[0], false);
            this.txtBoxSourceBlockCountY.Text = BlockModelService.FormatDoubleValue(data.UserExtents[1] / blockExtents[1], false);
            this.txtBoxSourceBlockCountZ.Text = BlockModelService.FormatDoubleValue(data.UserExtents[2] / blockExtents[2], false);

            // Seeds the target count boxes with the source counts, matching the target extents and
            // block size set below; the validation methods read BlockCount first and need these
            // boxes to hold numbers.
            this.BlockCount = new Point3D(
                data.UserExtents[0] / blockExtents[0],
                data.UserExtents[1] / blockExtents[1],
                data.UserExtents[2] / blockExtents[2]);

            // Matches the selected item's text case-insensitively. The Surpac group is enabled
            // here, but its visibility is left to the selection handler.
            if (this.comboBoxTargetType.SelectedItem.ToString().Equals("Surpac", System.StringComparison.OrdinalIgnoreCase))
            {
               // Refills blockExtents before copying it into the user block size boxes.
               blockModel.Data.GetBlockExtents(blockExtents, _blockModel.Data.UserLevel);

               this.userBlockSizeXText.Text = BlockModelService.FormatDoubleValue(blockExtents[0], true);
               this.userBlockSizeYText.Text = BlockModelService.FormatDoubleValue(blockExtents[1], true);
               this.userBlockSizeZText.Text = BlockModelService.FormatDoubleValue(blockExtents[2], true);

               this.surpacGroupBox.Enabled = true;
            }

            // To set the target default extents on source block model exit of  panel.
            LowerX = data.Origin[0];
            LowerY = data.Origin[1];
            LowerZ = data.Origin[2];

            // Target upper defaults to the source upper corner, so the default target covers the
            // whole source model; these setters use the current culture's default format, not
            // FormatDoubleValue.
            UpperX = data.UserExtents[0] + data.Origin[0];
            UpperY = data.UserExtents[1] + data.Origin[1];
            UpperZ = data.UserExtents[2] + data.Origin[2];

            // To set the target default blocksize on source block model exit of  panel.
            _blockModel.Data.GetBlockExtents(blockExtents, _blockModel.Data.UserLevel);

            // Target block size defaults to the source block size, rounded to two decimals by the
            // BlockSize setters. With a source size of 20 the box reads 20.00, and the seeded
            // count of 20 still agrees.
            BlockSizeX = blockExtents[0];
            BlockSizeY = blockExtents[1];
            BlockSizeZ = blockExtents[2];
        }

        /// <summary>
        /// Populates user interface with reblocking properties.
        /// </summary>
        /// <param name="reblocking">The reblocking.</param>
        public void PopulateUserInterfaceWithReblockingProperties(BlockModelReblock reblocking)
        {
            // A null reblock leaves every box as it was.
            if (reblocking != null)
            {
                // Each array holds X, Y and Z at indices 0, 1 and 2.
                double[] minExtents = reblocking.GetMinExtents();
                double[] maxExtents = reblocking.GetMaxExtents();
                double[] minBlockSize = reblocking.GetMinBlockSize();
                double[] userBlockSize = reblocking.GetUserBlockSize();

                // Sets the combo box text to the name the lookup gives for the reblock's output
                // type.
                comboBoxTargetType.Text = BlockModelService.LookupModelType(reblocking.GetOutputType());

                txtBoxTargetLowerX.Text = BlockModelService.FormatDoubleValue(minExtents[0], true);
                txtBoxTargetLowerY.Text = BlockModelService.FormatDoubleValue(minExtents[1], true);
                txtBoxTargetLowerZ.Text = BlockModelService.FormatDoubleValue(minExtents[2], true);

                txtBoxTargetUpperX.Text = BlockModelService.FormatDoubleValue(maxExtents[0], true);
                txtBoxTargetUpperY.Text = BlockModelService.FormatDoubleValue(maxExtents[1], true);
                txtBoxTargetUpperZ.Text = BlockModelService.FormatDoubleValue(maxExtents[2], true);

                // The target block size shown is the reblock's minimum block size, and the counts
                // below divide by it as well.
                txtBoxTargetBlockSizeX.Text = BlockModelService.FormatDoubleValue(minBlockSize[0], true);
                txtBoxTargetBlockSizeY.Text = BlockModelService.FormatDoubleValue(minBlockSize[1], true);
                txtBoxTargetBlockSizeZ.Text = BlockModelService.FormatDoubleValue(minBlockSize[2], true);

                // The user block size boxes are filled whether or not Surpac is the selected type.
                userBlockSizeXText.Text = BlockModelService.FormatDoubleValue(userBlockSize[0], true);
                userBlockSizeYText.Text = BlockModelService.FormatDoubleValue(userBlockSize[1], true);
                userBlockSizeZText.Text = BlockModelService.FormatDoubleValue(userBlockSize[2], true);

                // Counts are (max - min) / min block size, for example (1400 - 1000) / 20 = 20.
                // They are written straight to the text, so the count boxes' Tag values and the
                // flag arrays are not updated and no Validating handler runs.
                txtBoxTargetBlockCountX.Text = BlockModelService.FormatDoubleValue((maxExtents[0] - minExtents[0]) / minBlockSize[0], false);
                txtBoxTargetBlockCountY.Text = BlockModelService.FormatDoubleValue((maxExtents[1] - minExtents[1]) / minBlockSize[1], false);
                txtBoxTargetBlockCountZ.Text = BlockModelService.FormatDoubleValue((maxExtents[2] - minExtents[2]) / minBlockSize[2], false);
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the textBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The KeyEventArgs instance containing the event data.</param>
        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Enter has key value 13, the same as '\r'; the check also needs a next control in tab
            // order to move to.
            if (e.KeyValue == '\r' && this.GetNextControl(this.ActiveControl, true) != null)
            {
                // Marking the key handled stops the Enter key from being processed further once
                // focus is moved.
                e.Handled = true;

                // Moving focus off the current box raises its Validating event, so Enter checks
                // the value the same way Tab does.
                Control c = this.GetNextControl(this.ActiveControl, true);
                if (c != null)
                {
                    c.Focus(); 
                }
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the textBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The KeyPressEventArgs instance containing the event data.</param>
        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.', '-' and backspace are let through. Anything else is
            // swallowed.
            e.Handled = (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-' && e.KeyChar != (char)Keys.Back);
        }       

        /// <summary>
        /// Converts to integer string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The string representation of the given value</returns>
        private static string ConvertToIntegerString(double value)
        {
            // N0 rounds to a whole number and adds the current culture's group separators; for
            // example 12345.6 becomes "12,346" in a culture that groups with commas.
            return string.Format(CultureInfo.CurrentCulture, "{0:N0}", value);
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboBoxModelSelection control for the Target Block Model and filling the Field
        /// values after Changing ReBlocking Target Type
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ComboBoxModelSelectionSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Upper-casing in the current culture lets the cases below match whatever casing the
            // resource items use; an item that matches no case leaves the group as it was.
            this.ReblockingTargetType = this.comboBoxTargetType.SelectedItem.ToString().ToUpper(CultureInfo.CurrentCulture);

            switch (this.ReblockingTargetType)
            {
                // According to Reblocking Target Type selection,Populate the Textboxes and visibility of Panel
                case "SURPAC":
                    // The constructor hides the group, so it is shown again here.
                    this.surpacGroupBox.Enabled = true;
                    this.surpacGroupBox.Show();
                    break;
                // CSV, Datamine and GEMS each disable and hide the Surpac group; no other format
                // has extra fields in this control.
                case "CSV":
                    this.surpacGroupBox.Enabled = false;
                    this.surpacGroupBox.Hide();
                    break;
                case "DATAMINE":
                    this.surpacGroupBox.Enabled = false;
                    this.surpacGroupBox.Hide();
                    break;
                case "GEMS":
                    this.surpacGroupBox.Enabled = false;
                    this.surpacGroupBox.Hide();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Gets the upper corner of the source block model.
        /// </summary>
        /// <returns>Point 3D object</returns>
        private Point3D BlockModelUpper()
        {
            // Needs Initialize(ModelData) to have stored a model, since _blockModel is read on
            // each call; for an origin of 1000 and an extent of 400 on X it returns X = 1400.
            var data = (__nbf3d8b730ae93b7a647b21dc)_blockModel.Data;
            return new Point3D
                       {
                           X = data.UserExtents[0] + data.Origin[0],
                           Y = data.UserExtents[1] + data.Origin[1],
                           Z = data.UserExtents[2] + data.Origin[2]
                       };
        }

        /// <summary>
        /// Gets the lower corner of the source block model.
        /// </summary>
        /// <returns> returns Point 3D object </returns>
        private Point3D BlockModelLower()
        {
            // Returns the model origin, read fresh from _blockModel on each call, as in
            // BlockModelUpper.
            var data = (__nbf3d8b730ae93b7a647b21dc)_blockModel.Data;
            return new Point3D
                       {
                           X = data.Origin[0],
                           Y = data.Origin[1],
                           Z = data.Origin[2]
                       };
        }

        /// <summary>
        /// Checks for empty text box error.
        /// </summary>
        /// <param name="txtBox">The text box to check.</param>
        private void CheckForEmptyTextBoxError(Control txtBox)
        {
            // An empty message clears any earlier error on the box. Text that is no number, such
            // as a lone "-" or ".", is no value either.
            string errorMessage = !IsNumber(txtBox) ? Properties.Resources.MsgValidationError_TextBoxEmpty : string.Empty;
            // The flags are left alone, so this message counts for HasErrorMessages without
            // marking the axis invalid; the next range check on the pair overwrites it.
            this.errorProviderReblockingProperties.SetError(txtBox, errorMessage);
        }

        /// <summary>
        /// Determines whether a text box holds a number, as the target properties parse it.
        /// </summary>
        /// <param name="txtBox">The text box to check.</param>
        /// <returns><c>true</c> if the text parses as a number in the current culture.</returns>
        private static bool IsNumber(Control txtBox)
        {
            double value;
            // NumberStyles.Float with AllowThousands is the style double.Parse uses when none is
            // given, so this test and the property getters agree: "1,000.5" passes in a culture
            // with comma grouping, while "", "-" and "." fail.
            return double.TryParse(txtBox.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value);
        }

        /// <summary>
        /// Validates the divisibility of values in the Target block sizes and the difference between lower and upper targets for X, Y and Z coordinates
        /// respectively.
        /// </summary>
        /// <param name="upperValue">
        /// The Value in the upper text box corresponding to the coordinate in question.
        /// </param>
        /// <param name="lowerValue">
        /// The Value in the lower text box corresponding to the coordinate in question.
        /// </param>
        /// <param name="blockSize">
        /// The block size for the coordinate axis in question.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/> if the validation is true <c>true</c> otherwise <c>false</c>.
        /// </returns> 
        private static bool ValidateBlockSizeDivisibility(double upperValue, double lowerValue, double blockSize)
        {
            // The block count must be whole within BlockCountTolerance. For example, 200 - 0 with
            // size 10 passes and 205 with size 10 fails; 0.3 with size 0.1 passes, though binary
            // rounding leaves 0.3 % 0.1 not 0.
            double blockCount = (upperValue - lowerValue) / blockSize;
            // A block size of zero makes the count infinite or NaN, and the comparison then fails,
            // so the check returns false rather than throwing. A negative count such as (0 - 200)
            // / 10 = -20 passes here and is left to the range checks.
            return System.Math.Abs(blockCount - System.Math.Round(blockCount)) < BlockCountTolerance;
        }

        /// <summary>
        /// Validates the same values in the Target boxes for X, Y and Z coordinates respectively by checking boundaries.
        /// </summary>
        /// <param name="upperValue">
        /// The upper values contained in the text box corresponding to the coordinate in question.
        /// </param>
        /// <param name="lowerValue">
        /// The lower values from the text box corresponding to the coordinate.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/> if validation is true <c>true</c> otherwise <c>false</c>.
        /// </returns>
        private static bool ValidateSameValues(double upperValue, double lowerValue)
        {
            // Uses the same 1e-7 tolerance as BlockCountTolerance, but as its own constant.
            const double Tolerance = 1e-7;
            // Returns false when the bounds are within the tolerance of each other, for example
            // 100 and 100.00000005; the caller turns that into the lower-and-upper message on both
            // boxes.
            return !(System.Math.Abs(upperValue - lowerValue) < Tolerance);
        }

        /// <summary>
        /// Determines whether any editable target text box in the table has an error message.
        /// </summary>
        /// <returns>
        /// <c>true</c> if a target text box has an error message; otherwise <c>false</c>.
        /// </returns>
        public bool HasErrorMessages()
        {
            bool hasErrorMessages = false; 
            // Only the target table's controls are scanned; the source boxes, the Surpac boxes and
            // the combo box are not checked.
            foreach (Control ctrl in this.targetParameterTable.Controls)
            {
                TextBox textBox = ctrl as TextBox;
                // Read-only boxes, which include the derived counts after Initialize(), are
                // skipped; labels fail the cast and are skipped too.
                if (textBox != null && !textBox.ReadOnly)
                {
                    // An empty or missing message counts as no error, which matches how SetError
                    // with an empty string clears a box.
                    if (!string.IsNullOrEmpty(this.errorProviderReblockingProperties.GetError(ctrl)))
                    {
                        hasErrorMessages = true;
                    }
                }
            }

            // The loop does not stop at the first error, and the result says only whether any
            // error exists, not which box holds it.
            return hasErrorMessages;
        }        

        /// <summary>
        /// Sets the error for a Single text box,given a message and returns true if validation fails
        /// and false if validation succeeds
        /// </summary>
        /// <param name="txtBoxRequested">
        /// The Text box which has to be validated for the error message
        /// </param>
        /// <param name="hasValidationFailed">
        /// The test parameter which indicates if a validation has failed and returns a bool value false if 
        /// the validation failf and  true if the validation succeeds
        /// </param>
        private void SetErrorForSingleTextBox(SingleTextBoxValidationRequestType txtBoxRequested, bool hasValidationFailed)
        {
            string errorText;
            switch (txtBoxRequested)
            {
                case SingleTextBoxValidationRequestType.LowerX:
                     // The range quoted is the source lower and upper text as displayed, for both
                     // the lower and the upper X box; each case builds the same format for its own
                     // axis.
                     errorText = string.Format(
                                   CultureInfo.CurrentCulture,
                                   Properties.Resources.MsgValidationError_ValueBetweenRange,
                                   this.txtBoxSourceLowerX.Text,
                                   this.txtBoxSourceUpperX.Text);
                     // An empty message clears an earlier error on the box, including one left by
                     // a divisibility or equal-values check. Running this first therefore lets
                     // those checks run afresh.
                     this.errorProviderReblockingProperties.SetError(this.txtBoxTargetLowerX, hasValidationFailed ? errorText : string.Empty);
                     // The flag is the inverse of the failure, so a passing check also resets a
                     // flag that an earlier check set false.
                     this.LowerValidationValues[0] = !hasValidationFailed;
                     break;
                case SingleTextBoxValidationRequestType.UpperX:
                     errorText = string.Format(
                                   CultureInfo.CurrentCulture,
                                   Properties.Resources.MsgValidationError_ValueBetweenRange,
                                   this.txtBoxSourceLowerX.Text,
                                   this.txtBoxSourceUpperX.Text);
                     this.errorProviderReblockingProperties.SetError(this.txtBoxTargetUpperX, hasValidationFailed ? errorText : string.Empty);
                     this.UpperValidationValues[0] = !hasValidationFailed;
                     break;
                // The Y and Z cases mirror X, with flag index 1 and 2.
                case SingleTextBoxValidationRequestType.LowerY:
                     errorText = string.Format(
                                   CultureInfo.CurrentCulture,
                                   Properties.Resources.MsgValidationError_ValueBetweenRange,
                                   this.txtBoxSourceLowerY.Text,
                                   this.txtBoxSourceUpperY.Text);
                     this.errorProviderReblockingProperties.SetError(this.txtBoxTargetLowerY, hasValidationFailed ? errorText : string.Empty);
                     this.LowerValidationValues[1] = !hasValidationFailed;
                     break;
                case SingleTextBoxValidationRequestType.UpperY:
                     errorText = string.Format(
                                   CultureInfo.CurrentCulture,
                                   Properties.Resources.MsgValidationError_ValueBetweenRange,
                                   this.txtBoxSourceLowerY.Text,
                                   this.txtBoxSourceUpperY.Text);
                     this.errorProviderReblockingProperties.SetError(this.txtBoxTargetUpperY, hasValidationFailed ? errorText : string.Empty);
                     this.UpperValidationValues[1] = !hasValidationFailed;
                     break;
                case SingleTextBoxValidationRequestType.LowerZ:
                     errorText = string.Format(
                                   CultureInfo.CurrentCulture,
                                   Properties.Resources.MsgValidationError_ValueBetweenRange,
                                   this.txtBoxSourceLowerZ.Text,
                                   this.txtBoxSourceUpperZ.Text);
                     this.errorProviderReblockingProperties.SetError(this.txtBoxTargetLowerZ, hasValidationFailed ? errorText : string.Empty);
                     this.LowerValidationValues[2] = !hasValidationFailed;
                     break;
                case SingleTextBoxValidationRequestType.UpperZ:
                     errorText = string.Format(
                                   CultureInfo.CurrentCulture,
                                   Properties.Resources.MsgValidationError_ValueBetweenRange,
                                   this.txtBoxSourceLowerZ.Text,
                                   this.txtBoxSourceUpperZ.Text);
                     this.errorProviderReblockingProperties.SetError(this.txtBoxTargetUpperZ, hasValidationFailed ? errorText : string.Empty);
                     this.UpperValidationValues[2] = !hasValidationFailed;
                     break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the error for Multiple text boxes for X Y and Z coordinates and Block Sizes
        /// </summary>
        /// <param name="txtBoxRequestType">
        /// The txt box request Type.
        /// </param>
        /// <param name="isValid">
        /// <c>true</c> if the check passed, which leaves the boxes without a message; otherwise <c>false</c>.
        /// </param>
        /// <param name="errorMessage">
        /// The error Message.
        /// </param>
        private void SetErrorForMultipleTextBoxes(MultipleTextBoxValidationRequestType txtBoxRequestType, bool isValid, string errorMessage)
        {
            // Only the first failing check on an axis leaves its message. If divisibility has
            // already marked either bound, the equal-values call returns here and keeps that
            // message.
            if (this.IsErrorOccuredForMultipleTextBoxes(txtBoxRequestType))
            {
                return;
            }
          
            string errorText = string.Empty;

            switch (txtBoxRequestType)
            {
                case MultipleTextBoxValidationRequestType.X:
                        // The failure message takes the block size as its first placeholder, for
                        // example 20 in the even-multiples message; BlockSizeX is parsed only when
                        // the check failed.
                        errorText = isValid ? string.Empty : string.Format(CultureInfo.CurrentCulture, errorMessage, this.BlockSizeX);
                        this.errorProviderReblockingProperties.SetError(this.txtBoxTargetLowerX, errorText);
                        this.errorProviderReblockingProperties.SetError(this.txtBoxTargetUpperX, errorText);
                        // Both bounds share one result, so a passing check marks lower and upper
                        // valid together.
                        this.LowerValidationValues[0] = this.UpperValidationValues[0] = isValid;
                    break;
                case MultipleTextBoxValidationRequestType.Y:
                        errorText = isValid ? string.Empty : string.Format(CultureInfo.CurrentCulture, errorMessage, this.BlockSizeY);
                        this.errorProviderReblockingProperties.SetError(this.txtBoxTargetLowerY, errorText);
                        this.errorProviderReblockingProperties.SetError(this.txtBoxTargetUpperY, errorText);
                        this.LowerValidationValues[1] = this.UpperValidationValues[1] = isValid;
                    break;
                case MultipleTextBoxValidationRequestType.Z:
                        errorText = isValid ? string.Empty : string.Format(CultureInfo.CurrentCulture, errorMessage, this.BlockSizeZ);
                        this.errorProviderReblockingProperties.SetError(this.txtBoxTargetLowerZ, errorText);
                        this.errorProviderReblockingProperties.SetError(this.txtBoxTargetUpperZ, errorText);
                        this.LowerValidationValues[2] = this.UpperValidationValues[2] = isValid;
                    break;
            }
        }

        /// <summary>
        /// Determines whether [is error occured for multiple text boxes] [the specified text box request].
        /// </summary>
        /// <param name="txtBoxRequestType">Type of the text box request.</param>
        /// <returns>
        ///   <c>true</c> if [is error occured for multiple text boxes] [the specified text box request]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsErrorOccuredForMultipleTextBoxes(MultipleTextBoxValidationRequestType txtBoxRequestType)
        {
            // Starts false, so an axis outside X, Y and Z falls to the default case and is
            // reported as having an error.
            bool hasNoErrors = false; 
            switch (txtBoxRequestType)
            {
                case MultipleTextBoxValidationRequestType.X:
                    // No error means both the lower and upper X messages are null or empty.
                    hasNoErrors = string.IsNullOrEmpty(this.errorProviderReblockingProperties.GetError(this.txtBoxTargetLowerX)) 
                                    &&
                                  string.IsNullOrEmpty(this.errorProviderReblockingProperties.GetError(this.txtBoxTargetUpperX));
                    break;
                case MultipleTextBoxValidationRequestType.Y:
                     hasNoErrors = string.IsNullOrEmpty(this.errorProviderReblockingProperties.GetError(this.txtBoxTargetLowerY)) 
                                    &&  
                                   string.IsNullOrEmpty(this.errorProviderReblockingProperties.GetError(this.txtBoxTargetUpperY));
                    break;
                case MultipleTextBoxValidationRequestType.Z:
                     hasNoErrors = string.IsNullOrEmpty(this.errorProviderReblockingProperties.GetError(this.txtBoxTargetLowerZ)) 
                                   &&  
                                   string.IsNullOrEmpty(this.errorProviderReblockingProperties.GetError(this.txtBoxTargetUpperZ));
                    break;
                default:
                    break;
            }

            // Inverted so the result reads as "an error is present", which is the case
            // SetErrorForMultipleTextBoxes returns early on.
            return !hasNoErrors;
        }

        /// <summary>
        /// Clears the validation errors.
        /// </summary>
        /// <param name="txtBoxRequestType">Type of the text box request.</param>
        private void ClearValidationErrors(MultipleTextBoxValidationRequestType txtBoxRequestType)
        {
            // Needs the flag arrays from Initialize(ModelData).
            switch (txtBoxRequestType)
            {
                case MultipleTextBoxValidationRequestType.X:
                    // Only boxes whose flag is true lose their message, so a failure recorded in a
                    // flag keeps its message.
                    if (this.LowerValidationValues[0])
                    {
                        this.errorProviderReblockingProperties.SetError(this.txtBoxTargetLowerX, string.Empty);
                    }

                    if (this.UpperValidationValues[0])
                    {
                        this.errorProviderReblockingProperties.SetError(this.txtBoxTargetUpperX, string.Empty);
                    }

                    // The block size box is cleared here too, which removes its message whenever
                    // its flag is true, whichever check set it.
                    if (this.BlockSizeValidationValues[0])
                    {
                        this.errorProviderReblockingProperties.SetError(this.txtBoxTargetBlockSizeX, string.Empty);
                    }

                    break;
                case MultipleTextBoxValidationRequestType.Y:
                    if (this.LowerValidationValues[1])
                    {
                        this.errorProviderReblockingProperties.SetError(this.txtBoxTargetLowerY, string.Empty);
                    }

                    if (this.UpperValidationValues[1])
                    {
                        this.errorProviderReblockingProperties.SetError(this.txtBoxTargetUpperY, string.Empty);
                    }

                    if (this.BlockSizeValidationValues[1])
                    {
                        this.errorProviderReblockingProperties.SetError(this.txtBoxTargetBlockSizeY, string.Empty);
                    }

                    break;
                case MultipleTextBoxValidationRequestType.Z:
                    if (this.LowerValidationValues[2])
                    { 
                        this.errorProviderReblockingProperties.SetError(this.txtBoxTargetLowerZ, string.Empty);
                    }

                    if (this.UpperValidationValues[2])
                    {
                        this.errorProviderReblockingProperties.SetError(this.txtBoxTargetUpperZ, string.Empty);
                    }

                    if (this.BlockSizeValidationValues[2])
                    {
                        this.errorProviderReblockingProperties.SetError(this.txtBoxTargetBlockSizeZ, string.Empty);
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Validates and sets lower and upper X values.
        /// </summary>
        private void ValidateAndSetLowerAndUpperXValues()
        {
            // Both bounds must parse before anything else; otherwise only the empty-box messages
            // are set, and the count and flags are untouched.
            if (IsNumber(this.txtBoxTargetLowerX)
                        &&
                IsNumber(this.txtBoxTargetUpperX))
            {
                // A block size that is no number is not valid, even before its own box is left.
                this.BlockSizeValidationValues[0] &= IsNumber(this.txtBoxTargetBlockSizeX);

                // Read first, so the Y and Z counts carried forward are the rounded numbers shown
                // in their boxes. This read throws if any count box is empty, so
                // Initialize(ModelData) must have run.
                var blockCount = this.BlockCount;

                // Lower fails when it lies outside the source X range or above the target upper;
                // for a source range of 1000 to 1400, a lower of 1300 with an upper of 1200 fails
                // on the last test.
                bool lowerXBoundaryRelation = this.LowerX < this.BlockModelLower().X || this.LowerX > this.BlockModelUpper().X || this.LowerX > this.UpperX;
                // Upper is tested only against the source range, so an upper of 1500 fails for
                // that same source, while an upper equal to lower is left to the equal-values
                // check.
                bool upperXBoundaryRelation = this.UpperX > this.BlockModelUpper().X || this.UpperX < this.BlockModelLower().X;

                // Running the range checks first also clears an earlier divisibility message on a
                // bound that now passes, so the checks below can run again.
                this.SetErrorForSingleTextBox(SingleTextBoxValidationRequestType.LowerX, lowerXBoundaryRelation);
                this.SetErrorForSingleTextBox(SingleTextBoxValidationRequestType.UpperX, upperXBoundaryRelation);

                // Divisibility and equality are tested only when both bounds are in range and the
                // block size flag is true, which also means BlockSizeX parses.
                if (this.LowerValidationValues[0] && this.UpperValidationValues[0] && this.BlockSizeValidationValues[0])
                {
                    // Divisibility goes first, so when both checks fail the even-multiples message
                    // is the one shown.
                    this.SetErrorForMultipleTextBoxes(
                                                        MultipleTextBoxValidationRequestType.X,
                                                        ValidateBlockSizeDivisibility(this.UpperX, this.LowerX, this.BlockSizeX), 
                                                        Properties.Resources.MsgValidationError_EvenMultiplesRequired);


                    this.SetErrorForMultipleTextBoxes(
                                                        MultipleTextBoxValidationRequestType.X,
                                                        ValidateSameValues(this.UpperX, this.LowerX),
                                                        Properties.Resources.MsgValidationError_LowerAndUpperValues);
                }

                // Clears messages left on X boxes whose flags are true, such as an empty-box
                // message from an earlier pass, which sets no flag.
                this.ClearValidationErrors(MultipleTextBoxValidationRequestType.X);

                // The count is updated only when every X check passed; otherwise the box keeps its
                // last count.
                if (this.LowerValidationValues[0] && this.UpperValidationValues[0] && this.BlockSizeValidationValues[0])
                {
                    // Not rounded here. For example (1400 - 1000) / 20 = 20. A range that is not a
                    // whole multiple has already failed divisibility and cleared the flags, so a
                    // count computed here is whole within the tolerance.
                    blockCount.X = (this.UpperX - this.LowerX) / this.BlockSizeX;
                    this.BlockCount = blockCount;
                }
            }
            else
            {
                // CheckForEmptyTextBoxError also clears the message of whichever bound does parse.
                this.CheckForEmptyTextBoxError(this.txtBoxTargetLowerX);
                this.CheckForEmptyTextBoxError(this.txtBoxTargetUpperX);
            }
        }

        /// <summary>
        /// Validates and sets lower and upper Y values.
        /// </summary>
        private void ValidateAndSetLowerAndUpperYValues()
        {
            // Y follows the same steps as X, using flag index 1.
            if (IsNumber(this.txtBoxTargetLowerY)
                     &&
                IsNumber(this.txtBoxTargetUpperY))
            {   
                // As for X, a Y block size that does not parse clears its flag here.
                this.BlockSizeValidationValues[1] &= IsNumber(this.txtBoxTargetBlockSizeY);
                var blockCount = this.BlockCount;
                // For a source Y range of 2000 to 2500, a target lower of 1990 fails as lying
                // below the source lower.
                bool lowerYBoundaryRelation = this.LowerY < this.BlockModelLower().Y || this.LowerY > this.BlockModelUpper().Y || this.LowerY > this.UpperY;
                bool upperYBoundaryRelation = this.UpperY > this.BlockModelUpper().Y || this.UpperY < this.BlockModelLower().Y;

                // Range checks run before the divisibility and equality checks, as for X.
                this.SetErrorForSingleTextBox(SingleTextBoxValidationRequestType.LowerY, lowerYBoundaryRelation);
                this.SetErrorForSingleTextBox(SingleTextBoxValidationRequestType.UpperY, upperYBoundaryRelation);

                if (this.LowerValidationValues[1] && this.UpperValidationValues[1] && this.BlockSizeValidationValues[1])
                {
                    this.SetErrorForMultipleTextBoxes(
                                                        MultipleTextBoxValidationRequestType.Y,
                                                        ValidateBlockSizeDivisibility(this.UpperY, this.LowerY, this.BlockSizeY), 
                                                        Properties.Resources.MsgValidationError_EvenMultiplesRequired);

                    this.SetErrorForMultipleTextBoxes(
                                                        MultipleTextBoxValidationRequestType.Y,
                                                        ValidateSameValues(this.UpperY, this.LowerY),
                                                        Properties.Resources.MsgValidationError_LowerAndUpperValues);
                }

                this.ClearValidationErrors(MultipleTextBoxValidationRequestType.Y);

                if (this.LowerValidationValues[1] && this.UpperValidationValues[1] && this.BlockSizeValidationValues[1])
                { 
                    // For example (2500 - 2000) / 25 = 20 blocks.
                    blockCount.Y = (this.UpperY - this.LowerY) / this.BlockSizeY;
                    this.BlockCount = blockCount;
                }
            }
            else
            {
                this.CheckForEmptyTextBoxError(this.txtBoxTargetLowerY);
                this.CheckForEmptyTextBoxError(this.txtBoxTargetUpperY);
            }
        }

        /// <summary>
        /// Validates and sets lower and upper Z values.
        /// </summary>
        private void ValidateAndSetLowerAndUpperZValues()
        {
            // Z follows the same steps as X, using flag index 2.
            if (IsNumber(this.txtBoxTargetLowerZ)
                     &&  
                IsNumber(this.txtBoxTargetUpperZ))
            {
                this.BlockSizeValidationValues[2] &= IsNumber(this.txtBoxTargetBlockSizeZ);
                var blockCount = this.BlockCount;

                // For a source Z range of 0 to 300, a target lower and upper both of 300 pass the
                // range tests and the divisibility test, and the equal-values check below then
                // flags them.
                bool lowerZBoundaryRelation = this.LowerZ < this.BlockModelLower().Z || this.LowerZ > this.BlockModelUpper().Z || this.LowerZ > this.UpperZ;
                bool upperZBoundaryRelation = this.UpperZ > this.BlockModelUpper().Z || this.UpperZ < this.BlockModelLower().Z;

                SetErrorForSingleTextBox(SingleTextBoxValidationRequestType.LowerZ, lowerZBoundaryRelation);
                SetErrorForSingleTextBox(SingleTextBoxValidationRequestType.UpperZ, upperZBoundaryRelation);

                if (this.LowerValidationValues[2] && this.UpperValidationValues[2] && this.BlockSizeValidationValues[2])
                {
                    this.SetErrorForMultipleTextBoxes(
                                                        MultipleTextBoxValidationRequestType.Z,
                                                        ValidateBlockSizeDivisibility(this.UpperZ, this.LowerZ, this.BlockSizeZ), 
                                                        Properties.Resources.MsgValidationError_EvenMultiplesRequired);

                    this.SetErrorForMultipleTextBoxes(
                                                        MultipleTextBoxValidationRequestType.Z,
                                                        ValidateSameValues(this.UpperZ, this.LowerZ),
                                                        Properties.Resources.MsgValidationError_LowerAndUpperValues);
                }

                // As for X, boxes whose Z flags are true lose any leftover message.
                this.ClearValidationErrors(MultipleTextBoxValidationRequestType.Z);

                if (this.LowerValidationValues[2] && this.UpperValidationValues[2] && this.BlockSizeValidationValues[2])
                { 
                    // For example (300 - 0) / 15 = 20 blocks.
                    blockCount.Z = (this.UpperZ - this.LowerZ) / this.BlockSizeZ;
                    this.BlockCount = blockCount;
                }
            }
            else
            {
                this.CheckForEmptyTextBoxError(this.txtBoxTargetLowerZ);
                this.CheckForEmptyTextBoxError(this.txtBoxTargetUpperZ);
            }
        }

        /// <summary>
        /// Determines whether the textboxes with X, Y or Z target boundaries has correct set of values.
        /// </summary>
        /// <param name="requestType">
        /// Type of the request.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/> returns true if the X, Y or Z textboxes have correct set of values else returns false.
        /// </returns>
        private bool IsCorrectValuesInTextBoxes(MultipleTextBoxValidationRequestType requestType)
        {
            // Unknown axes stay false, so SetNewBlockCount does nothing for them.
            bool correctValues = false;
            switch (requestType)
            {
                case MultipleTextBoxValidationRequestType.X: 
                    // Each box must parse, since the parsing getters used after this check throw
                    // otherwise.
                    correctValues = IsNumber(this.txtBoxTargetLowerX)
                                      && 
                                      IsNumber(this.txtBoxTargetUpperX)
                                      && 
                                      IsNumber(this.txtBoxTargetBlockSizeX);
                       break;
                case MultipleTextBoxValidationRequestType.Y:
                       correctValues = IsNumber(this.txtBoxTargetLowerY)
                                          &&
                                          IsNumber(this.txtBoxTargetUpperY)
                                          &&
                                          IsNumber(this.txtBoxTargetBlockSizeY);
                       break;
                case MultipleTextBoxValidationRequestType.Z:
                       correctValues = IsNumber(this.txtBoxTargetLowerZ)
                                          &&
                                          IsNumber(this.txtBoxTargetUpperZ)
                                          &&
                                          IsNumber(this.txtBoxTargetBlockSizeZ);
                    break;
                default:
                    break; 
            }

            return correctValues;
        }

        /// <summary>
        /// Sets the new Block count for the Target Block Model text boxes when there is a change in the target block sizes or any other
        /// field change in the Target BlockModel panel.
        /// </summary>
        /// <param name="requestType">The interpreted new Block count to be assigned to the block size text box.</param>
        private void SetNewBlockCount(MultipleTextBoxValidationRequestType requestType)
        {
            // Read before the switch, so this needs the count boxes to hold numbers even when the
            // axis values are then found not to parse.
            var blockCount = this.BlockCount;

            switch (requestType)
            {
                case MultipleTextBoxValidationRequestType.X:
                    // Runs only when lower, upper and block size all hold numbers, so the parsing
                    // getters do not throw here.
                    if (IsCorrectValuesInTextBoxes(MultipleTextBoxValidationRequestType.X))
                    {
                        // The count is floored, within BlockCountTolerance, and kept at least 1.
                        // Upper is then moved onto the grid. For example, lower 0, upper 105, size
                        // 10 gives a count of 10 and an upper of 100. Lower 0, upper 5, size 10
                        // gives a count of 1 and an upper of 10, which can pass the source upper,
                        // and the range check that follows then flags it.
                        blockCount.X = System.Math.Max(1, System.Math.Floor(((this.UpperX - this.LowerX) / this.BlockSizeX) + BlockCountTolerance));
                        // Upper is moved and lower is kept, so the grid stays anchored at the
                        // lower corner the user entered.
                        this.UpperX = (this.BlockSizeX * blockCount.X) + this.LowerX;
                        this.BlockCount = blockCount;
                        // The size has parsed, and the calling handler has already checked that it
                        // is positive, so its flag is set true before the axis is rechecked.
                        this.BlockSizeValidationValues[0] = true;
                    }

                    break;
                case MultipleTextBoxValidationRequestType.Y:
                    if (IsCorrectValuesInTextBoxes(MultipleTextBoxValidationRequestType.Y))
                    {
                        // Same rule as X, with Max's arguments in the other order. The tolerance
                        // lets a count just under a whole number round up: lower 0, upper
                        // 99.99999999 and size 10 give 9.999999999 + 1e-7, floored to 10, so upper
                        // becomes 100 rather than 90.
                        blockCount.Y = System.Math.Max(System.Math.Floor(((this.UpperY - this.LowerY) / this.BlockSizeY) + BlockCountTolerance), 1);
                        this.UpperY = (this.BlockSizeY * blockCount.Y) + this.LowerY;
                        this.BlockCount = blockCount;
                        this.BlockSizeValidationValues[1] = true;
                    }

                    break;
                case MultipleTextBoxValidationRequestType.Z:
                    if (IsCorrectValuesInTextBoxes(MultipleTextBoxValidationRequestType.Z))
                    {
                        // For example lower 10, upper 40 and size 7 give 30 / 7 ≈ 4.29, floored to
                        // 4, so upper becomes 38.
                        blockCount.Z = System.Math.Max(System.Math.Floor(((this.UpperZ - this.LowerZ) / this.BlockSizeZ) + BlockCountTolerance), 1);
                        this.UpperZ = (this.BlockSizeZ * blockCount.Z) + this.LowerZ;
                        this.BlockCount = blockCount;
                        this.BlockSizeValidationValues[2] = true;
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Handles the Validating event of the TxtBoxTargetLowerAndUpperX control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void TxtBoxTargetLowerAndUpperXValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
             // Cancel is not set, so focus leaves the box even when the check fails; the message
             // stays on the box for HasErrorMessages to find.
             this.ValidateAndSetLowerAndUpperXValues();
        }

        /// <summary>
        /// Handles the Validating event of the TxtBoxTargetLowerAndUpperY control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void TxtBoxTargetLowerAndUpperYValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
             // Shared by the lower and upper Y boxes.
             this.ValidateAndSetLowerAndUpperYValues();
        }

        /// <summary>
        /// Handles the Validating event of the TxtBoxTargetLowerAndUpperZ control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void TxtBoxTargetLowerAndUpperZValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
             // Shared by the lower and upper Z boxes.
             this.ValidateAndSetLowerAndUpperZValues();
        }

        /// <summary>
        /// Handles the Validating event of the TxtBoxTargetBlockSizeX control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void TxtBoxTargetBlockSizeXValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string errorMessage = string.Empty;

             // Three outcomes: text that is no number, a size of zero or less, or a positive size
             // that snaps the X upper to the grid and rechecks the X bounds.
             if (!IsNumber(this.txtBoxTargetBlockSizeX))
             {
                 errorMessage = Properties.Resources.MsgValidationError_TextBoxEmpty;
                 // With the flag false, later X bound checks skip divisibility and leave the X
                 // count as it was.
                 this.BlockSizeValidationValues[0] = false;
             }
             else if (this.BlockSizeX <= 0)
             { 
                 // For example 0 or -5 get this message; a negative size can be typed, since the
                 // key filter lets '-' through.
                 errorMessage = Properties.Resources.MsgValidationError_ValueGreaterThanZero;
                 this.BlockSizeValidationValues[0] = false;
             }
             else
             {
                 // Snapping runs before the bound checks so the moved upper is range-checked; with
                 // lower 1000, upper 1400 and a new size of 30, the count becomes 13 and upper
                 // 1390.
                 this.SetNewBlockCount(MultipleTextBoxValidationRequestType.X);
                 this.ValidateAndSetLowerAndUpperXValues();
             }

             // Only the valid branch leaves the message empty, so only that branch sets the flag
             // true here.
             if (string.IsNullOrEmpty(errorMessage))
             {
                 this.BlockSizeValidationValues[0] = true;
             }

            // Always called, so an empty message clears an earlier error on the size box.
            this.errorProviderReblockingProperties.SetError(this.txtBoxTargetBlockSizeX, errorMessage);
        }

        /// <summary>
        /// Handles the Validating event of the TxtBoxTargetBlockSizeY control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void TxtBoxTargetBlockSizeYValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string errorMessage = string.Empty;

             // Y mirrors X, with flag index 1.
             if (!IsNumber(this.txtBoxTargetBlockSizeY))
             {
                 errorMessage = Properties.Resources.MsgValidationError_TextBoxEmpty;
                 this.BlockSizeValidationValues[1] = false;
             }
             else if (this.BlockSizeY <= 0)
             {
                 errorMessage = Properties.Resources.MsgValidationError_ValueGreaterThanZero;
                 this.BlockSizeValidationValues[1] = false; 
             } 
             else
             {
                 // For example lower 2000, upper 2500 and a size of 40 give 12.5, floored to 12,
                 // so upper becomes 2480.
                 this.SetNewBlockCount(MultipleTextBoxValidationRequestType.Y);
                 this.ValidateAndSetLowerAndUpperYValues();
             }

             if (string.IsNullOrEmpty(errorMessage))
             {
                 this.BlockSizeValidationValues[1] = true;
             }

             this.errorProviderReblockingProperties.SetError(this.txtBoxTargetBlockSizeY, errorMessage);
        }

        /// <summary>
        /// Handles the Validating event of the TxtBoxTargetBlockSizeZ control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void TxtBoxTargetBlockSizeZValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string errorMessage = string.Empty;

            // Z mirrors X, with flag index 2.
            if (!IsNumber(this.txtBoxTargetBlockSizeZ))
            {
                errorMessage = Properties.Resources.MsgValidationError_TextBoxEmpty;
                this.BlockSizeValidationValues[2] = false;
            }
            else if (this.BlockSizeZ <= 0)
            { 
                errorMessage = Properties.Resources.MsgValidationError_ValueGreaterThanZero;
                this.BlockSizeValidationValues[2] = false; 
            } 
            else
            { 
                // Lower 0, upper 300 and a size of 300 give one block and leave upper at 300. A
                // size of 400 gives 0.75, kept at one block, which moves upper to 400, above the
                // source upper, so the Z range check then flags it.
                this.SetNewBlockCount(MultipleTextBoxValidationRequestType.Z);
                this.ValidateAndSetLowerAndUpperZValues();
            }

            if (string.IsNullOrEmpty(errorMessage))
            {
                this.BlockSizeValidationValues[2] = true;
            }

            this.errorProviderReblockingProperties.SetError(this.txtBoxTargetBlockSizeZ, errorMessage);
        }

        /// <summary>
        /// Creates and lays out the child controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReblockingPropertiesControl));
            this.targetParameterTable = new TableLayoutPanel();
            this.targetXLabel = new Label();
            this.targetYLabel = new Label();
            this.targetZLabel = new Label();
            this.targetLowerLabel = new Label();
            this.txtBoxTargetLowerX = new TextBox();
            this.txtBoxTargetLowerY = new TextBox();
            this.txtBoxTargetLowerZ = new TextBox();
            this.targetUpperLabel = new Label();
            this.txtBoxTargetUpperX = new TextBox();
            this.txtBoxTargetUpperY = new TextBox();
            this.txtBoxTargetUpperZ = new TextBox();
            this.targetBlockSizeLabel = new Label();
            this.txtBoxTargetBlockSizeX = new TextBox();
            this.txtBoxTargetBlockSizeY = new TextBox();
            this.txtBoxTargetBlockSizeZ = new TextBox();
            this.targetBlockCountLabel = new Label();
            this.txtBoxTargetBlockCountX = new TextBox();
            this.txtBoxTargetBlockCountY = new TextBox();
            this.txtBoxTargetBlockCountZ = new TextBox();
            this.formatSpecificParametersPanel = new Panel();
            this.pnlFormatSpecificParametersPlaceHolder = new Panel();
            this.surpacGroupBox = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.userBlockSizeLabel = new Label();
            this.userBlockSizeXText = new TextBox();
            this.userBlockSizeYText = new TextBox();
            this.userBlockSizeZText = new TextBox();
            this.xLabel = new Label();
            this.yLabel = new Label();
            this.zLabel = new Label();
            this.comboBoxTargetType = new ComboBox();
            this.targetGroupBox = new GroupBox();
            this.targetBlockModelPanel = new Panel();
            this.sourceGroupBox = new GroupBox();
            this.sourceParameterTable = new TableLayoutPanel();
            this.sourceXLabel = new Label();
            this.sourceYLabel = new Label();
            this.sourceZLabel = new Label();
            this.sourceLowerLabel = new Label();
            this.txtBoxSourceLowerX = new TextBox();
            this.txtBoxSourceLowerY = new TextBox();
            this.txtBoxSourceLowerZ = new TextBox();
            this.sourceUpperLabel = new Label();
            this.txtBoxSourceUpperX = new TextBox();
            this.txtBoxSourceUpperY = new TextBox();
            this.txtBoxSourceUpperZ = new TextBox();
            this.sourceBlockSizeLabel = new Label();
            this.txtBoxSourceBlockSizeX = new TextBox();
            this.txtBoxSourceBlockSizeY = new TextBox();
            this.txtBoxSourceBlockSizeZ = new TextBox();
            this.sourceBlockCountLabel = new Label();
            this.txtBoxSourceBlockCountX = new TextBox();
            this.txtBoxSourceBlockCountY = new TextBox();
            this.txtBoxSourceBlockCountZ = new TextBox();
            this.sourceBlockModelPanel = new Panel();
            this.targetTypeLabel = new Label();
            this.errorProviderReblockingProperties = new ErrorProvider(this.components);
            this.targetParameterTable.SuspendLayout();
            this.formatSpecificParametersPanel.SuspendLayout();
            this.pnlFormatSpecificParametersPlaceHolder.SuspendLayout();
            this.surpacGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.targetGroupBox.SuspendLayout();
            this.targetBlockModelPanel.SuspendLayout();
            this.sourceGroupBox.SuspendLayout();
            this.sourceParameterTable.SuspendLayout();
            this.sourceBlockModelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.errorProviderReblockingProperties).BeginInit();
            this.SuspendLayout();

            // targetParameterTable
            resources.ApplyResources(this.targetParameterTable, "targetParameterTable");
            this.targetParameterTable.Controls.Add(this.targetXLabel, 0, 1);
            this.targetParameterTable.Controls.Add(this.targetYLabel, 0, 2);
            this.targetParameterTable.Controls.Add(this.targetZLabel, 0, 3);
            this.targetParameterTable.Controls.Add(this.targetLowerLabel, 1, 0);
            this.targetParameterTable.Controls.Add(this.txtBoxTargetLowerX, 1, 1);
            this.targetParameterTable.Controls.Add(this.txtBoxTargetLowerY, 1, 2);
            this.targetParameterTable.Controls.Add(this.txtBoxTargetLowerZ, 1, 3);
            this.targetParameterTable.Controls.Add(this.targetUpperLabel, 2, 0);
            this.targetParameterTable.Controls.Add(this.txtBoxTargetUpperX, 2, 1);
            this.targetParameterTable.Controls.Add(this.txtBoxTargetUpperY, 2, 2);
            this.targetParameterTable.Controls.Add(this.txtBoxTargetUpperZ, 2, 3);
            this.targetParameterTable.Controls.Add(this.targetBlockSizeLabel, 3, 0);
            this.targetParameterTable.Controls.Add(this.txtBoxTargetBlockSizeX, 3, 1);
            this.targetParameterTable.Controls.Add(this.txtBoxTargetBlockSizeY, 3, 2);
            this.targetParameterTable.Controls.Add(this.txtBoxTargetBlockSizeZ, 3, 3);
            this.targetParameterTable.Controls.Add(this.targetBlockCountLabel, 4, 0);
            this.targetParameterTable.Controls.Add(this.txtBoxTargetBlockCountX, 4, 1);
            this.targetParameterTable.Controls.Add(this.txtBoxTargetBlockCountY, 4, 2);
            this.targetParameterTable.Controls.Add(this.txtBoxTargetBlockCountZ, 4, 3);
            this.targetParameterTable.Name = "targetParameterTable";

            // targetXLabel
            resources.ApplyResources(this.targetXLabel, "targetXLabel");
            this.targetXLabel.Name = "targetXLabel";

            // targetYLabel
            resources.ApplyResources(this.targetYLabel, "targetYLabel");
            this.targetYLabel.Name = "targetYLabel";

            // targetZLabel
            resources.ApplyResources(this.targetZLabel, "targetZLabel");
            this.targetZLabel.Name = "targetZLabel";

            // targetLowerLabel
            resources.ApplyResources(this.targetLowerLabel, "targetLowerLabel");
            this.targetLowerLabel.Name = "targetLowerLabel";

            // txtBoxTargetLowerX
            resources.ApplyResources(this.txtBoxTargetLowerX, "txtBoxTargetLowerX");
            this.txtBoxTargetLowerX.Name = "txtBoxTargetLowerX";
            this.txtBoxTargetLowerX.Tag = "Target Lower X";
            this.txtBoxTargetLowerX.KeyDown += new KeyEventHandler(this.TextBoxKeyDown);
            this.txtBoxTargetLowerX.KeyPress += new KeyPressEventHandler(this.TextBoxKeyPress);
            this.txtBoxTargetLowerX.Validating += new System.ComponentModel.CancelEventHandler(this.TxtBoxTargetLowerAndUpperXValidating);

            // txtBoxTargetLowerY
            resources.ApplyResources(this.txtBoxTargetLowerY, "txtBoxTargetLowerY");
            this.txtBoxTargetLowerY.Name = "txtBoxTargetLowerY";
            this.txtBoxTargetLowerY.Tag = "Target Lower Y";
            this.txtBoxTargetLowerY.KeyDown += new KeyEventHandler(this.TextBoxKeyDown);
            this.txtBoxTargetLowerY.KeyPress += new KeyPressEventHandler(this.TextBoxKeyPress);
            this.txtBoxTargetLowerY.Validating += new System.ComponentModel.CancelEventHandler(this.TxtBoxTargetLowerAndUpperYValidating);

            // txtBoxTargetLowerZ
            resources.ApplyResources(this.txtBoxTargetLowerZ, "txtBoxTargetLowerZ");
            this.txtBoxTargetLowerZ.Name = "txtBoxTargetLowerZ";
            this.txtBoxTargetLowerZ.Tag = "Target Lower Z";
            this.txtBoxTargetLowerZ.KeyDown += new KeyEventHandler(this.TextBoxKeyDown);
            this.txtBoxTargetLowerZ.KeyPress += new KeyPressEventHandler(this.TextBoxKeyPress);
            this.txtBoxTargetLowerZ.Validating += new System.ComponentModel.CancelEventHandler(this.TxtBoxTargetLowerAndUpperZValidating);

            // targetUpperLabel
            resources.ApplyResources(this.targetUpperLabel, "targetUpperLabel");
            this.targetUpperLabel.Name = "targetUpperLabel";

            // txtBoxTargetUpperX
            resources.ApplyResources(this.txtBoxTargetUpperX, "txtBoxTargetUpperX");
            this.txtBoxTargetUpperX.Name = "txtBoxTargetUpperX";
            this.txtBoxTargetUpperX.Tag = "Target Upper X";
            this.txtBoxTargetUpperX.KeyDown += new KeyEventHandler(this.TextBoxKeyDown);
            this.txtBoxTargetUpperX.KeyPress += new KeyPressEventHandler(this.TextBoxKeyPress);
            this.txtBoxTargetUpperX.Validating += new System.ComponentModel.CancelEventHandler(this.TxtBoxTargetLowerAndUpperXValidating);

            // txtBoxTargetUpperY
            resources.ApplyResources(this.txtBoxTargetUpperY, "txtBoxTargetUpperY");
            this.txtBoxTargetUpperY.Name = "txtBoxTargetUpperY";
            this.txtBoxTargetUpperY.Tag = "Target Upper Y";
            this.txtBoxTargetUpperY.KeyDown += new KeyEventHandler(this.TextBoxKeyDown);
            this.txtBoxTargetUpperY.KeyPress += new KeyPressEventHandler(this.TextBoxKeyPress);
            this.txtBoxTargetUpperY.Validating += new System.ComponentModel.CancelEventHandler(this.TxtBoxTargetLowerAndUpperYValidating);

            // txtBoxTargetUpperZ
            resources.ApplyResources(this.txtBoxTargetUpperZ, "txtBoxTargetUpperZ");
            this.txtBoxTargetUpperZ.Name = "txtBoxTargetUpperZ";
            this.txtBoxTargetUpperZ.Tag = "Target Upper Z";
            this.txtBoxTargetUpperZ.KeyDown += new KeyEventHandler(this.TextBoxKeyDown);
            this.txtBoxTargetUpperZ.KeyPress += new KeyPressEventHandler(this.TextBoxKeyPress);
            this.txtBoxTargetUpperZ.Validating += new System.ComponentModel.CancelEventHandler(this.TxtBoxTargetLowerAndUpperZValidating);

            // targetBlockSizeLabel
            resources.ApplyResources(this.targetBlockSizeLabel, "targetBlockSizeLabel");
            this.targetBlockSizeLabel.Name = "targetBlockSizeLabel";

            // txtBoxTargetBlockSizeX
            resources.ApplyResources(this.txtBoxTargetBlockSizeX, "txtBoxTargetBlockSizeX");
            this.txtBoxTargetBlockSizeX.Name = "txtBoxTargetBlockSizeX";
            this.txtBoxTargetBlockSizeX.Tag = "Target Block Size X";
            this.txtBoxTargetBlockSizeX.KeyDown += new KeyEventHandler(this.TextBoxKeyDown);
            this.txtBoxTargetBlockSizeX.KeyPress += new KeyPressEventHandler(this.TextBoxKeyPress);
            this.txtBoxTargetBlockSizeX.Validating += new System.ComponentModel.CancelEventHandler(this.TxtBoxTargetBlockSizeXValidating);

            // txtBoxTargetBlockSizeY
            resources.ApplyResources(this.txtBoxTargetBlockSizeY, "txtBoxTargetBlockSizeY");
            this.txtBoxTargetBlockSizeY.Name = "txtBoxTargetBlockSizeY";
            this.txtBoxTargetBlockSizeY.Tag = "Target Block Size Y";
            this.txtBoxTargetBlockSizeY.KeyDown += new KeyEventHandler(this.TextBoxKeyDown);
            this.txtBoxTargetBlockSizeY.KeyPress += new KeyPressEventHandler(this.TextBoxKeyPress);
            this.txtBoxTargetBlockSizeY.Validating += new System.ComponentModel.CancelEventHandler(this.TxtBoxTargetBlockSizeYValidating);

            // txtBoxTargetBlockSizeZ
            resources.ApplyResources(this.txtBoxTargetBlockSizeZ, "txtBoxTargetBlockSizeZ");
            this.txtBoxTargetBlockSizeZ.Name = "txtBoxTargetBlockSizeZ";
            this.txtBoxTargetBlockSizeZ.Tag = "Target Block Size Z";
            this.txtBoxTargetBlockSizeZ.KeyDown += new KeyEventHandler(this.TextBoxKeyDown);
            this.txtBoxTargetBlockSizeZ.KeyPress += new KeyPressEventHandler(this.TextBoxKeyPress);
            this.txtBoxTargetBlockSizeZ.Validating += new System.ComponentModel.CancelEventHandler(this.TxtBoxTargetBlockSizeZValidating);

            // targetBlockCountLabel
            resources.ApplyResources(this.targetBlockCountLabel, "targetBlockCountLabel");
            this.targetBlockCountLabel.Name = "targetBlockCountLabel";

            // txtBoxTargetBlockCountX
            resources.ApplyResources(this.txtBoxTargetBlockCountX, "txtBoxTargetBlockCountX");
            this.txtBoxTargetBlockCountX.Name = "txtBoxTargetBlockCountX";
            this.txtBoxTargetBlockCountX.KeyDown += new KeyEventHandler(this.TextBoxKeyDown);
            this.txtBoxTargetBlockCountX.KeyPress += new KeyPressEventHandler(this.TextBoxKeyPress);

            // txtBoxTargetBlockCountY
            resources.ApplyResources(this.txtBoxTargetBlockCountY, "txtBoxTargetBlockCountY");
            this.txtBoxTargetBlockCountY.Name = "txtBoxTargetBlockCountY";
            this.txtBoxTargetBlockCountY.KeyDown += new KeyEventHandler(this.TextBoxKeyDown);
            this.txtBoxTargetBlockCountY.KeyPress += new KeyPressEventHandler(this.TextBoxKeyPress);

            // txtBoxTargetBlockCountZ
            resources.ApplyResources(this.txtBoxTargetBlockCountZ, "txtBoxTargetBlockCountZ");
            this.txtBoxTargetBlockCountZ.Name = "txtBoxTargetBlockCountZ";
            this.txtBoxTargetBlockCountZ.KeyDown += new KeyEventHandler(this.TextBoxKeyDown);
            this.txtBoxTargetBlockCountZ.KeyPress += new KeyPressEventHandler(this.TextBoxKeyPress);

            // formatSpecificParametersPanel
            resources.ApplyResources(this.formatSpecificParametersPanel, "formatSpecificParametersPanel");
            this.formatSpecificParametersPanel.Controls.Add(this.pnlFormatSpecificParametersPlaceHolder);
            this.formatSpecificParametersPanel.Name = "formatSpecificParametersPanel";

            // pnlFormatSpecificParametersPlaceHolder
            resources.ApplyResources(this.pnlFormatSpecificParametersPlaceHolder, "pnlFormatSpecificParametersPlaceHolder");
            this.pnlFormatSpecificParametersPlaceHolder.Controls.Add(this.surpacGroupBox);
            this.pnlFormatSpecificParametersPlaceHolder.Name = "pnlFormatSpecificParametersPlaceHolder";

            // surpacGroupBox
            this.surpacGroupBox.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.surpacGroupBox, "surpacGroupBox");
            this.surpacGroupBox.Name = "surpacGroupBox";
            this.surpacGroupBox.TabStop = false;

            // tableLayoutPanel1
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.userBlockSizeLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.userBlockSizeXText, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.userBlockSizeYText, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.userBlockSizeZText, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.xLabel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.yLabel, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.zLabel, 4, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            // userBlockSizeLabel
            resources.ApplyResources(this.userBlockSizeLabel, "userBlockSizeLabel");
            this.userBlockSizeLabel.Name = "userBlockSizeLabel";

            // userBlockSizeXText
            resources.ApplyResources(this.userBlockSizeXText, "userBlockSizeXText");
            this.userBlockSizeXText.Name = "userBlockSizeXText";
            this.userBlockSizeXText.ReadOnly = true;

            // userBlockSizeYText
            resources.ApplyResources(this.userBlockSizeYText, "userBlockSizeYText");
            this.userBlockSizeYText.Name = "userBlockSizeYText";
            this.userBlockSizeYText.ReadOnly = true;

            // userBlockSizeZText
            resources.ApplyResources(this.userBlockSizeZText, "userBlockSizeZText");
            this.userBlockSizeZText.Name = "userBlockSizeZText";
            this.userBlockSizeZText.ReadOnly = true;

            // xLabel
            resources.ApplyResources(this.xLabel, "xLabel");
            this.xLabel.Name = "xLabel";

            // yLabel
            resources.ApplyResources(this.yLabel, "yLabel");
            this.yLabel.Name = "yLabel";

            // zLabel
            resources.ApplyResources(this.zLabel, "zLabel");
            this.zLabel.Name = "zLabel";

            // comboBoxTargetType
            this.comboBoxTargetType.FormattingEnabled = true;
            this.comboBoxTargetType.Items.AddRange(new object[]
                {
                    resources.GetString("comboBoxTargetType.Items"),
                    resources.GetString("comboBoxTargetType.Items1"),
                    resources.GetString("comboBoxTargetType.Items2"),
                    resources.GetString("comboBoxTargetType.Items3")
                });
            resources.ApplyResources(this.comboBoxTargetType, "comboBoxTargetType");
            this.comboBoxTargetType.Name = "comboBoxTargetType";
            this.comboBoxTargetType.SelectedIndexChanged += new EventHandler(this.ComboBoxModelSelectionSelectedIndexChanged);

            // targetGroupBox
            this.targetGroupBox.Controls.Add(this.targetParameterTable);
            resources.ApplyResources(this.targetGroupBox, "targetGroupBox");
            this.targetGroupBox.Name = "targetGroupBox";
            this.targetGroupBox.TabStop = false;

            // targetBlockModelPanel
            resources.ApplyResources(this.targetBlockModelPanel, "targetBlockModelPanel");
            this.targetBlockModelPanel.Controls.Add(this.targetGroupBox);
            this.targetBlockModelPanel.Name = "targetBlockModelPanel";

            // sourceGroupBox
            resources.ApplyResources(this.sourceGroupBox, "sourceGroupBox");
            this.sourceGroupBox.Controls.Add(this.sourceParameterTable);
            this.sourceGroupBox.Name = "sourceGroupBox";
            this.sourceGroupBox.TabStop = false;

            // sourceParameterTable
            resources.ApplyResources(this.sourceParameterTable, "sourceParameterTable");
            this.sourceParameterTable.Controls.Add(this.sourceXLabel, 0, 1);
            this.sourceParameterTable.Controls.Add(this.sourceYLabel, 0, 2);
            this.sourceParameterTable.Controls.Add(this.sourceZLabel, 0, 3);
            this.sourceParameterTable.Controls.Add(this.sourceLowerLabel, 1, 0);
            this.sourceParameterTable.Controls.Add(this.txtBoxSourceLowerX, 1, 1);
            this.sourceParameterTable.Controls.Add(this.txtBoxSourceLowerY, 1, 2);
            this.sourceParameterTable.Controls.Add(this.txtBoxSourceLowerZ, 1, 3);
            this.sourceParameterTable.Controls.Add(this.sourceUpperLabel, 2, 0);
            this.sourceParameterTable.Controls.Add(this.txtBoxSourceUpperX, 2, 1);
            this.sourceParameterTable.Controls.Add(this.txtBoxSourceUpperY, 2, 2);
            this.sourceParameterTable.Controls.Add(this.txtBoxSourceUpperZ, 2, 3);
            this.sourceParameterTable.Controls.Add(this.sourceBlockSizeLabel, 3, 0);
            this.sourceParameterTable.Controls.Add(this.txtBoxSourceBlockSizeX, 3, 1);
            this.sourceParameterTable.Controls.Add(this.txtBoxSourceBlockSizeY, 3, 2);
            this.sourceParameterTable.Controls.Add(this.txtBoxSourceBlockSizeZ, 3, 3);
            this.sourceParameterTable.Controls.Add(this.sourceBlockCountLabel, 4, 0);
            this.sourceParameterTable.Controls.Add(this.txtBoxSourceBlockCountX, 4, 1);
            this.sourceParameterTable.Controls.Add(this.txtBoxSourceBlockCountY, 4, 2);
            this.sourceParameterTable.Controls.Add(this.txtBoxSourceBlockCountZ, 4, 3);
            this.sourceParameterTable.Name = "sourceParameterTable";

            // sourceXLabel
            resources.ApplyResources(this.sourceXLabel, "sourceXLabel");
            this.sourceXLabel.Name = "sourceXLabel";

            // sourceYLabel
            resources.ApplyResources(this.sourceYLabel, "sourceYLabel");
            this.sourceYLabel.Name = "sourceYLabel";

            // sourceZLabel
            resources.ApplyResources(this.sourceZLabel, "sourceZLabel");
            this.sourceZLabel.Name = "sourceZLabel";

            // sourceLowerLabel
            resources.ApplyResources(this.sourceLowerLabel, "sourceLowerLabel");
            this.sourceLowerLabel.Name = "sourceLowerLabel";

            // txtBoxSourceLowerX
            resources.ApplyResources(this.txtBoxSourceLowerX, "txtBoxSourceLowerX");
            this.txtBoxSourceLowerX.CausesValidation = false;
            this.txtBoxSourceLowerX.Name = "txtBoxSourceLowerX";
            this.txtBoxSourceLowerX.ReadOnly = true;
            this.txtBoxSourceLowerX.TabStop = false;

            // txtBoxSourceLowerY
            resources.ApplyResources(this.txtBoxSourceLowerY, "txtBoxSourceLowerY");
            this.txtBoxSourceLowerY.Name = "txtBoxSourceLowerY";
            this.txtBoxSourceLowerY.ReadOnly = true;
            this.txtBoxSourceLowerY.TabStop = false;

            // txtBoxSourceLowerZ
            resources.ApplyResources(this.txtBoxSourceLowerZ, "txtBoxSourceLowerZ");
            this.txtBoxSourceLowerZ.Name = "txtBoxSourceLowerZ";
            this.txtBoxSourceLowerZ.ReadOnly = true;
            this.txtBoxSourceLowerZ.TabStop = false;

            // sourceUpperLabel
            resources.ApplyResources(this.sourceUpperLabel, "sourceUpperLabel");
            this.sourceUpperLabel.Name = "sourceUpperLabel";

            // txtBoxSourceUpperX
            resources.ApplyResources(this.txtBoxSourceUpperX, "txtBoxSourceUpperX");
            this.txtBoxSourceUpperX.Name = "txtBoxSourceUpperX";
            this.txtBoxSourceUpperX.ReadOnly = true;
            this.txtBoxSourceUpperX.TabStop = false;

            // txtBoxSourceUpperY
            resources.ApplyResources(this.txtBoxSourceUpperY, "txtBoxSourceUpperY");
            this.txtBoxSourceUpperY.Name = "txtBoxSourceUpperY";
            this.txtBoxSourceUpperY.ReadOnly = true;
            this.txtBoxSourceUpperY.TabStop = false;

            // txtBoxSourceUpperZ
            resources.ApplyResources(this.txtBoxSourceUpperZ, "txtBoxSourceUpperZ");
            this.txtBoxSourceUpperZ.Name = "txtBoxSourceUpperZ";
            this.txtBoxSourceUpperZ.ReadOnly = true;
            this.txtBoxSourceUpperZ.TabStop = false;

            // sourceBlockSizeLabel
            resources.ApplyResources(this.sourceBlockSizeLabel, "sourceBlockSizeLabel");
            this.sourceBlockSizeLabel.Name = "sourceBlockSizeLabel";

            // txtBoxSourceBlockSizeX
            resources.ApplyResources(this.txtBoxSourceBlockSizeX, "txtBoxSourceBlockSizeX");
            this.txtBoxSourceBlockSizeX.Name = "txtBoxSourceBlockSizeX";
            this.txtBoxSourceBlockSizeX.ReadOnly = true;
            this.txtBoxSourceBlockSizeX.TabStop = false;

            // txtBoxSourceBlockSizeY
            resources.ApplyResources(this.txtBoxSourceBlockSizeY, "txtBoxSourceBlockSizeY");
            this.txtBoxSourceBlockSizeY.Name = "txtBoxSourceBlockSizeY";
            this.txtBoxSourceBlockSizeY.ReadOnly = true;
            this.txtBoxSourceBlockSizeY.TabStop = false;

            // txtBoxSourceBlockSizeZ
            resources.ApplyResources(this.txtBoxSourceBlockSizeZ, "txtBoxSourceBlockSizeZ");
            this.txtBoxSourceBlockSizeZ.Name = "txtBoxSourceBlockSizeZ";
            this.txtBoxSourceBlockSizeZ.ReadOnly = true;
            this.txtBoxSourceBlockSizeZ.TabStop = false;

            // sourceBlockCountLabel
            resources.ApplyResources(this.sourceBlockCountLabel, "sourceBlockCountLabel");
            this.sourceBlockCountLabel.Name = "sourceBlockCountLabel";

            // txtBoxSourceBlockCountX
            resources.ApplyResources(this.txtBoxSourceBlockCountX, "txtBoxSourceBlockCountX");
            this.txtBoxSourceBlockCountX.Name = "txtBoxSourceBlockCountX";
            this.txtBoxSourceBlockCountX.ReadOnly = true;
            this.txtBoxSourceBlockCountX.TabStop = false;

            // txtBoxSourceBlockCountY
            resources.ApplyResources(this.txtBoxSourceBlockCountY, "txtBoxSourceBlockCountY");
            this.txtBoxSourceBlockCountY.Name = "txtBoxSourceBlockCountY";
            this.txtBoxSourceBlockCountY.ReadOnly = true;
            this.txtBoxSourceBlockCountY.TabStop = false;

            // txtBoxSourceBlockCountZ
            resources.ApplyResources(this.txtBoxSourceBlockCountZ, "txtBoxSourceBlockCountZ");
            this.txtBoxSourceBlockCountZ.Name = "txtBoxSourceBlockCountZ";
            this.txtBoxSourceBlockCountZ.ReadOnly = true;
            this.txtBoxSourceBlockCountZ.TabStop = false;

            // sourceBlockModelPanel
            resources.ApplyResources(this.sourceBlockModelPanel, "sourceBlockModelPanel");
            this.sourceBlockModelPanel.Controls.Add(this.targetTypeLabel);
            this.sourceBlockModelPanel.Controls.Add(this.comboBoxTargetType);
            this.sourceBlockModelPanel.Controls.Add(this.sourceGroupBox);
            this.sourceBlockModelPanel.Name = "sourceBlockModelPanel";

            // targetTypeLabel
            resources.ApplyResources(this.targetTypeLabel, "targetTypeLabel");
            this.targetTypeLabel.Name = "targetTypeLabel";

            // errorProviderReblockingProperties
            this.errorProviderReblockingProperties.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProviderReblockingProperties.ContainerControl = this;

            // ReblockingPropertiesControl
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.sourceBlockModelPanel);
            this.Controls.Add(this.targetBlockModelPanel);
            this.Controls.Add(this.formatSpecificParametersPanel);
            this.MinimumSize = new System.Drawing.Size(736, 626);
            this.Name = "ReblockingPropertiesControl";
            this.targetParameterTable.ResumeLayout(false);
            this.targetParameterTable.PerformLayout();
            this.formatSpecificParametersPanel.ResumeLayout(false);
            this.pnlFormatSpecificParametersPlaceHolder.ResumeLayout(false);
            this.surpacGroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.targetGroupBox.ResumeLayout(false);
            this.targetBlockModelPanel.ResumeLayout(false);
            this.sourceGroupBox.ResumeLayout(false);
            this.sourceParameterTable.ResumeLayout(false);
            this.sourceParameterTable.PerformLayout();
            this.sourceBlockModelPanel.ResumeLayout(false);
            this.sourceBlockModelPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.errorProviderReblockingProperties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
