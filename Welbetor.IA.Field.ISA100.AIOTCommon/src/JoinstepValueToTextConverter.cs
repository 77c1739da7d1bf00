using System;
using System.Globalization;
using System.Windows.Data;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
  /// <summary>
  /// Set joinNode percent to text
  /// </summary>
  public class JoinstepValueToTextConverter : IValueConverter
  {
    /// <summary>
    /// Convert JoinStepValue To Text
    /// </summary>
    /// <param name="value">The value</param>
    /// <param name="targetType">The targetType</param>
    /// <param name="parameter">The parameter</param>
    /// <param name="culture">The CultureInfo</param>
    /// <returns>text show</returns>
    public object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
    {
      // value must be a boxed double; any other type throws InvalidCastException. Zero or less
      // gives "Not Joined", values above 0 and below 100 give "New connecting", and 100 or more
      // gives "Joined".
      double v = (double)value;
      if (v <= 0.0)
      {
        return "Not Joined";
      }
      else if (v < 100.0)
      {
        return "New connecting";
      }
      else
      {
        return "Joined";
      }
    }

    /// <summary>
    /// ConvertBack Not Support
    /// </summary>
    /// <param name="value">The value</param>
    /// <param name="targetType">The targetType</param>
    /// <param name="parameter">The parameter</param>
    /// <param name="culture">The CultureInfo</param>
    /// <returns>none</returns>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
