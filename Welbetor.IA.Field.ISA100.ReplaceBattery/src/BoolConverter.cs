/*
 * Inverts a boolean for a WPF binding, so a true value becomes false while false, null or any
 * other value becomes true.
 */
namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    /// Bool converter.
    /// </summary>
    public class BoolConverter : IValueConverter
    {
        /// <inheritdoc/>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-bool input fails the type test and so yields true, the same as false.
            return value is bool && (bool)value
                ? false
                : true;
        }

        /// <inheritdoc/>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
