/*
 * The grid's data (the product's WPF controls, assembly SPELWPFControls, which 045 uses): columns
 * and rows of cells, each row an object[] in column order. A column may be hidden, a check box
 * (IsBool), of fixed or ranged width, the default sort, or one whose value disables a row's check
 * box (a mandatory item's).
 */
using System.Collections.Generic;

namespace Valnovex.Spel.SPELWPFControls.DataWrapper
{
    public class DataMatrix
    {
        public List<MatrixColumn> Columns { get; set; }
        public IEnumerable<object[]> Rows { get; set; }
    }

    public class MatrixColumn
    {
        public MatrixColumn()
        {
            IsVisible = true;
        }

        public string Name { get; set; }
        public bool IsVisible { get; set; }
        public bool IsBool { get; set; }
        public bool IsDefaultSortedField { get; set; }
        public bool IsFixedColumn { get; set; }
        public FixedColumnStruct FixedColumnD { get; set; }
        public bool IsRangedColumn { get; set; }
        public RangedColumnStruct RangedColumnD { get; set; }
        public ForRowDisableStruct ForRowDisableStructInst { get; set; }
    }

    public struct FixedColumnStruct
    {
        public FixedColumnStruct(double width)
        {
            Width = width;
        }

        public double Width;
    }

    public struct RangedColumnStruct
    {
        public RangedColumnStruct(double minWidth, double maxWidth, double width, bool resizable)
        {
            MinWidth = minWidth;
            MaxWidth = maxWidth;
            Width = width;
            Resizable = resizable;
        }

        public double MinWidth;
        public double MaxWidth;
        public double Width;
        public bool Resizable;
    }

    /// <summary>A row whose cell in this column holds Value gets its check box disabled.</summary>
    public struct ForRowDisableStruct
    {
        public ForRowDisableStruct(bool isForRowDisable, string value)
        {
            IsForRowDisable = isForRowDisable;
            Value = value;
        }

        public bool IsForRowDisable;
        public string Value;
    }
}
