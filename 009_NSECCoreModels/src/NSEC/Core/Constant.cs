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
        // The other spellings callers use; NONE, Nos, NIS and One are product lines outside the editions.
        NONE = -1,
        _Lite = Lite,
        _Basic = Basic,
        _Pro = Professional,
        _Authentication = Authentication,
        _Ultimate = Ultimate,
        _Milestone = ConceptVersion,
        Nos = 11,
        NIS = 12,
        One = 13,
    }
}
