// Stand-in for the enums of the maker's managed utility and block model libraries
// (SharedUtilitiesManaged, SharedBlockModelManaged): the members that the program names.
namespace SharedUtilitiesManaged
{
    public enum SSIMSG_SEVERITY
    {
        SSIMSG_SEVERITY_ERROR
    }
}

namespace SharedBlockModelManaged
{
    public enum TrueValueType
    {
        TVT_NULL,
        TVT_STRING,
        TVT_INTEGER,
        TVT_DOUBLE,
        TVT_BOOLEAN,
        TVT_CALCULATED,
        TVT_FLOAT,
        TVT_BYTE
    }

    public enum BaseValueType
    {
        BVT_BOOLEAN,
        BVT_INTEGER,
        BVT_DOUBLE,
        BVT_STRING
    }

    public enum ModelArchitectureT
    {
        moArchitecture_Regular
    }

    public enum BmSaveModelType
    {
        BM_SAVE_SURPAC_MODEL,
        BM_SAVE_GEMS_MODEL,
        BM_SAVE_VULCAN_MODEL,
        BM_SAVE_DATAMINE_MODEL,
        BM_SAVE_FREE_FILE_MODEL,
        BM_SAVE_CSV_MODEL,
        BM_SAVE_MANAGED_MODEL
    }

    public enum BmRptType
    {
        BM_REBLOCK_RBR
    }

    /// <summary>
    /// Reblocking methods, named CALCULATION_ and the grid's display text in capitals.
    /// </summary>
    public enum BmReportAttributeCalculation
    {
        CALCULATION_AVERAGE,
        CALCULATION_WEIGHTED_AVERAGE,
        CALCULATION_PROPORTION_HIGHEST_FREQUENCY,
        CALCULATION_MAJORITY_ORDERED,
        /// <summary>Average that counts the replacement value where a block has no value.</summary>
        CALCULATION_AVERAGE_REPLACE_MISSING
    }
}
