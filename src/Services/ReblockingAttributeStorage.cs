using Evveto.SharedComponents.Applications.BlockModelConverter.Properties;
using SharedBlockModelManaged;

namespace Evveto.SharedComponents.Applications.BlockModelConverter.Services
{
    /// <summary>
    /// The reblocking settings of one attribute, as chosen in the attributes grid.
    /// </summary>
    public class ReblockingAttributeStorage
    {
        public string Name { get; set; }

        public BmReportAttributeCalculation AttributeCalculationMethod { get; set; }

        /// <summary>
        /// Gets or sets the weight-by text of the grid: an attribute name, the no-selection entry
        /// or empty.
        /// </summary>
        public string AttributeWeightColumn { get; set; }

        public double AttributeWeightReplacementValue { get; set; }

        public double ReplacementValue { get; set; }

        public string AttributeType { get; set; }

        /// <summary>
        /// Gets whether the attribute is weighted: it is when a weight-by attribute was chosen.
        /// </summary>
        public bool CalculationWeightingMethod
        {
            get { return !string.IsNullOrEmpty(AttributeWeightColumn) && AttributeWeightColumn != Resources.ComboNoSelection; }
        }
    }
}
