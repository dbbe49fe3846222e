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
        eDesc = 1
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
        eAlfaNum = 1
    }
}
