using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SpelComMediators;

namespace SpelUtilities
{
    /// <summary>
    /// An interface for printing tabular data.
    /// </summary>
    [ComVisible(true), Guid("D150D23B-CF0A-43CA-9974-78D81BD1A3C8")]
    public interface ITabularPrint
    {
        /// <summary>
        /// Prints the data.
        /// </summary>
        /// <param name="columnWidths">The widths of each column.</param>
        [DispId(1)]
        void PrintData(Dictionary columnWidths);
    }
}
