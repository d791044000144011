using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using Evveto.SharedComponents.Applications.BlockModelConverter.Properties;
using Evveto.SharedComponents.Libraries.BlockModels;
using Evveto.SharedComponents.Libraries.GeometryLibrary;
using SharedBlockModelManaged;
using SharedBlockModelWrapper;
using SharedUtilitiesManaged;

namespace Evveto.SharedComponents.Applications.BlockModelConverter.Services
{
    /// <summary>
    ///     <para>Provides block model and reblocking related tasks.</para>
    /// </summary>
    public sealed class BlockModelService : IDisposable
    {
        /// <summary>
        /// Prefix joined to the upper-cased display text to form a BmReportAttributeCalculation
        /// name, e.g. "Weighted Average" becomes "CALCULATION_WEIGHTED_AVERAGE".
        /// </summary>
        private const string CalculationEnumPrefix = "CALCULATION";

        /// <summary>
        /// Cache folder for file.
        /// </summary>
        private string _fileCacheFolder;

        /// <summary>
        /// GEMS tools UI manager.
        /// </summary>
        private SharedUIManager _sharedUIManager;

        /// <summary>
        /// Block model wrapper call back.
        /// </summary>
        private BlockModelCallback _blockModelCallback;

        /// <summary>
        /// Application utilities call back.
        /// </summary>
        private AppUtilsCallback _appUtilsCallback;

        /// <summary>
        /// Block model changed event registers.
        /// </summary>
        private EventHandler<EventArgs<ModelData>> _blockModelChangedEvent;
        
        public OpenFileDialog BlockModelOpenFileDialog { get; private set; }

        /// <summary>
        /// Gets or sets the save file dialog.
        /// </summary>
        /// <value>Standard save file dialog.</value>
        public SaveFileDialog BlockModelSaveFileDialog { get; private set; }

        /// <summary>
        /// Gets or sets the open file dialog.
        /// </summary>
        /// <value>Standard open file dialog.</value>
        public OpenFileDialog ReblockingOpenFileDialog { get; private set; }

        /// <summary>
        /// Gets or sets the save file dialog.
        /// </summary>
        /// <value>Standard save file dialog.</value>
        public SaveFileDialog ReblockingSaveFileDialog { get; private set; }
        
        /// <summary>
        /// Gets or sets the current model.
        /// </summary>
        /// <value>Model object currently loaded ind memory.</value>
        public ModelData CurrentModel { get; private set; }

        /// <summary>
        /// Gets or sets error message.
        /// </summary>
        /// <value>Error message as string.</value>
        public string ErrorMessage
        {
            // Reads and writes the message held by the callback, so it reflects whatever the last
            // error capture collected.
            get { return _appUtilsCallback.ErrorMessage; }
            set { _appUtilsCallback.ErrorMessage = value; }
        }

        /// <summary>
        /// Gets reblocking current options and results.
        /// </summary>
        /// <value>Instance of reblocking object.</value>
        public BlockModelReblock Reblocking { get; private set; }

        /// <summary>
        /// Gets or sets a list of know file types.
        /// </summary>
        /// <value>Dictionary of known block model file type mapped to extension.</value>
        public Dictionary<string, string> FileExtensions { get; private set; }
        
        /// <summary>
        /// Gets or sets the gems block model project.
        /// </summary>
        /// <value>The gems block model project.</value>
        public string GemsBlockModelProject { get; set; }

        /// <summary>
        /// Gets or sets the reblocking parameters file name.
        /// </summary>
        public string ReblockingParametersFileName { get; set; }

        /// <summary>
        /// Gets or sets the folder for cached block models.
        /// </summary>
        /// <value>
        /// A string representing the path to the block model cache folder.
        /// </value>
        public string FileCacheFolder
        {
            get { return _fileCacheFolder; }
            set
            {
                _fileCacheFolder = value;
                if (!string.IsNullOrEmpty(_fileCacheFolder))
                {
                    // Appends a separator once, so later Path operations and SaveModel receive a
                    // folder path ending in a separator, e.g. "C:\cache" becomes "C:\cache\".
                    if (!_fileCacheFolder.EndsWith(Path.DirectorySeparatorChar.ToString(CultureInfo.CurrentCulture), StringComparison.OrdinalIgnoreCase))
                    {
                        _fileCacheFolder = _fileCacheFolder + Path.DirectorySeparatorChar;
                    }
                }
            }
        }

        /// <summary>
        /// Occurs when the current block model changes.
        /// </summary>
        internal event EventHandler<EventArgs<ModelData>> BlockModelChanged
        {
            add
            {
                this._blockModelChangedEvent += value;
            }

            remove
            {
                // Removing a handler when none is registered is skipped; removing the last one
                // leaves the field null, which OnBlockModelChanged checks for.
                if (this._blockModelChangedEvent != null)
                {
                    this._blockModelChangedEvent -= value;
                }
            }
        }

