/*
 * Turns a boolean binding value into a font weight, so a flag that is true shows its text in bold
 * and anything else in normal weight.
 */
namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// FontWeight Converter.
    /// </summary>
    public class FontWeightConverter : IValueConverter
    {
        /// <inheritdoc/>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed true gives Bold; false, null or a value of another type all give
            // Normal.
            return value is bool && ((bool)value)
                ? FontWeights.Bold
                : FontWeights.Normal;
        }

        /// <inheritdoc/>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
