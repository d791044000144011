namespace Evveto.SharedComponents.Applications.BlockModelConverter.Properties
{
    using System.Resources;

    /// <summary>
    /// The program's strings, read from Resources.resx in the current UI culture.
    /// </summary>
    internal static class Resources
    {
        internal static readonly ResourceManager ResourceManager = new ResourceManager("Evveto.SharedComponents.Applications.BlockModelConverter.Properties.Resources", typeof(Resources).Assembly);

        internal static string AppTitle { get { return ResourceManager.GetString("AppTitle"); } }
        internal static string LicenseCheckFailure { get { return ResourceManager.GetString("LicenseCheckFailure"); } }
        internal static string ComboNoSelection { get { return ResourceManager.GetString("ComboNoSelection"); } }
        internal static string Error_NoModel { get { return ResourceManager.GetString("Error_NoModel"); } }
        internal static string Error_SpecifyTargetFile { get { return ResourceManager.GetString("Error_SpecifyTargetFile"); } }
        internal static string Error_DataMine_UnableToSave { get { return ResourceManager.GetString("Error_DataMine_UnableToSave"); } }
        internal static string Label_ReblockedModel { get { return ResourceManager.GetString("Label_ReblockedModel"); } }
        internal static string Reblocking_ExtraDescription { get { return ResourceManager.GetString("Reblocking_ExtraDescription"); } }
        internal static string MsgUnknownMemoryAllocationError { get { return ResourceManager.GetString("MsgUnknownMemoryAllocationError"); } }
        internal static string OpenFileFilter { get { return ResourceManager.GetString("OpenFileFilter"); } }
        internal static string SaveFileFilter { get { return ResourceManager.GetString("SaveFileFilter"); } }
        internal static string Reblocking_FileFilter { get { return ResourceManager.GetString("Reblocking_FileFilter"); } }
        internal static string MsgValidationError_TextBoxEmpty { get { return ResourceManager.GetString("MsgValidationError_TextBoxEmpty"); } }
        internal static string MsgValidationError_ValueGreaterThanZero { get { return ResourceManager.GetString("MsgValidationError_ValueGreaterThanZero"); } }
        internal static string MsgValidationError_ValueBetweenRange { get { return ResourceManager.GetString("MsgValidationError_ValueBetweenRange"); } }
        internal static string MsgValidationError_EvenMultiplesRequired { get { return ResourceManager.GetString("MsgValidationError_EvenMultiplesRequired"); } }
        internal static string MsgValidationError_LowerAndUpperValues { get { return ResourceManager.GetString("MsgValidationError_LowerAndUpperValues"); } }
        internal static string MsgValidationError_ReplacementValueGreaterThanZero { get { return ResourceManager.GetString("MsgValidationError_ReplacementValueGreaterThanZero"); } }
    }
}