        /// <summary>
        ///     <para>Returns string friendly value of BmTrueValueType.</para>
        /// </summary>
        /// <param name="trueValueType">Enum value of BmTrueValueType.</param>
        /// <returns>Type value as string.</returns>
        public static string FormatValueType(SharedBlockModelManaged.TrueValueType trueValueType)
        {
            // Enum values without a case, including any added later, format as an empty string.
            var formattedString = string.Empty;
            switch (trueValueType)
            {
                case TrueValueType.TVT_NULL:
                    formattedString = "null";
                    break;
                case TrueValueType.TVT_STRING:
                    formattedString = "string";
                    break;
                case TrueValueType.TVT_INTEGER:
                    formattedString = "integer";
                    break;
                case TrueValueType.TVT_DOUBLE:
                    formattedString = "double";
                    break;
                case TrueValueType.TVT_BOOLEAN:
                    formattedString = "boolean";
                    break;
                case TrueValueType.TVT_CALCULATED:
                    formattedString = "calculated";
                    break;
                case TrueValueType.TVT_FLOAT:
                    formattedString = "float";
                    break;
            }

            return formattedString;
        }

        /// <summary>
        ///     <para>Returns string friendly double value.</para>
        /// </summary>
        /// <param name="value">Double value.</param>
        /// <param name="isShowingDecimals">Indicates whether decimals should be shown.</param>
        /// <returns>A formatted double value as string.</returns>
        public static string FormatDoubleValue(double value, bool isShowingDecimals)
        {
            // "{0:N}" uses the culture's default decimal digits and group separators; "{0:N0}"
            // rounds to a whole number, e.g. 1234.56 gives "1,235" under an English culture.
            return string.Format(CultureInfo.CurrentCulture, isShowingDecimals ? "{0:N}" : "{0:N0}", value);
        }

