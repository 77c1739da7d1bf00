/*
 * Chooses an icon for a device row from two bound values: a power supply status and a waiting
 * flag. While the flag is true, one image is shown whatever the status is. Otherwise each of the
 * four listed statuses maps to its own image in the ReplaceBattery assembly, and any other status
 * gives no image.
 */
namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media.Imaging;
    using AIOT = Welbetor.IA.Field.ISA100.AIOTCommon;

    /// <summary>
    /// PowerSupplyStatus to ImageSource converter.
    /// </summary>
    public class PowerSupplyStatusToImageConverter : IMultiValueConverter
    {
        /// <inheritdoc/>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A null array throws, unlike the wrong-shape case below, which quietly returns null.
            if (values == null)
            {
                throw new ArgumentNullException();
            }

            // A target type other than ImageSource, or any count of values other than two, gives
            // null, so the binding shows no image.
            if (targetType != typeof(System.Windows.Media.ImageSource) || values.Length != 2)
            {
                return null;
            }

            string imageSource;
            // The casts expect the status first and the flag second; values of other types, such
            // as an unset binding value, throw here.
            AIOT.MNTPowerSupplyStatus supplyStatus = (AIOT.MNTPowerSupplyStatus)values[0];
            bool isWaiting = (bool)values[1];

            // The waiting flag takes priority, so a status is looked at only when nothing is
            // running.
            if (!isWaiting)
            {
                switch (supplyStatus)
                {
                    case AIOT.MNTPowerSupplyStatus.COM:
                        {
                            imageSource = "pack://application:,,,/ReplaceBattery;component/Resources/14_002_32.png";
                            break;
                        }

                    case AIOT.MNTPowerSupplyStatus.MCPR:
                        {
                            imageSource = "pack://application:,,,/ReplaceBattery;component/Resources/14_012_32.png";
                            break;
                        }

                    case AIOT.MNTPowerSupplyStatus.BPHY:
                        {
                            imageSource = "pack://application:,,,/ReplaceBattery;component/Resources/14_013_32.png";
                            break;
                        }

                    case AIOT.MNTPowerSupplyStatus.CPHY:
                        {
                            imageSource = "pack://application:,,,/ReplaceBattery;component/Resources/14_014_32.png";
                            break;
                        }

                    // A status outside the four cases leaves the path null.
                    default:
                        {
                            imageSource = null;
                            break;
                        }
                }
            }
            else
            {
                imageSource = "pack://application:,,,/ReplaceBattery;component/Resources/14_015_32.png";
            }

            System.Windows.Media.ImageSource result = null;
            // With a null path no BitmapImage is built and the converter returns null.
            if (imageSource != null)
            {
                result = new BitmapImage(new Uri(imageSource, UriKind.Absolute));
            }

            return result;
        }

        /// <inheritdoc/>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
