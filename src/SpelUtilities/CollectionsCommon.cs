namespace SpelUtilities
{
    /// <summary>
    /// Defines the sort direction.
    /// </summary>
    public enum OrderType
    {
        /// <summary>
        /// Sorts in ascending order.
        /// </summary>
        eAsc = 0,

        /// <summary>
        /// Sorts in descending order.
        /// </summary>
        eDesc = 1,

        /// <summary>
        /// The name 117's DocumentBo uses for eDesc.
        /// </summary>
        desc = eDesc,

        /// <summary>
        /// The name 054's gland synchronization uses for eAsc.
        /// </summary>
        Ascending = eAsc,

        /// <summary>
        /// The name 045's report uses for eAsc.
        /// </summary>
        oAscending = eAsc
    }

    /// <summary>
    /// Defines the sort type.
    /// </summary>
    public enum SortType
    {
        /// <summary>
        /// Sorts numerically.
        /// </summary>
        eNum = 0,

        /// <summary>
        /// Sorts alphanumerically.
        /// </summary>
        eAlfaNum = 1,

        /// <summary>
        /// The name 117's DocumentBo uses for eNum.
        /// </summary>
        numeric = eNum,

        /// <summary>
        /// The name 054's gland synchronization uses for eNum.
        /// </summary>
        Numeric = eNum,

        /// <summary>
        /// The names 045 uses for eAlfaNum: its item grid sorts by text, its report sorts tags.
        /// </summary>
        String = eAlfaNum,
        stEnum = eAlfaNum
    }
}
