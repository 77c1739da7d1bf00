/*
 * Picks a text brush from a boolean binding value: red when the value is true, otherwise a fixed
 * dark colour built from a hex string.
 */
namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;

    /// <summary>
    /// Foreground converter.
    /// </summary>
    public class ForegroundConverter : IValueConverter
    {
        /// <inheritdoc/>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A new brush is parsed and created on every call, even on calls that end up returning
            // red.
            SolidColorBrush defaultBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#2D4650"));
            // Null and non-bool inputs are handled like false and get the default brush.
            if (!(value is bool) || ((bool)value) == false)
            {
                return defaultBrush;
            }

            return Brushes.Red;
        }

        /// <inheritdoc/>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
