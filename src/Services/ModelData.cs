using Evveto.SharedComponents.Libraries.BlockModels;
using SharedBlockModelManaged;
using SharedBlockModelWrapper;

namespace Evveto.SharedComponents.Applications.BlockModelConverter.Services
{
    /// <summary>
    /// Model data object.
    /// </summary>
    public class ModelData
    {
        private string _fileName;

        /// <summary>
        /// Identifies if the document is dirty.
        /// </summary>
        /// <value>Boolean reflecting dirty state of current model.</value>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Gets or sets the name of the current block model file.
        /// </summary>
        /// <value>File name including path stored as string.</value>
        public string FileName
        {
            get { return _fileName; }
            set
            {
                _fileName = value;
                // The return value is discarded, so this call does not change the object's state.
                BlockModelService.LookupFileModelType(_fileName);
            }
        }

        /// <summary>
        /// Gets  or sets the block model data.
        /// </summary>
        /// <value>The block model data.</value>
        public Model3 Data { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModelData"/> class.
        /// </summary>
        public ModelData()
        {
            IsDirty = false;
            // This starts as empty rather than null, so Path.GetExtension in
            // FileExtensionIndexLookup does not see a null name.
            FileName = string.Empty;
            Data = null;
        }
    }
}
