using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Evveto.SharedComponents.Applications.BlockModelConverter.Services;
using System.Globalization;
using Evveto.SharedComponents.Libraries.BlockModels;
using Evveto.SharedComponents.Libraries.GeometryLibrary;
using System.Runtime.Versioning;

namespace Evveto.SharedComponents.Applications.BlockModelConverter.Controls
{
    /// <summary>
    /// Lists the attributes of a block model with their description, type and default value.
    /// </summary>
    /// <seealso cref="UserControl"/>
    public partial class BlockModelAttributesControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BlockModelAttributesControl"/> class.
        /// </summary>
        public BlockModelAttributesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            // Empties the grid without loading a model.
            attributesGrid.Rows.Clear();
        }

        /// <summary>
        /// Initializes the specified block model.
        /// </summary>
        /// <param name="blockModel">The block model.</param>
        public void Initialize(ModelData blockModel)
        {
            // Rows are cleared first so that calling this again replaces the previous model's rows
            // instead of adding to them. A null model or null data leaves the grid empty.
            attributesGrid.Rows.Clear();
            if (blockModel == null || blockModel.Data == null)
            {
                return;
            }
            foreach (SharedBlockModelWrapper.Attr attr in blockModel.Data.GetAttributeList())
            {
                string type = BlockModelService.FormatValueType(attr.GetTrueValueType());
                string defaultValue = string.Format(CultureInfo.CurrentCulture, "{0:N}", attr.DefaultValue.GetString());
                // The order of the values must match the column order set in the designer: name,
                // description, type, default.
                attributesGrid.Rows.Add(attr.Name, attr.Description, type, defaultValue);
            }
            // All rows are selected only after the loop has filled the grid. When the model has no
            // attributes, nothing is selected.
            attributesGrid.SelectAll();
        }

    }
}
