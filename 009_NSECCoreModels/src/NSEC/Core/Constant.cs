using Common.DB;

namespace NSEC.Core
{
    /// <summary>
    /// platf orm
    /// </summary>
    public enum _ProductType:int
    {
        Lite,
        Basic,
        Professional,
        /// <summary>
        /// These values are fixed numbers and are not consecutive, so stored codes must match them
        /// exactly.
        /// </summary>
        Authentication = 4,
        Ultimate = 7,
        ConceptVersion = 10,
    }
}

namespace Common.DB
{
    public enum DB_Type
    {
        DB
    }
}
