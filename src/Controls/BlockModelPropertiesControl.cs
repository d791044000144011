/*
 * Shows the properties of one block model in a grid of read-only text boxes and a check box.
 * Initialize(ModelData) first blanks every field through ClearView, then, when a model with data
 * is given, fills name, description, counts, the regular-grid flag, rotation angles, rotation
 * point, lower and upper corners, block size and per-axis block counts. Coordinates, sizes and
 * counts go through BlockModelService.FormatDoubleValue, while the two totals are formatted in the
 * current culture. The parameterless Initialize resets the view without a model.
 */
#region Using Directives

using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Evveto.SharedComponents.Applications.BlockModelConverter.Services;
using Evveto.SharedComponents.Libraries.BlockModels;
using SharedBlockModelManaged;
using Evveto.SharedComponents.Libraries.GeometryLibrary;
using SharedBlockModelWrapper;
using System.Windows.Forms;

#endregion

namespace Evveto.SharedComponents.Applications.BlockModelConverter.Controls
{
    [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly", Justification = "No need for serialization")]
    public partial class BlockModelPropertiesControl : UserControl
    {
        public BlockModelPropertiesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Public reset that writes an empty string to every text box and unchecks the regular-grid
        /// box, the same field set ClearView clears.
        /// </summary>
        public void Initialize()
        {
            txtBoxName.Text = string.Empty;
            txtBoxDescription.Text = string.Empty;
            txtBoxTotalBlockCount.Text = string.Empty;
            txtBoxUserBlockCount.Text = string.Empty;
            chkBoxRegular.Checked = false;

            txtBoxRotationPointX.Text = string.Empty;
            txtBoxRotationPointY.Text = string.Empty;
            txtBoxRotationPointZ.Text = string.Empty;

            txtBoxLowerX.Text = string.Empty;
            txtBoxLowerY.Text = string.Empty;
            txtBoxLowerZ.Text = string.Empty;

            txtBoxUpperX.Text = string.Empty;
            txtBoxUpperY.Text = string.Empty;
            txtBoxUpperZ.Text = string.Empty;

            txtBoxBlockCountX.Text = string.Empty;
            txtBoxBlockCountY.Text = string.Empty;
            txtBoxBlockCountZ.Text = string.Empty;

            txtBoxBlockSizeX.Text = string.Empty;
            txtBoxBlockSizeY.Text = string.Empty;
            txtBoxBlockSizeZ.Text = string.Empty;

            txtBoxRotationX.Text = string.Empty;
            txtBoxRotationY.Text = string.Empty;
            txtBoxRotationZ.Text = string.Empty;
        }

        public void Initialize(ModelData blockModel)
        {
            // Three-element buffers that the model's methods fill by reference; blockDims is
            // filled twice below.
            double[] rotation = new double[3];
            double[] blockDims = new double[3];

            // Clearing first means a null model or null Data leaves a blank view instead of the
            // previous model's values.
            ClearView();

            if (blockModel != null && blockModel.Data != null)
            {
                Model3 model = blockModel.Data;

                txtBoxName.Text = model.ModelName;
                txtBoxDescription.Text = model.ModelDescription;
                txtBoxTotalBlockCount.Text = string.Format(CultureInfo.CurrentCulture, "{0}",
                    model.NumberBlocks);
                // Checked only when the model type equals the regular architecture value.
                chkBoxRegular.Checked =
                    model.GetModelType() == ModelArchitectureT.moArchitecture_Regular;
                
                // The arguments are passed in reverse index order, so the first one filled lands
                // in rotation[2] and is shown in the Z box, and the third lands in rotation[0] and
                // is shown in X.
                model.GetRotation(ref rotation[2], ref rotation[1], ref rotation[0]);
                txtBoxRotationX.Text = BlockModelService.FormatDoubleValue(rotation[0], true);
                txtBoxRotationY.Text = BlockModelService.FormatDoubleValue(rotation[1], true);
                txtBoxRotationZ.Text = BlockModelService.FormatDoubleValue(rotation[2], true);

                // Positions and sizes pass true as FormatDoubleValue's second argument; the
                // per-axis counts below pass false.
                txtBoxRotationPointX.Text = BlockModelService.FormatDoubleValue(model.RotationOrigin[0], true);
                txtBoxRotationPointY.Text = BlockModelService.FormatDoubleValue(model.RotationOrigin[1], true);
                txtBoxRotationPointZ.Text = BlockModelService.FormatDoubleValue(model.RotationOrigin[2], true);

                txtBoxLowerX.Text = BlockModelService.FormatDoubleValue(model.Origin[0], true);
                txtBoxLowerY.Text = BlockModelService.FormatDoubleValue(model.Origin[1], true);
                txtBoxLowerZ.Text = BlockModelService.FormatDoubleValue(model.Origin[2], true);

                // Upper corner is origin plus user extent on each axis, e.g. origin 100 and extent
                // 50 give 150.
                txtBoxUpperX.Text = BlockModelService.FormatDoubleValue(model.UserExtents[0] +
                    model.Origin[0], true);
                txtBoxUpperY.Text = BlockModelService.FormatDoubleValue(model.UserExtents[1] +
                    model.Origin[1], true);
                txtBoxUpperZ.Text = BlockModelService.FormatDoubleValue(model.UserExtents[2] +
                    model.Origin[2], true);

                // Block size shown is taken at model.UserLevel.
                model.GetBlockExtents(blockDims, model.UserLevel);
                txtBoxBlockSizeX.Text = BlockModelService.FormatDoubleValue(blockDims[0], true);
                txtBoxBlockSizeY.Text = BlockModelService.FormatDoubleValue(blockDims[1], true);
                txtBoxBlockSizeZ.Text = BlockModelService.FormatDoubleValue(blockDims[2], true);

                // Overwrites blockDims with the extents at MaxLevel; the size boxes were already
                // filled, so this order must be kept. Each count is extent divided by that size,
                // e.g. 50 / 5 = 10; a zero size gives Infinity or NaN in double arithmetic rather
                // than an exception.
                model.GetBlockExtents(blockDims, model.MaxLevel);
                double blockCountX = model.UserExtents[0] / blockDims[0];
                double blockCountY = model.UserExtents[1] / blockDims[1];
                double blockCountZ = model.UserExtents[2] / blockDims[2];
                txtBoxBlockCountX.Text = BlockModelService.FormatDoubleValue(blockCountX, false);
                txtBoxBlockCountY.Text = BlockModelService.FormatDoubleValue(blockCountY, false);
                txtBoxBlockCountZ.Text = BlockModelService.FormatDoubleValue(blockCountZ, false);

                // Product of the three per-axis counts, e.g. 10 × 20 × 5 = 1000, formatted
                // directly as a double, so a fractional count shows all its digits.
                txtBoxUserBlockCount.Text = string.Format(CultureInfo.CurrentCulture, "{0}",
                    (blockCountX * blockCountY * blockCountZ));
            }
        }

        /// <summary>
        /// Blanks every text box and unchecks the regular-grid box before a model is shown.
        /// </summary>
        private void ClearView()
        {
            txtBoxName.Text = string.Empty;
            txtBoxDescription.Text = string.Empty;
            txtBoxTotalBlockCount.Text = string.Empty;
            txtBoxUserBlockCount.Text = string.Empty;
            chkBoxRegular.Checked = false;

            txtBoxRotationX.Text = string.Empty;
            txtBoxRotationY.Text = string.Empty;
            txtBoxRotationZ.Text = string.Empty;

            txtBoxRotationPointX.Text = string.Empty;
            txtBoxRotationPointY.Text = string.Empty;
            txtBoxRotationPointZ.Text = string.Empty;

            txtBoxLowerX.Text = string.Empty;
            txtBoxLowerY.Text = string.Empty;
            txtBoxLowerZ.Text = string.Empty;

            txtBoxUpperX.Text = string.Empty;
            txtBoxUpperY.Text = string.Empty;
            txtBoxUpperZ.Text = string.Empty;

            txtBoxBlockSizeX.Text = string.Empty;
            txtBoxBlockSizeY.Text = string.Empty;
            txtBoxBlockSizeZ.Text = string.Empty;

            txtBoxBlockCountX.Text = string.Empty;
            txtBoxBlockCountY.Text = string.Empty;
            txtBoxBlockCountZ.Text = string.Empty;
        }
    }
}
