namespace Evveto.SharedComponents.Applications.BlockModelConverter.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The program's strings, read from Resources.resx in the current UI culture.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("Evveto.SharedComponents.Applications.BlockModelConverter.Properties.Resources", typeof(Resources).Assembly);
                }

                return _resourceManager;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string AppTitle
        {
            get { return ResourceManager.GetString("AppTitle", Culture); }
        }

        internal static string LicenseCheckFailure
        {
            get { return ResourceManager.GetString("LicenseCheckFailure", Culture); }
        }

        internal static string ComboNoSelection
        {
            get { return ResourceManager.GetString("ComboNoSelection", Culture); }
        }

        internal static string Error_NoModel
        {
            get { return ResourceManager.GetString("Error_NoModel", Culture); }
        }

        internal static string Error_SpecifyTargetFile
        {
            get { return ResourceManager.GetString("Error_SpecifyTargetFile", Culture); }
        }

        internal static string Error_DataMine_UnableToSave
        {
            get { return ResourceManager.GetString("Error_DataMine_UnableToSave", Culture); }
        }

        internal static string Label_ReblockedModel
        {
            get { return ResourceManager.GetString("Label_ReblockedModel", Culture); }
        }

        internal static string Reblocking_ExtraDescription
        {
            get { return ResourceManager.GetString("Reblocking_ExtraDescription", Culture); }
        }

        internal static string MsgUnknownMemoryAllocationError
        {
            get { return ResourceManager.GetString("MsgUnknownMemoryAllocationError", Culture); }
        }

        internal static string OpenFileFilter
        {
            get { return ResourceManager.GetString("OpenFileFilter", Culture); }
        }

        internal static string SaveFileFilter
        {
            get { return ResourceManager.GetString("SaveFileFilter", Culture); }
        }

        internal static string Reblocking_FileFilter
        {
            get { return ResourceManager.GetString("Reblocking_FileFilter", Culture); }
        }

        internal static string MsgValidationError_TextBoxEmpty
        {
            get { return ResourceManager.GetString("MsgValidationError_TextBoxEmpty", Culture); }
        }

        internal static string MsgValidationError_ValueGreaterThanZero
        {
            get { return ResourceManager.GetString("MsgValidationError_ValueGreaterThanZero", Culture); }
        }

        internal static string MsgValidationError_ValueBetweenRange
        {
            get { return ResourceManager.GetString("MsgValidationError_ValueBetweenRange", Culture); }
        }

        internal static string MsgValidationError_EvenMultiplesRequired
        {
            get { return ResourceManager.GetString("MsgValidationError_EvenMultiplesRequired", Culture); }
        }

        internal static string MsgValidationError_LowerAndUpperValues
        {
            get { return ResourceManager.GetString("MsgValidationError_LowerAndUpperValues", Culture); }
        }

        internal static string MsgValidationError_ReplacementValueGreaterThanZero
        {
            get { return ResourceManager.GetString("MsgValidationError_ReplacementValueGreaterThanZero", Culture); }
        }
    }
}
