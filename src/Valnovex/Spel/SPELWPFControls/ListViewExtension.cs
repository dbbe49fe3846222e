/*
 * The items grid's hook for which rows' check boxes are enabled: when set, a row's check box is
 * enabled when EnableSetter answers true for the row (its object[]); the windows clear it on close.
 */
using System;

namespace Valnovex.Spel.SPELWPFControls
{
    public static class ListViewExtension
    {
        public static Func<object, bool> EnableSetter { get; set; }
    }
}
