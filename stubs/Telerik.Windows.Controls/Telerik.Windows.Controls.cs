/*
 * Stand-in for Telerik UI for WPF (Telerik.Windows.Controls, .GridView, .Input), which no
 * registry serves: the controls and members the views use, each on the nearest WPF control.
 * RadGridView is a DataGrid (its Columns take GridViewDataColumn, a column that shows its
 * CellTemplate or else its DataMemberBinding's text); RadButton a Button; RadNumericUpDown a text
 * box whose nullable Value takes its text when it loses focus, kept within Minimum..Maximum and rounded to
 * NumberDecimalDigits (whole numbers when IsInteger). Themes are only remembered.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    public class Theme
    {
    }

    public class Windows7Theme : Theme
    {
    }

    public static class StyleManager
    {
        /// <summary>The theme the controls created from now on take.</summary>
        public static Theme ApplicationTheme { get; set; }
    }

    public class RadButton : Button
    {
    }

    public class RadGridView : DataGrid
    {
        public static readonly DependencyProperty ShowGroupPanelProperty =
            DependencyProperty.Register("ShowGroupPanel", typeof(bool), typeof(RadGridView), new PropertyMetadata(true));

        public static readonly DependencyProperty RowIndicatorVisibilityProperty =
            DependencyProperty.Register("RowIndicatorVisibility", typeof(Visibility), typeof(RadGridView),
                new PropertyMetadata(Visibility.Visible, (d, e) => ((DataGrid)d).HeadersVisibility =
                    (Visibility)e.NewValue == Visibility.Visible ? DataGridHeadersVisibility.All : DataGridHeadersVisibility.Column));

        /// <summary>The panel to group rows by dragging a header there; this grid groups nothing.</summary>
        public bool ShowGroupPanel
        {
            get { return (bool)GetValue(ShowGroupPanelProperty); }
            set { SetValue(ShowGroupPanelProperty, value); }
        }

        public bool CanUserInsertRows
        {
            get { return CanUserAddRows; }
            set { CanUserAddRows = value; }
        }

        public Visibility RowIndicatorVisibility
        {
            get { return (Visibility)GetValue(RowIndicatorVisibilityProperty); }
            set { SetValue(RowIndicatorVisibilityProperty, value); }
        }
    }

    public class GridViewDataColumn : DataGridTemplateColumn
    {
        private Binding _dataMemberBinding;

        /// <summary>The cell's value: shown when there is no CellTemplate, and sorted on.</summary>
        public Binding DataMemberBinding
        {
            get { return _dataMemberBinding; }
            set
            {
                _dataMemberBinding = value;
                SortMemberPath = value?.Path?.Path;
            }
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            if (CellTemplate != null || _dataMemberBinding == null)
                return base.GenerateElement(cell, dataItem);
            TextBlock text = new TextBlock();
            text.SetBinding(TextBlock.TextProperty, _dataMemberBinding);
            return text;
        }
    }

    public class RadNumericUpDown : TextBox
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double?), typeof(RadNumericUpDown),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((RadNumericUpDown)d).ShowValue(), (d, v) => ((RadNumericUpDown)d).Coerce((double?)v)));

        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register("Minimum", typeof(double), typeof(RadNumericUpDown), new PropertyMetadata(double.MinValue, Recoerce));

        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register("Maximum", typeof(double), typeof(RadNumericUpDown), new PropertyMetadata(double.MaxValue, Recoerce));

        public static readonly DependencyProperty NumberDecimalDigitsProperty =
            DependencyProperty.Register("NumberDecimalDigits", typeof(int), typeof(RadNumericUpDown), new PropertyMetadata(2, Recoerce));

        public static readonly DependencyProperty IsIntegerProperty =
            DependencyProperty.Register("IsInteger", typeof(bool), typeof(RadNumericUpDown), new PropertyMetadata(false, Recoerce));

        /// <summary>The typed text becomes the value when the box loses focus; text that is no number is put back.</summary>
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            double number;
            if (double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                Value = number;
            else if (Text.Trim().Length == 0)
                Value = null;
            ShowValue();
            base.OnLostFocus(e);
        }

        public double? Value
        {
            get { return (double?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        public int NumberDecimalDigits
        {
            get { return (int)GetValue(NumberDecimalDigitsProperty); }
            set { SetValue(NumberDecimalDigitsProperty, value); }
        }

        public bool IsInteger
        {
            get { return (bool)GetValue(IsIntegerProperty); }
            set { SetValue(IsIntegerProperty, value); }
        }

        private static void Recoerce(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.CoerceValue(ValueProperty);
        }

        private double? Coerce(double? value)
        {
            if (value == null)
                return null;
            double number = Math.Max(Minimum, Math.Min(Maximum, value.Value));
            return Math.Round(number, IsInteger ? 0 : Math.Max(0, Math.Min(15, NumberDecimalDigits)));
        }

        private void ShowValue()
        {
            Text = Value == null ? string.Empty : Value.Value.ToString(CultureInfo.CurrentCulture);
        }
    }
}
