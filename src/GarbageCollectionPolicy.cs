namespace Evveto.SharedComponents.Applications.BlockModelConverter
{
    /// <summary>
    /// How the converter collects garbage between operations.
    /// </summary>
    public enum GarbageCollectionPolicy
    {
        /// <summary>
        /// No collection beyond the runtime's own.
        /// </summary>
        None
    }
}