        /// <summary>
        /// Cleans the folder of contents
        /// </summary>
        /// <param name="folder">The folder to clean.</param>
        /// <param name="nameOfModelToKeep">Name of the model to keep.</param>
        private static void CleanFolder(string folder, string nameOfModelToKeep)
        {
            // A null or empty folder is a no-op rather than a DirectoryInfo exception.
            if (string.IsNullOrEmpty(folder))
            {
                return;
            }

            var di = new DirectoryInfo(folder);
            foreach (var fi in di.GetFiles())
            {
                // The match is ordinal and case-sensitive on the file name with its extension. A
                // null name deletes every file.
                if (nameOfModelToKeep == null || !fi.Name.Equals(nameOfModelToKeep))
                    try
                    {
                        // Files that are locked or not permitted are left in place and the loop
                        // goes on, so cleaning is best effort and never throws for a single file.
                        fi.Delete();
                    }
                    catch (IOException)
                    {
                    }
                    catch (SecurityException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BlockModelService"/> class.
        /// </summary>
        public BlockModelService()
        {
            // Maps display names to extensions without the leading dot. Extension checks search
            // the values, and FileExtensionIndexLookup relies on this insertion order to give
            // filter positions.
            this.FileExtensions = new Dictionary<string, string>
                {
                    { "Surpac", "mdl" }, 
                    { "Vulcan", "bmf" }, 
                    { "Datamine", "dm" }, 
                    { "CSV", "csv" }, 
                    { "Gems", "gpr" }, 
                    { "Free Block Model", "fbm" },
                    { "GEMS Bpr", "bpr2" }
                };

            // Set up callback handlers
            _sharedUIManager = new SharedUIManager();
            // The callbacks must exist before they are handed to BlockModelling below, and must
            // stay alive until Dispose, because the block model library calls back into them.
            _appUtilsCallback = new AppUtilsCallback();
            _blockModelCallback = new BlockModelCallback();

            // CurrentModel is never null after construction, but Data stays null until a model is
            // opened.
            this.CurrentModel = new ModelData();

            // Initialize model plugins
            BlockModelling.SetBlockModelWrapper(this._blockModelCallback);
            // The wrapper, UI and utility callbacks are set before the plugins load and
            // initialise, so plugin start-up can already report through them.
            BlockModelling.SetAppUtils(_sharedUIManager);
            BlockModelling.SetSharedUtilitiesWrapper(_appUtilsCallback);
            BlockModelling.EnsurePluginsLoaded();
            BlockModelling.InitPlugins();

            // Load any translations
            var baseDirectory = Path.GetDirectoryName(typeof(BlockModelService).Assembly.Location);
            // Falls back to a relative "translations" folder, which resolves against the working
            // directory, when the assembly location has no directory part.
            var translationsDirectory = !string.IsNullOrWhiteSpace(baseDirectory) ? Path.Combine(baseDirectory, "translations") : "translations";
            BlockModelling.InitTranslations(translationsDirectory);
        }

        /// <summary>
        ///     <para>Begin any error capture.</para>
        /// </summary>
        private void StartErrorCapture()
        {
            // Errors raised by the library between Start and End are collected by the callback;
            // IsErrors and ErrorMessage read that collection.
            this._appUtilsCallback.StartErrorCapture();
        }

        /// <summary>
        /// Ends any error capture.
        /// </summary>
        private void EndErrorCapture()
        {
            this._appUtilsCallback.EndErrorCapture();
        }

        /// <summary>
        /// Called when the current block model changes.
        /// </summary>
        /// <param name="model">The current block model.</param>
        private void OnBlockModelChanged(ModelData model)
        {
            // With no subscribers the event field is null, so it is checked before the call.
            if (this._blockModelChangedEvent != null)
            {
                this._blockModelChangedEvent(this, new EventArgs<ModelData>(model));
            }
        }

        /// <summary>
        /// Checks if the file extension is know in the application.
        /// </summary>
        /// <param name="fileName">Name of the file being opened or saved.</param>
        /// <returns>A boolean stating if the file extension is known.</returns>
        public bool IsFileExtensionKnown(string fileName)
        {
            // A name with no extension gives an empty string, which is not known. A null name
            // gives null and is reported as known.
            var extension = Path.GetExtension(fileName);
            if (extension != null)
            {
                // Drops the leading dot, e.g. ".mdl" becomes "mdl". The comparison is
                // case-sensitive, so ".MDL" is not known.
                var extensionOnly = extension.TrimStart('.');
                if (!FileExtensions.ContainsValue(extensionOnly))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks the file exetension the application.
        /// </summary>
        /// <param name="fileName">Name of the file being opened or saved.</param>
        /// <param name="dictionaryKey">The dictionary key.</param>
        /// <returns>A boolean stating if the file extension string matches the one we want.</returns>
        public bool CheckFileExtensionType(string fileName, string dictionaryKey)
        {
            // An unknown dictionary key always yields false.
            var isDesiredType = false;
            if (this.FileExtensions.ContainsKey(dictionaryKey))
            {
                var extension = Path.GetExtension(fileName);
                // As in IsFileExtensionKnown, no extension matches no type, and the comparison is
                // case-sensitive.
                var extensionOnly = extension != null ? extension.TrimStart('.') : null;
                if (extensionOnly != null && extensionOnly.Equals(this.FileExtensions[dictionaryKey]))
                {
                    isDesiredType = true;
                }
            }

            return isDesiredType;
        }

        public int FileExtensionIndexLookup(string filterItemToMatch)
        {
            // Returns a 1-based position to match the dialog FilterIndex. For a dirty model the
            // match is on the display name, otherwise on the extension of the current file name.
            // When nothing matches, the result is Count + 1.
            if (this.CurrentModel.IsDirty)
            {
                return 1 + this.FileExtensions.Keys.TakeWhile(
                        fileExtension => !fileExtension.Equals(filterItemToMatch, StringComparison.CurrentCultureIgnoreCase))
                    .Count();
            }

            // Path.GetExtension on an empty FileName gives an empty string, which every value ends
            // with, so the result is 1 (Surpac).
            return 1 + this.FileExtensions.Values.TakeWhile(
                    fileExtension => !fileExtension.EndsWith(Path.GetExtension(CurrentModel.FileName).Trim(new[] { '.' }), StringComparison.CurrentCultureIgnoreCase))
                .Count();
        }

        /// <summary>
        /// Unknown, missing or upper-case extensions, and "bpr2", fall back to the Surpac type.
        /// </summary>
        public static BmSaveModelType LookupFileModelType(string fileName)
        {
            // Surpac is the default for a null or empty extension.
            var modelType = BmSaveModelType.BM_SAVE_SURPAC_MODEL;
            var extension = Path.GetExtension(fileName);
            if (!string.IsNullOrEmpty(extension))
            {
                var extensionOnly = extension.Substring(1);
                switch (extensionOnly)
                {
                    case "mdl":
                        modelType = BmSaveModelType.BM_SAVE_SURPAC_MODEL;
                        break;
                    case "gpr":
                        modelType = BmSaveModelType.BM_SAVE_GEMS_MODEL;
                        break;
                    case "bmf":
                        modelType = BmSaveModelType.BM_SAVE_VULCAN_MODEL;
                        break;
                    case "dm":
                        modelType = BmSaveModelType.BM_SAVE_DATAMINE_MODEL;
                        break;
                    case "fbm":
                        modelType = BmSaveModelType.BM_SAVE_FREE_FILE_MODEL;
                        break;
                    case "csv":
                        modelType = BmSaveModelType.BM_SAVE_CSV_MODEL;
                        break;
                }
            }

            return modelType;
        }

        /// <summary>
        /// The match is case-insensitive through upper-casing. "FREE BLOCK MODEL" and any unknown
        /// name map to Surpac.
        /// </summary>
        public static BmSaveModelType LookupModelType(string value)
        {
            var modelType = BmSaveModelType.BM_SAVE_SURPAC_MODEL;
            if (!string.IsNullOrEmpty(value))
            {
                // This upper-cases under the current culture; under a Turkish culture "vulcan"
                // still matches, but an "i" would not become "I".
                value = value.ToUpper(CultureInfo.CurrentCulture);
                switch (value)
                {
                    case "SURPAC":
                        modelType = BmSaveModelType.BM_SAVE_SURPAC_MODEL;
                        break;
                    case "DATAMINE":
                        modelType = BmSaveModelType.BM_SAVE_DATAMINE_MODEL;
                        break;
                    case "VULCAN":
                        modelType = BmSaveModelType.BM_SAVE_VULCAN_MODEL;
                        break;
                    case "GEMS":
                        modelType = BmSaveModelType.BM_SAVE_GEMS_MODEL;
                        break;
                    case "CSV":
                        modelType = BmSaveModelType.BM_SAVE_CSV_MODEL;
                        break;
                    default:
                        modelType = BmSaveModelType.BM_SAVE_SURPAC_MODEL;
                        break;
                }
            }

            return modelType;
        }

        /// <summary>
        /// Looks up the model type from the mode type constants to.
        /// </summary>
        /// <param name="modelType">Type of the model.</param>
        /// <returns>A string formatted value of BmSaveModelType</returns>
        public static string LookupModelType(BmSaveModelType modelType)
        {
            // Managed and free-file types, and any unlisted type such as Vulcan, are returned as
            // "Surpac".
            var model = "Surpac";
            switch (modelType)
            {
                case BmSaveModelType.BM_SAVE_SURPAC_MODEL:
                    model = "Surpac";
                    break;
                case BmSaveModelType.BM_SAVE_CSV_MODEL:
                    model = "CSV";
                    break;
                case BmSaveModelType.BM_SAVE_DATAMINE_MODEL:
                    model = "Datamine";
                    break;
                case BmSaveModelType.BM_SAVE_GEMS_MODEL:
                    model = "Gems";
                    break;
                case BmSaveModelType.BM_SAVE_MANAGED_MODEL:
                    break;
                case BmSaveModelType.BM_SAVE_FREE_FILE_MODEL:
                    break;
            }

            return model;
        }

        /// <summary>
        ///     <para>Converts BMR attribute calculation strings to the normalised BM_REPORT_CALCULATION_CALCULATION enum.</para>
        /// </summary>
        /// <param name="str">Input string.</param>
        /// <returns>BmReportAttributeCalculation enum value.</returns>
        internal static BmReportAttributeCalculation CalculationEnumValueFromString(string str)
        {
            BmReportAttributeCalculation calculation;
            // "Highest Frequency" does not follow the prefix rule, because its enum name carries
            // an extra PROPORTION part.
            if (str.Equals("Highest Frequency", StringComparison.CurrentCultureIgnoreCase))
            {
                calculation = BmReportAttributeCalculation.CALCULATION_PROPORTION_HIGHEST_FREQUENCY;
            }
            else
            {
                // Spaces become underscores before prefixing, e.g. "Weighted Average" becomes
                // "CALCULATION_WEIGHTED_AVERAGE". A null string throws on the Equals above.
                var upperCaseText = str.Replace(' ', '_').ToUpper(CultureInfo.CurrentCulture);
                var enumName = string.Format(CultureInfo.CurrentCulture, "{0}_{1}", CalculationEnumPrefix, upperCaseText);
                // The parse is case-sensitive and throws ArgumentException when no enum value has
                // the built name.
                calculation = (BmReportAttributeCalculation)Enum.Parse(typeof(BmReportAttributeCalculation), enumName, false);
            }

            return calculation;
        }

        /// <summary>
        ///     <para>Converts BmReportAttributeCalculation to display value.</para>
        /// </summary>
        /// <param name="calculationValue">BmReportAttributeCalculation input.</param>
        /// <returns>String display value.</returns>
        public static string CalculationEnumValueToString(BmReportAttributeCalculation calculationValue)
        {
            // TrimStart removes any leading characters found in the prefix set, not the literal
            // prefix, so the leading underscore after "CALCULATION" survives here and becomes a
            // space that the final TrimStart removes. The name's own leading letters from that set
            // would also be removed.
            var lowerCaseName = calculationValue.ToString().TrimStart(CalculationEnumPrefix.ToCharArray()).ToLower(CultureInfo.CurrentCulture);
            // Title-casing uses the thread culture, e.g. "_weighted_average" becomes " Weighted
            // Average".
            var titleCaseName = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(lowerCaseName.Replace('_', ' '));
            return titleCaseName.TrimStart();
        }

        /// <summary>
        ///     <para>Tries to save model as GEMS before reblocking.</para>
        /// </summary>
        /// <param name="errorMessage">Error message out parameter.</param>
        /// <returns>A boolean value whether the model was saved successfully.</returns>
        internal bool TrySaveGemsModel(out string errorMessage)
        {
            // Wipes the cache folder first, so only the model saved now is left in it. This throws
            // when FileCacheFolder is unset.
            this.RecreateFileCacheFolder();
            errorMessage = null;
            this.StartErrorCapture();
            // Errors are captured around the save, so ErrorMessage is read only after capture has
            // ended.
            if (!BlockModelling.SaveModel(this.CurrentModel.Data, this.FileCacheFolder, BmSaveModelType.BM_SAVE_GEMS_MODEL))
            {
                this.EndErrorCapture();
                // The message is copied out of the callback before it can be overwritten by a
                // later capture.
                errorMessage = _appUtilsCallback.ErrorMessage;
                return false;
            }

            this.EndErrorCapture();
            return true;
        }

        /// <summary>
        /// Opens a block model.
        /// </summary>
        /// <param name="fileName">The file name with path.</param>
        public bool OpenModel(string fileName)
        {
            var result = true;
            StartErrorCapture();
            if (File.Exists(fileName))
            {
                // IsErrors, not the return value, decides success. A failed model is disposed
                // instead of replacing the current one.
                var model = BlockModelling.OpenModel(fileName);
                if (!this._appUtilsCallback.IsErrors)
                {
                    // The previous model is closed once the new one has opened, as for a GEMS
                    // workspace.
                    if (this.CurrentModel.Data != null && !this.CurrentModel.Data.IsNULL())
                    {
                        BlockModelling.CloseModel(this.CurrentModel.Data);
                    }

                    this.CurrentModel.Data = model;
                    this.CurrentModel.FileName = fileName;
                    this.CurrentModel.IsDirty = false;
                    this.OnBlockModelChanged(this.CurrentModel);
                }
                else
                {
                    model.Dispose();
                    result = false;
                }
            }
            else
            {
                // A missing file is recorded through the same error channel, so callers read the
                // reason from ErrorMessage.
                this._appUtilsCallback.AddError("Cannot find file: " + fileName);
                result = false;
            }

            EndErrorCapture();
            return result;
        }

        /// <summary>
        /// Opens a block model from GEMS project.
        /// </summary>
        /// <param name="currentBlockModel">Current GEMS block model</param>
        /// <param name="workspaceName">Name of the workspace.</param>
        /// <param name="attributes">The GEMS block model attributes.</param>
        public void OpenModel(GEMSBlockModel currentBlockModel, string workspaceName, IList<string> attributes)
        {
            StartErrorCapture();
            if (currentBlockModel != null && !string.IsNullOrEmpty(workspaceName))
            {
                currentBlockModel.LoadBlockModel(workspaceName, null, attributes);

                if (!this._appUtilsCallback.IsErrors)
                {
                    // The previous model is closed only after the new one loads without errors, so
                    // a failed load keeps the old model usable.
                    if (CurrentModel != null && CurrentModel.Data != null && !CurrentModel.Data.IsNULL())
                    {
                        BlockModelling.CloseModel(CurrentModel.Data);
                    }

                    // This replaces the ModelData instance itself, unlike the file OpenModel, so
                    // references held from before no longer track the current model.
                    CurrentModel = new ModelData
                        {
                            Data = currentBlockModel.Model,
                            FileName = currentBlockModel.ProjectFileName,
                            IsDirty = false
                        };

                    // Registers the new model with the library as current, as Reblock does for its
                    // result.
                    BlockModelling.SetCurrentModel(CurrentModel.Data);

                    this.OnBlockModelChanged(this.CurrentModel);
                }
            }

            this.EndErrorCapture();
        }

        /// <summary>
        /// Saves the model.  For exporting to different file types or formats use SaveModelAs.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public void SaveModel(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            StartErrorCapture();
            // Saves in the model's own format and assumes Data is set. IsDirty is cleared even
            // when the save reports an error.
            this.CurrentModel.Data.SaveModel(fileName);
            this.CurrentModel.IsDirty = false;
            EndErrorCapture();
        }

        /// <summary>
        /// Saves model as and can include a conversion by model type.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="modelType">Type of the model.</param>
        public void SaveModelAs(string fileName, BmSaveModelType modelType)
        {
            StartErrorCapture();
            if (!string.IsNullOrEmpty(fileName))
            {
                var cancel = false;
                if (modelType == BmSaveModelType.BM_SAVE_DATAMINE_MODEL)
                {
                    // Datamine allows at most 8 characters in an attribute name, so the save is
                    // refused before any file is written.
                    var hasExceeded = CurrentModel.Data.GetAttributeList().Any(attribute => attribute.Name.Length > 8);
                    if (hasExceeded)
                    {
                        this._appUtilsCallback.DisplayMessage(
                            SSIMSG_SEVERITY.SSIMSG_SEVERITY_ERROR,
                            Resources.Error_DataMine_UnableToSave);
                        cancel = true;
                    }
                }

                if (!cancel)
                {
                    if (BlockModelling.SaveModel(this.CurrentModel.Data, fileName, modelType))
                    {
                        // The remembered file name changes only for a dirty model, such as a
                        // reblocked one. Exporting a clean model leaves FileName pointing at the
                        // opened file.
                        if (CurrentModel.IsDirty)
                        {
                            CurrentModel.FileName = fileName;
                        }

                        this.CurrentModel.IsDirty = false;
                    }
                }
            }
            else
            {
                this._appUtilsCallback.DisplayMessage(
                    SSIMSG_SEVERITY.SSIMSG_SEVERITY_ERROR,
                    Resources.Error_SpecifyTargetFile);
            }

            EndErrorCapture();
        }

        /// <summary>
        /// Returns a list of block model attributes and a list of discrete block values.
        /// </summary>
        /// <returns>List of block model attribute and values</returns>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public Dictionary<string, List<object>> AttributesValuesList()
        {
            var attValueList = new Dictionary<string, List<object>>();
            if (this.CurrentModel != null)
            {
                // Walks every top-level block. Voxel blocks are expanded into their sub-blocks,
                // and other index classes are skipped.
                var it = this.CurrentModel.Data.GetIterator();
                var index = this.CurrentModel.Data.CreateIndex();
                var attrList = this.CurrentModel.Data.GetAttributeList();
                while (it.GetNext(index))
                {
                    var colour = this.CurrentModel.Data.ClassifyIndex(index);
                    switch (colour)
                    {
                        case Colour.VOXEL:
                            var voxelIt = this.CurrentModel.Data.GetVoxelIterator(index);
                            // The sub-block index is separate so the outer index keeps its
                            // position for the next GetNext.
                            var voxelIndex = this.CurrentModel.Data.CreateIndex();
                            while (voxelIt.GetNext(voxelIndex))
                            {
                                GetAttributeValues(attValueList, attrList, voxelIndex);
                            }

                            break;
                        case Colour.DISCRETE:
                            GetAttributeValues(attValueList, attrList, index);
                            break;
                    }
                }
            }

            return attValueList;
        }

        /// <summary>
        /// Gets the attribute values and adds it to the value list.
        /// </summary>
        /// <param name="attValueList">The att value list.</param>
        /// <param name="attrList">The attribute list.</param>
        /// <param name="index">The index.</param>
        private void GetAttributeValues(Dictionary<string, List<object>> attValueList, AttrList attrList, Index index)
        {
            // Each list gains one entry per visited block in visit order, so lists for different
            // attributes line up by position. A value type with no case adds null.
            object currentValue;
            foreach (var attribute in attrList)
            {
                currentValue = null;
                var valueType = attribute.GetTrueValueType();
                switch (valueType)
                {
                    case TrueValueType.TVT_BOOLEAN:
                        currentValue = this.CurrentModel.Data.Get(index, attribute).GetBoolean();
                        break;
                    case TrueValueType.TVT_INTEGER:
                        currentValue = this.CurrentModel.Data.Get(index, attribute).GetInteger();
                        break;
                    case TrueValueType.TVT_DOUBLE:
                    case TrueValueType.TVT_FLOAT:
                        currentValue = this.CurrentModel.Data.Get(index, attribute).GetReal();
                        break;
                    case TrueValueType.TVT_STRING:
                        currentValue = this.CurrentModel.Data.Get(index, attribute).GetString();
                        break;
                    case TrueValueType.TVT_CALCULATED:
                        // Calculated attributes are read through their base type. A float base
                        // type, or one not listed, yields null.
                        switch (attribute.GetBaseValueType())
                        {
                            case BaseValueType.BVT_BOOLEAN:
                                currentValue = this.CurrentModel.Data.Get(index, attribute).GetBoolean();
                                break;
                            case BaseValueType.BVT_INTEGER:
                                currentValue = this.CurrentModel.Data.Get(index, attribute).GetInteger();
                                break;
                            case BaseValueType.BVT_DOUBLE:
                                currentValue = this.CurrentModel.Data.Get(index, attribute).GetReal();
                                break;
                            case BaseValueType.BVT_STRING:
                                currentValue = this.CurrentModel.Data.Get(index, attribute).GetString();
                                break;
                        }

                        break;
                }

                if (attValueList.ContainsKey(attribute.Name))
                {
                    attValueList[attribute.Name].Add(currentValue);
                }
                else
                {
                    var list = new List<object> { currentValue };
                    attValueList.Add(attribute.Name, list);
                }
            }
        }

        /// <summary>
        /// Reblocks current model.
        /// </summary>
        /// <param name="reblockType">Type of the reblock.</param>
        /// <param name="blockSize">Size of the block.</param>
        /// <param name="minExtents">The minimum extents.</param>
        /// <param name="maxExtents">The maximum extents.</param>
        /// <param name="standardAttributes">Collection of standard attributes</param>
        /// <param name="classificationAttributes">Collection of classification attributes.</param>
        public void Reblock(BmSaveModelType reblockType, Point3D blockSize, Point3D minExtents, Point3D maxExtents, IList<ReblockingAttributeStorage> standardAttributes, IList<string> classificationAttributes)
        {
            StartErrorCapture();
            // With no loaded model, an error message is shown instead of reblocking.
            if (CurrentModel != null && CurrentModel.Data != null && !CurrentModel.Data.IsNULL())
            {
                // The reblock object is disposed at the end of the block; only the resulting model
                // outlives it.
                using (var blockModelReblock = new BlockModelReblock(CurrentModel.Data))
                {
                    blockModelReblock.SetBlockSize(blockSize.ToArray());
                    blockModelReblock.SetExtents(minExtents.ToArray(), maxExtents.ToArray());
                    blockModelReblock.SetOutputType(reblockType);

                    if (standardAttributes != null)
                    {
                        foreach (var standardAttribute in standardAttributes)
                        {
                            blockModelReblock.AddAttribute(
                                standardAttribute.Name,
                                standardAttribute.CalculationWeightingMethod,
                                standardAttribute.AttributeWeightColumn,
                                standardAttribute.AttributeCalculationMethod,
                                standardAttribute.ReplacementValue,
                                standardAttribute.AttributeWeightReplacementValue);
                        }
                    }

                    if (classificationAttributes != null)
                    {
                        foreach (var classificationAttribute in classificationAttributes)
                        {
                            blockModelReblock.AddClassificationAttribute(classificationAttribute);
                        }
                    }

                    // An invalid configuration returns without any message here apart from what
                    // the error capture collects.
                    if (blockModelReblock.validate())
                    {
                        try
                        {
                            var newModel = blockModelReblock.reblock();
                            if (!newModel.IsNULL())
                            {
                                // The old model is kept until after the rename and optional GEMS
                                // save, then closed, so the library always has a valid current
                                // model.
                                var oldModel = CurrentModel.Data;
                                CurrentModel.Data = newModel;
                                BlockModelling.SetCurrentModel(newModel);

                                string saveResult;
                                // The source model name is captured before the rename, so the
                                // description can record what the model was reblocked from.
                                var name = CurrentModel.Data.ModelName;
                                CurrentModel.Data.ModelName = Resources.Label_ReblockedModel;
                                CurrentModel.IsDirty = true;
                                CurrentModel.Data.ModelDescription = CurrentModel.Data.ModelDescription + string.Format(
                                        CultureInfo.CurrentCulture,
                                        Resources.Reblocking_ExtraDescription,
                                        name,
                                        DateTime.Now.ToString("dd MMM yyyy", CultureInfo.CurrentCulture));

                                if (reblockType == BmSaveModelType.BM_SAVE_GEMS_MODEL)
                                {
                                    // The save result is ignored; the reblocked model stays
                                    // current even if caching it as GEMS fails.
                                    this.TrySaveGemsModel(out saveResult);
                                }

                                BlockModelling.CloseModel(oldModel);

                                this.OnBlockModelChanged(CurrentModel);
                            }
                        }
                        catch (SEHException)
                        {
                            // Trips when no memory can be allocated.
                            _appUtilsCallback.DisplayMessage(SSIMSG_SEVERITY.SSIMSG_SEVERITY_ERROR, Resources.MsgUnknownMemoryAllocationError);
                        }
                    }
                }
            }
            else
            {
                this._appUtilsCallback.DisplayMessage(SSIMSG_SEVERITY.SSIMSG_SEVERITY_ERROR, Resources.Error_NoModel);
            }

            EndErrorCapture();
        }

        /// <summary>
        /// Writes the reblock parameters to an XML file.
        /// </summary>
        /// <param name="formatFileName">Name of the format file.</param>
        /// <param name="reblockType">Type of the reblock.</param>
        /// <param name="blockSize">Size of the block.</param>
        /// <param name="minExtents">The minimum extents.</param>
        /// <param name="maxExtents">The maximum extents.</param>
        /// <param name="standardAttributes">Collection of standard attributes</param>
        /// <param name="classificationAttributes">Collection of classification attributes</param>
        /// <returns>The result of writing the parameters, or 0 if they are not valid.</returns>
        public int WriteReblockParameters(string formatFileName, BmSaveModelType reblockType, Point3D blockSize, Point3D minExtents, Point3D maxExtents, IList<ReblockingAttributeStorage> standardAttributes, IList<string> classificationAttributes)
        {
            var reblockResult = 0;
            // Assigning the property inside using leaves Reblocking pointing at a disposed object
            // afterwards; Dispose catches the resulting ObjectDisposedException.
            using (Reblocking = new BlockModelReblock(CurrentModel.Data))
            {
                Reblocking.SetOutputType(reblockType);
                // The RBR report type is set so that WriteParameters produces a reblocking
                // parameter file.
                Reblocking.SetReportType(BmRptType.BM_REBLOCK_RBR);
                Reblocking.SetBlockSize(blockSize.ToArray());
                Reblocking.SetExtents(minExtents.ToArray(), maxExtents.ToArray());
                Reblocking.SetOutputType(reblockType);

                if (standardAttributes != null)
                {
                    foreach (var standardAttribute in standardAttributes)
                    {
                        // Unlike Reblock, the attribute type is passed as well, so it is stored in
                        // the parameter file.
                        Reblocking.AddAttribute(
                            standardAttribute.Name,
                            standardAttribute.CalculationWeightingMethod,
                            standardAttribute.AttributeWeightColumn,
                            standardAttribute.AttributeCalculationMethod,
                            standardAttribute.ReplacementValue,
                            standardAttribute.AttributeWeightReplacementValue,
                            standardAttribute.AttributeType);
                    }
                }

                if (classificationAttributes != null)
                {
                    foreach (var classificationAttribute in classificationAttributes)
                    {
                        Reblocking.AddClassificationAttribute(classificationAttribute);
                    }
                }

                if (Reblocking.validate())
                {
                    // This stays 0 when validation fails, which callers cannot tell apart from a
                    // write that returns 0.
                    reblockResult = Reblocking.WriteParameters(formatFileName);
                }
            }

            return reblockResult;
        }

        /// <summary>
        /// Reads reblock parameters from XML file.
        /// </summary>
        /// <param name="formatFileName">Name of the format file.</param>
        /// <returns>Returns 0 if successful.</returns>
        public int ReadReblockParameters(string formatFileName)
        {
            // Reblocking keeps the read parameters for callers, so it is not disposed here;
            // Dispose releases it.
            this.Reblocking = new BlockModelReblock(this.CurrentModel.Data);
            return this.Reblocking.ReadParameters(formatFileName, false);
        }

        /// <summary>
        ///     <para>Folder cache cleanup tasks.</para>
        /// </summary>
        public void RecreateFileCacheFolder()
        {
            if (Directory.Exists(FileCacheFolder))
            {
                // Deletes recursively, including the model that was being kept. Directory.Delete
                // throws if a file inside is in use.
                Directory.Delete(FileCacheFolder, true);
            }

            Directory.CreateDirectory(FileCacheFolder);
        }

        /// <summary>
        ///     <para>Folder cache cleanup tasks with filtered exception for currently opened cached model.</para>
        /// </summary>
        public void CleanAllBlockModelsWithException()
        {
            // Keeps only the file whose name equals the model name exactly. A model name without
            // the file extension matches no file.
            CleanFolder(FileCacheFolder, this.CurrentModel.Data.ModelName);
        }

        /// <summary>
        ///     <para>Initializes the dialog boxes for the open and save actions.</para>
        /// </summary>
        public void InitDialogBoxes()
        {
            this.BlockModelOpenFileDialog = new OpenFileDialog();
            this.BlockModelSaveFileDialog = new SaveFileDialog();
            this.ReblockingOpenFileDialog = new OpenFileDialog();
            this.ReblockingSaveFileDialog = new SaveFileDialog();

            this.BlockModelOpenFileDialog.Filter = Resources.OpenFileFilter;
            this.BlockModelOpenFileDialog.AutoUpgradeEnabled = true;
            this.BlockModelOpenFileDialog.CheckFileExists = true;
            this.BlockModelOpenFileDialog.CheckPathExists = true;
            // "." resolves against the working directory when the dialog opens.
            this.BlockModelOpenFileDialog.InitialDirectory = @".";

            this.BlockModelSaveFileDialog.Filter = Resources.SaveFileFilter;
            this.BlockModelSaveFileDialog.AutoUpgradeEnabled = true;
            this.BlockModelSaveFileDialog.AddExtension = true;
            this.BlockModelSaveFileDialog.CreatePrompt = false;
            this.BlockModelSaveFileDialog.InitialDirectory = @".";
            this.BlockModelSaveFileDialog.OverwritePrompt = true;

            this.ReblockingOpenFileDialog.Filter = Resources.Reblocking_FileFilter;
            this.ReblockingOpenFileDialog.AutoUpgradeEnabled = true;
            this.ReblockingOpenFileDialog.CheckFileExists = true;
            this.ReblockingOpenFileDialog.CheckPathExists = true;
            this.ReblockingOpenFileDialog.InitialDirectory = @".";

            this.ReblockingSaveFileDialog.Filter = Resources.Reblocking_FileFilter;
            this.ReblockingSaveFileDialog.AutoUpgradeEnabled = true;
            this.ReblockingSaveFileDialog.AddExtension = true;
            this.ReblockingSaveFileDialog.CreatePrompt = false;
            this.ReblockingSaveFileDialog.InitialDirectory = @".";
            this.ReblockingSaveFileDialog.OverwritePrompt = true;
        }

        public void Dispose()
        {
            if (this._sharedUIManager != null)
            {
                this._sharedUIManager.Dispose();
                this._sharedUIManager = null;
            }

            if (this._appUtilsCallback != null)
            {
                this._appUtilsCallback.Dispose();
                this._appUtilsCallback = null;
            }

            if (this._blockModelCallback != null)
            {
                this._blockModelCallback.Dispose();
                this._blockModelCallback = null;
            }

            if (this.CurrentModel != null)
            {
                if (this.CurrentModel.Data != null)
                {
                    // The model is closed in the library before its wrapper is disposed.
                    BlockModelling.CloseModel(this.CurrentModel.Data);
                    this.CurrentModel.Data.Dispose();
                }

                this.CurrentModel = null;
            }

            // Reblocking may already be disposed by WriteReblockParameters' using block, so a
            // second dispose is tolerated.
            try
            {
                if (this.Reblocking != null)
                {
                    this.Reblocking.Dispose();
                    this.Reblocking = null;
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
